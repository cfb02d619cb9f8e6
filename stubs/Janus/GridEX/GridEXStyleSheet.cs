// Stand-in for the Janus GridEX control, written for this project: a style sheet component
// (designer code creates it; it holds no settings here).
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
	public class GridEXStyleSheet : Component
	{
	}
}

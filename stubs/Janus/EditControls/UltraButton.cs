// Stand-in written for this project for the UltraButton of the edit controls: a push button.
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	public class UltraButton : Button
	{
	}
}

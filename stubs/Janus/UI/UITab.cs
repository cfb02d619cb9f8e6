// Stand-in for the Janus UI suite, written for this project: a tab control.
namespace Janus.Windows.UI.Tab
{
	public class UITab : System.Windows.Forms.TabControl
	{
	}
}

// Stand-in for the Janus UI suite, written for this project: a page of a UITab.
namespace Janus.Windows.UI.Tab
{
	public class UITabPage : System.Windows.Forms.TabPage
	{
	}
}

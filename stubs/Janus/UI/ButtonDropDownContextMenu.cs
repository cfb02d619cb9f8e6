// Stand-in for the Janus UI suite, written for this project: the menu a drop-down button shows.
namespace Janus.Windows.UI
{
	public class ButtonDropDownContextMenu : System.Windows.Forms.ContextMenu
	{
	}
}

using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// The maker's table layout panel.
	/// </summary>
	public class UITableLayoutPanel : TableLayoutPanel
	{
		public UITableLayoutPanel()
			: base()
		{
		}
	}
}

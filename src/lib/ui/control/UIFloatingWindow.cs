using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A window of its own that a view is torn off into from its screen.
	/// </summary>
	public class UIFloatingWindow : Form
	{
		public UIFloatingWindow(Control a_view)
		{
			a_view.Dock = DockStyle.Fill;
			this.Controls.Add(a_view);
			this.Text = a_view.Text;
		}
	}
}

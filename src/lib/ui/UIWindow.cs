using System.Windows.Forms;

using lib.ui.control;

namespace lib.ui
{
	/// <summary>
	/// A window that hosts one view, shown modal.
	/// </summary>
	public class UIWindow : Form
	{
		public UIWindow()
		{
			this.StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>Sets the window's title.</summary>
		public void initialize(string a_title)
		{
			this.Text = a_title;
		}

		/// <summary>Shows a_view filling the window.</summary>
		public void add(UIView a_view)
		{
			a_view.Dock = DockStyle.Fill;
			this.Controls.Add(a_view);
		}

		public DialogResult RunModal(IWin32Window a_owner)
		{
			return a_owner == null ? this.ShowDialog() : this.ShowDialog(a_owner);
		}
	}
}

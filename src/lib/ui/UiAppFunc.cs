using lib.ui.control;

namespace lib.ui
{
	public class UiAppFunc
	{
		/// <summary>Shows a_view in a dialog of its own under a_title (a_dialogClass names the kind of dialog: a detail that returns when closed).</summary>
		public static System.Windows.Forms.DialogResult callView(string a_dialogClass, UIView a_view, string a_title)
		{
			a_view.Text = a_title;
			return a_view.ShowDialog();
		}
	}
}

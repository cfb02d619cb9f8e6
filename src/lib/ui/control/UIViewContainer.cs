using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// Where a view is shown: the window (a screen, or a floating window) holding it.
	/// </summary>
	public class UIViewContainer
	{
		/// <summary>The container of a_view, or null while it is on no window.</summary>
		public static UIViewContainer of(Control a_view)
		{
			Form l_form = a_view.FindForm();
			return l_form == null ? null : new UIViewContainer(l_form);
		}

		private UIViewContainer(Control a_control)
		{
			this.control = a_control;
		}

		public Control control { get; private set; }
	}
}

using System;
using System.Windows.Forms;
using lib.ui.control;

namespace lib.ui.util
{
	/// <summary>
	/// Sets the window chrome of the form a view is shown in: a view (UIView) keeps the setting and
	/// gives it to its form, any other control sets its form's directly.
	/// </summary>
	public class UIActiveFormUtil
	{
		public static void setMaximizeBox(Control a_view, bool a_value)
		{
			if (a_view is UIView)
			{
				((UIView)a_view).MaximizeBox = a_value;
			}
			else if (a_view.FindForm() != null)
			{
				a_view.FindForm().MaximizeBox = a_value;
			}
		}

		public static void setMinimizeBox(Control a_view, bool a_value)
		{
			if (a_view is UIView)
			{
				((UIView)a_view).MinimizeBox = a_value;
			}
			else if (a_view.FindForm() != null)
			{
				a_view.FindForm().MinimizeBox = a_value;
			}
		}

		public static void setShowIcon(Control a_view, bool a_value)
		{
			if (a_view is UIView)
			{
				((UIView)a_view).ShowIcon = a_value;
			}
			else if (a_view.FindForm() != null)
			{
				a_view.FindForm().ShowIcon = a_value;
			}
		}

		public static void setShowInTaskbar(Control a_view, bool a_value)
		{
			if (a_view is UIView)
			{
				((UIView)a_view).ShowInTaskbar = a_value;
			}
			else if (a_view.FindForm() != null)
			{
				a_view.FindForm().ShowInTaskbar = a_value;
			}
		}

		public static void setControlBox(Control a_view, bool a_value)
		{
			if (a_view is UIView)
			{
				((UIView)a_view).ControlBox = a_value;
			}
			else if (a_view.FindForm() != null)
			{
				a_view.FindForm().ControlBox = a_value;
			}
		}
	}
}

using System;
using lib.ui.form;

namespace lib.ui.appform
{
	/// <summary>
	/// The host form of a maintenance screen (UIControlFormView).
	/// </summary>
	public class UIControlForm : UIFunctionForm
	{
		/// <summary>The maintenance screen the form shows.</summary>
		public UIControlFormView controlView
		{
			get { return (UIControlFormView)m_view; }
		}

		public static UIControlForm createForm(UIControlFormView a_view)
		{
			UIControlForm l_form = new UIControlForm();
			l_form.setView(a_view, false);
			return l_form;
		}

		public static UIControlForm createDialog(UIControlFormView a_view)
		{
			UIControlForm l_form = new UIControlForm();
			l_form.setView(a_view, true);
			return l_form;
		}
	}
}

using System;
using lib.ui.form;

namespace lib.ui.appform
{
	/// <summary>
	/// The base of a function screen that edits a list the user keeps (short-cuts, favourites): the list is the
	/// screen's misc settings, so it comes back the next time the screen opens.
	/// </summary>
	public class UIListEditFormView : UIFunctionFormView
	{
		public UIListEditFormView()
		{
		}
	}
}

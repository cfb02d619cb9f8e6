using System;

namespace lib.ui.control
{
	/// <summary>
	/// The button of the SP dialogs: a UIButton (ButtonType gives its colours).
	/// </summary>
	public class UIEButton : UIButton
	{
	}
}

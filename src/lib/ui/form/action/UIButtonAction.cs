using lib.ui.control;

namespace lib.ui.form.action
{
	/// <summary>
	/// A button of a screen's action bar.
	/// </summary>
	public class UIButtonAction : UIButton
	{
		public UIButtonAction()
		{
		}
	}
}

using System.Windows.Forms;

namespace lib.ui.form.action
{
	/// <summary>
	/// A push button of a dialog view that runs one of its actions (its Click).
	/// </summary>
	public class UIButtonAction : Button
	{
	}
}

using System.Windows.Forms;

namespace lib.ui.form.action
{
	/// <summary>
	/// A drop-down list of a dialog view whose choice drives one of its actions.
	/// </summary>
	public class UIComboBoxAction : ComboBox
	{
		public UIComboBoxAction()
		{
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}
}

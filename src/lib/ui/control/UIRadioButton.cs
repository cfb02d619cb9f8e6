using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A radio button standing for checkedValue inside a UIRadioGroupBox.
	/// </summary>
	public class UIRadioButton : RadioButton
	{
		public UIRadioButton()
			: base()
		{
		}

		/// <summary>
		/// The group's value while this button is checked.
		/// </summary>
		[DefaultValue(null)]
		public string checkedValue { get; set; }
	}
}

using System;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A drop-down list of items that carry a code (the member ValueMember names, "Value" unless set) beside the text they show:
	/// getCode gives the code of the selected item, setCode selects the item of a code.
	/// </summary>
	public class UIImgCombo : ComboBox
	{
		public UIImgCombo()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			ValueMember = "Value";
		}

		/// <summary>The code of the selected item; "" when none is selected.</summary>
		public string getCode()
		{
			return SelectedItem == null ? "" : Convert.ToString(FilterItemOnProperty(SelectedItem, ValueMember));
		}

		/// <summary>Selects the item of a_code (none when no item has it).</summary>
		public void setCode(string a_code)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (Convert.ToString(FilterItemOnProperty(Items[i], ValueMember)) == a_code)
				{
					SelectedIndex = i;
					return;
				}
			}
			SelectedIndex = -1;
		}
	}
}

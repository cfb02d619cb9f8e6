using System.Collections.Generic;
using System.Windows.Forms;
using lib.ui.control;

namespace lib.util
{
	/// <summary>
	/// Filling the screens' lists.
	/// </summary>
	public class FormUtil
	{
		/// <summary>The first item of a list that asks the user to choose (its value is null).</summary>
		public static readonly UICodeListItem CBB_PLEASE_SELECT = new UICodeListItem("-- Please select --", null);

		/// <summary>Lists a_entries in a_combo (shown by name, valued by code), the "please select" item first when a_pleaseSelect.</summary>
		public static void initCombardWithDict(ComboBox a_combo, IList<UICodeListItem> a_entries, bool a_pleaseSelect)
		{
			initCombardWithDict(a_combo, a_entries, a_pleaseSelect, false);
		}

		/// <summary>As initCombardWithDict(a_combo, a_entries, a_pleaseSelect); a_selectFirst selects the first item.</summary>
		public static void initCombardWithDict(ComboBox a_combo, IList<UICodeListItem> a_entries, bool a_pleaseSelect, bool a_selectFirst)
		{
			List<UICodeListItem> l_items = new List<UICodeListItem>();
			if (a_pleaseSelect)
			{
				l_items.Add(CBB_PLEASE_SELECT);
			}
			l_items.AddRange(a_entries);
			a_combo.DropDownStyle = ComboBoxStyle.DropDownList;
			a_combo.DisplayMember = "Text";
			a_combo.ValueMember = "Value";
			a_combo.DataSource = l_items;
			a_combo.SelectedIndex = a_selectFirst && l_items.Count > 0 ? 0 : -1;
		}
	}
}

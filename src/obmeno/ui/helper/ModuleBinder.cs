using System.Data;
using System.Windows.Forms;

namespace obmeno.ui.helper
{
	/// <summary>
	/// Binds the screens' lists to the rows of a data set.
	/// </summary>
	public class ModuleBinder
	{
		/// <summary>
		/// Lists in a_combo the values of column a_column of table a_table of a_set, each once, in order;
		/// a_valueMember and a_displayMember name the list's members (empty: the column).
		/// </summary>
		public static void bindCombo(ComboBox a_combo, System.Data.DataSet a_set, string a_table, string a_column, string a_valueMember, string a_displayMember)
		{
			DataView l_view = new DataView(a_set.Tables[a_table], "", a_column, DataViewRowState.CurrentRows);
			DataTable l_values = l_view.ToTable(true, a_column);
			a_combo.DataSource = l_values;
			a_combo.ValueMember = string.IsNullOrEmpty(a_valueMember) ? a_column : a_valueMember;
			a_combo.DisplayMember = string.IsNullOrEmpty(a_displayMember) ? a_column : a_displayMember;
		}
	}
}

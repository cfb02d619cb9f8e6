using System.Data;
using lib.ui.control;

namespace obmeno.ui
{
	/// <summary>Shows the cash movement types of a type combo under the names its TransType gives them.</summary>
	public class TransTypeHandler
	{
		private TransType m_transType;

		public TransTypeHandler(TransType a_transType)
		{
			m_transType = a_transType;
		}

		/// <summary>The combo's list again, each type's text (its second column) named by the TransType.</summary>
		public void fillTransTypeCombo(UICombo a_combo)
		{
			DataTable l_table = a_combo.DataSource as DataTable;
			if (l_table == null || l_table.Columns.Count < 2)
			{
				return;
			}
			DataTable l_types = l_table.Copy();
			foreach (DataRow l_row in l_types.Rows)
			{
				if (!l_row.IsNull(0))
				{
					l_row[1] = m_transType.getText(l_row[0].ToString());
				}
			}
			a_combo.setData(l_types);
		}
	}
}

using System;
using System.Data;
using lib.ui.control;

namespace lib.ui.appform
{
	/// <summary>
	/// A view (often a dialog) that edits one row: dataRow of tableData, through controls bound to the table.
	/// </summary>
	public class UIDataRowView : UIView
	{
		public DataTable tableData;
		public DataRow dataRow;

		public UIDataRowView()
		{
		}

		/// <summary>Shows the row in the bound controls.</summary>
		public virtual void setDataRow(DataTable a_table, DataRow a_row)
		{
			tableData = a_table;
			dataRow = a_row;
			if (a_table != null && a_row != null)
			{
				int l_index = a_table.Rows.IndexOf(a_row);
				if (l_index >= 0)
				{
					BindingContext[a_table].Position = l_index;
				}
			}
		}
	}
}

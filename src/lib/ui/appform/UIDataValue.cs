using System;
using System.Data;

namespace lib.ui.appform
{
	/// <summary>The value of a column in the master row of a data-set control.</summary>
	public class UIDataValue
	{
		private UIDataSetControl m_control;
		private string m_column;

		public UIDataValue(UIDataSetControl a_control, string a_column)
		{
			m_control = a_control;
			m_column = a_column;
		}

		/// <summary>The column's text (empty when null or no row); set, it writes the row (null for an empty text).</summary>
		public string StringValue
		{
			get
			{
				DataRow l_row = m_control.EditMasterRow;
				return l_row == null || l_row.IsNull(m_column) ? "" : Convert.ToString(l_row[m_column]);
			}
			set
			{
				DataRow l_row = m_control.EditMasterRow;
				if (l_row != null)
				{
					l_row[m_column] = string.IsNullOrEmpty(value) ? (object) DBNull.Value : value;
				}
			}
		}
	}
}

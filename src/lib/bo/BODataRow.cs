using System;
using System.Data;

namespace lib.bo
{
	/// <summary>
	/// A row of a business object's data set, its items read by column name.
	/// </summary>
	public class BODataRow
	{
		private DataRow m_row;

		public BODataRow(DataRow a_row)
		{
			m_row = a_row;
		}

		/// <summary>The item of the column as text; a null item gives "".</summary>
		public string getItemString(string a_column)
		{
			return Convert.ToString(m_row[a_column]);
		}
	}
}

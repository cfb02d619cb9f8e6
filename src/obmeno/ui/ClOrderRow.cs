using System;
using System.Data;

namespace obmeno.ui
{
	/// <summary>
	/// A client order row as an order event hands it on: the row and its fields by name.
	/// </summary>
	public class ClOrderRow
	{
		public ClOrderRow(DataRow a_row)
		{
			this.Row = a_row;
		}

		public DataRow Row { get; private set; }

		/// <summary>The value of field a_field as text ("" when the row has no such field).</summary>
		public string getFieldValue(string a_field)
		{
			return this.Row.Table.Columns.Contains(a_field) ? Convert.ToString(this.Row[a_field]) : "";
		}
	}
}

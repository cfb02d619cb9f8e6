using System;
using System.Data;
using lib.data;
using lib.service;

namespace obmeno.order
{
	/// <summary>
	/// Reads the cash transactions of a client account (query DSClientAccCashTran.GetCashTran: cacc_id,
	/// tran_type, input_datetime, ccy, amt, create_user_id, approve_time) input in a range of days.
	/// </summary>
	public class DSClientAccCashTranTableAdapter
	{
		/// <summary>The engine the adapter reads through.</summary>
		public IDBEngine Connection { get; set; }

		/// <summary>
		/// Adds to a_table the transactions of a_cacc_id input from the day of a_from_date to the day of a_to_date,
		/// both days in; returns how many were added.
		/// </summary>
		public int Fill(DataTable a_table, string a_cacc_id, DateTime a_from_date, DateTime a_to_date)
		{
			ParameterRow l_parameter = new ParameterRow();
			l_parameter.addParameter("cacc_id", a_cacc_id);
			DataTable l_result = Connection.retrieveTable("DSClientAccCashTran.GetCashTran", l_parameter);
			int l_count = 0;
			foreach (DataRow l_row in l_result.Rows)
			{
				object l_input = l_row["input_datetime"];
				if (l_input is DateTime && ((DateTime)l_input < a_from_date.Date || (DateTime)l_input >= a_to_date.Date.AddDays(1)))
				{
					continue;
				}
				DataRow l_new = a_table.NewRow();
				foreach (DataColumn l_column in a_table.Columns)
				{
					if (l_result.Columns.Contains(l_column.ColumnName))
					{
						l_new[l_column] = l_row[l_column.ColumnName];
					}
				}
				a_table.Rows.Add(l_new);
				l_count++;
			}
			return l_count;
		}
	}
}

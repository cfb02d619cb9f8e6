using System.Collections.Generic;
using System.Data;
using lib.data;
using lib.info;

namespace lib.model
{
	/// <summary>
	/// A request for the records of a service path (a named query of the back end): its filters, its sort
	/// (column and asc/desc) and a page of the rows.
	/// </summary>
	public class DapperDO
	{
		public DataRowState rowState;
		public DapperFilters filters = new DapperFilters();
		public Dictionary<string, string> orders = new Dictionary<string, string>();

		public DapperDO(DataRowState a_rowState)
		{
			rowState = a_rowState;
		}

		/// <summary>
		/// The page (a_count rows from a_offset) of the records of a_path that meet a_request's filters, in its order:
		/// table "record"; and the page information, table a_infoTable (offset, count, total), one row when any record meets them.
		/// </summary>
		public DataSet sForward(string a_path, DapperDO a_request, string a_infoTable, int a_offset, int a_count)
		{
			DataTable l_all = ClientInfo.CurrentDBEngine.retrieveTable(a_path, new ParameterRow());
			List<string> l_sort = new List<string>();
			foreach (KeyValuePair<string, string> l_order in a_request.orders)
			{
				l_sort.Add(l_order.Key + " " + l_order.Value);
			}
			DataTable l_records = l_all.Clone();
			l_records.TableName = "record";
			int l_total = 0;
			foreach (DataRowView l_row in new DataView(l_all, null, string.Join(",", l_sort.ToArray()), DataViewRowState.CurrentRows))
			{
				if (!a_request.filters.matches(l_row.Row))
				{
					continue;
				}
				if (l_total >= a_offset && l_total < a_offset + a_count)
				{
					l_records.ImportRow(l_row.Row);
				}
				l_total++;
			}
			DataTable l_info = new DataTable(a_infoTable);
			l_info.Columns.Add("offset", typeof(int));
			l_info.Columns.Add("count", typeof(int));
			l_info.Columns.Add("total", typeof(int));
			if (l_total > 0)
			{
				l_info.Rows.Add(a_offset, l_records.Rows.Count, l_total);
			}
			DataSet l_result = new DataSet();
			l_result.Tables.Add(l_records);
			l_result.Tables.Add(l_info);
			return l_result;
		}
	}
}

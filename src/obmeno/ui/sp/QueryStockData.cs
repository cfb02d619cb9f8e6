using System;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using lib.data;
using lib.info;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The quote service of the SP condition panels: the price a product trades at for a side, handed
	/// back as an ANSI string in unmanaged memory (the caller reads it with Marshal.PtrToStringAnsi).
	/// </summary>
	public class QueryStockData
	{
		private static readonly QueryStockData s_instance = new QueryStockData();

		public static QueryStockData getInstance()
		{
			return s_instance;
		}

		/// <summary>
		/// The price of product a_product_code for side a_bs: the ask for a buy ("B"), the bid for a
		/// sell; "0" when the product or its quote is unknown. The way to find the price
		/// (type, rule, formula, local price, chart column) is that of the product's quote.
		/// </summary>
		public void StockPrice(string a_product_code, string a_bs, string a_ccy, int a_find_type, int a_find_rule, string a_find_formula, int a_local_price, string a_chart_column, string a_extra, out IntPtr a_price)
		{
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("product_code", a_product_code);
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable("QueryStockData.StockPrice", l_conditions);
			decimal l_price = 0;
			if (l_table != null && l_table.Rows.Count > 0)
			{
				object l_value = l_table.Rows[0][a_bs == "B" ? "ask" : "bid"];
				if (l_value != DBNull.Value)
				{
					l_price = Convert.ToDecimal(l_value, CultureInfo.InvariantCulture);
				}
			}
			a_price = Marshal.StringToHGlobalAnsi(l_price.ToString(CultureInfo.InvariantCulture));
		}
	}
}

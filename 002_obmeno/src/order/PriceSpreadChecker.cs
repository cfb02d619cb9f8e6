using System;
using System.Data;

using lib.util;

namespace obmeno.order
{
	/// <summary>
	/// Steps a price by the exchange's price spreads (ticks). currentTable holds the spread bands:
	/// ps_code, from_price, to_price, spread; a band covers the prices from from_price to to_price.
	/// </summary>
	public class PriceSpreadChecker
	{
		protected DataTable currentTable;

		public PriceSpreadChecker()
		{
		}

		#region methods
		/// <summary>
		/// a_price moved by a_spread ticks of the spread group a_ps_code (up when a_spread is above
		/// zero, down when below). A price outside every band of the group stays where it is.
		/// </summary>
		public virtual decimal getPrice(decimal a_decimal_denom, string a_ps_code, string a_product_sub_type, decimal a_price, int a_spread)
		{
			decimal l_price = a_price;
			for (int i = 0; i < Math.Abs(a_spread); i++)
			{
				decimal l_tick = getSpread(a_ps_code, l_price, a_spread > 0);
				if (l_tick <= 0)
				{
					break;
				}
				l_price = a_spread > 0 ? l_price + l_tick : l_price - l_tick;
			}
			return l_price;
		}

		/// <summary>
		/// The tick above a_price (a_up) or below it, 0 when no band of a_ps_code holds it.
		/// </summary>
		protected decimal getSpread(string a_ps_code, decimal a_price, bool a_up)
		{
			if (currentTable == null)
			{
				return 0;
			}
			foreach (DataRow l_row in currentTable.Rows)
			{
				if (l_row["ps_code"].ToString() != a_ps_code)
				{
					continue;
				}
				decimal l_from = Library.toDecimal(l_row["from_price"]);
				decimal l_to = Library.toDecimal(l_row["to_price"]);
				if ((a_up && a_price >= l_from && a_price < l_to) || (!a_up && a_price > l_from && a_price <= l_to))
				{
					return Library.toDecimal(l_row["spread"]);
				}
			}
			return 0;
		}
		#endregion
	}
}

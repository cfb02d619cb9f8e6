using System;
using System.Collections.Generic;
using System.Data;

using lib.data;
using lib.exception;
using lib.info;
using lib.util;

namespace obmeno.order
{
	/// <summary>
	/// The price spreads (ticks) of the exchanges. A spread group (ps_code) is a table of bands:
	/// from a lower to an upper price the price moves by the band's spread. The bands are read from
	/// the server once (query PriceSpreadChecker.GetPriceSpread: ps_code, from_price, to_price,
	/// spread). A checker made for a group and a price has that group as currentTable, with the
	/// tick at the price as its delta; a group without bands leaves the checker disabled.
	/// </summary>
	public class PriceSpreadChecker
	{
		#region types
		/// <summary>One band of a spread group.</summary>
		public class SpreadCode
		{
			public decimal lower;
			public decimal upper;
			public decimal spread;
		}

		/// <summary>The bands of a spread group, lowest first, and the tick at the checker's price.</summary>
		public class SpreadTable
		{
			public decimal delta;
			public List<SpreadCode> codes = new List<SpreadCode>();

			public int size
			{
				get { return codes.Count; }
			}
		}
		#endregion

		private static DataTable s_bands;

		public SpreadTable currentTable;
		public bool disabled;

		public PriceSpreadChecker()
		{
		}

		public PriceSpreadChecker(string a_ps_code, string a_sub_type, decimal a_min_price, decimal a_max_price, decimal a_prev_close, decimal a_curr_price, string a_exchange)
		{
			currentTable = getTable(a_ps_code);
			disabled = currentTable.size == 0;
			if (!disabled)
			{
				currentTable.delta = getSpread(a_curr_price, true);
				if (currentTable.delta == 0)
				{
					currentTable.delta = currentTable.codes[0].spread;
				}
			}
		}

		#region methods
		/// <summary>
		/// a_price moved by a_spread ticks of the spread group a_ps_code (up when a_spread is above
		/// zero, down when below). A price outside every band of the group stays where it is.
		/// </summary>
		public virtual decimal getPrice(decimal a_decimal_denom, string a_ps_code, string a_product_sub_type, decimal a_price, int a_spread)
		{
			currentTable = getTable(a_ps_code);
			decimal l_price = a_price;
			for (int i = 0; i < Math.Abs(a_spread); i++)
			{
				decimal l_tick = getSpread(l_price, a_spread > 0);
				if (l_tick <= 0)
				{
					break;
				}
				l_price = a_spread > 0 ? l_price + l_tick : l_price - l_tick;
			}
			return l_price;
		}

		/// <summary>Throws when a_price is not a price of the spread group a_ps_code.</summary>
		public void checkPrice(decimal a_decimal_denom, string a_ps_code, decimal a_price)
		{
			checkPrice(a_ps_code, a_price);
		}

		public void checkPrice(string a_ps_code, decimal a_price)
		{
			currentTable = getTable(a_ps_code);
			if (currentTable.size > 0 && !isValidNumber(a_price))
			{
				throw new AppException("Error.InvalidValue", "=Price");
			}
		}

		public bool isValidNumber(decimal a_price)
		{
			return isValidNumber(a_price, true);
		}

		/// <summary>Whether a_price lies in the bands of currentTable and, with a_check_tick, on a tick of its band.</summary>
		public bool isValidNumber(decimal a_price, bool a_check_tick)
		{
			if (currentTable == null || currentTable.size == 0 || a_price < minPriceAll() || a_price > maxPriceMkt())
			{
				return false;
			}
			if (!a_check_tick)
			{
				return true;
			}
			foreach (SpreadCode l_code in currentTable.codes)
			{
				if (a_price >= l_code.lower && a_price <= l_code.upper && (a_price - l_code.lower) % l_code.spread == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The lowest price of currentTable.</summary>
		public decimal minPriceAll()
		{
			return currentTable.codes[0].lower;
		}

		/// <summary>The highest price of currentTable.</summary>
		public decimal maxPriceMkt()
		{
			return currentTable.codes[currentTable.size - 1].upper;
		}

		/// <summary>The tick above a_price (a_up) or below it in currentTable, 0 when no band holds it.</summary>
		protected decimal getSpread(decimal a_price, bool a_up)
		{
			foreach (SpreadCode l_code in currentTable.codes)
			{
				if ((a_up && a_price >= l_code.lower && a_price < l_code.upper) || (!a_up && a_price > l_code.lower && a_price <= l_code.upper))
				{
					return l_code.spread;
				}
			}
			return 0;
		}

		/// <summary>The bands of a spread group, lowest first.</summary>
		protected static SpreadTable getTable(string a_ps_code)
		{
			if (s_bands == null)
			{
				s_bands = ClientInfo.CurrentDBEngine.retrieveTable("PriceSpreadChecker.GetPriceSpread", new ParameterRow());
			}
			SpreadTable l_table = new SpreadTable();
			foreach (DataRow l_row in s_bands.Select("ps_code = '" + (a_ps_code ?? "").Replace("'", "''") + "'", "from_price"))
			{
				SpreadCode l_code = new SpreadCode();
				l_code.lower = Library.toDecimal(l_row["from_price"]);
				l_code.upper = Library.toDecimal(l_row["to_price"]);
				l_code.spread = Library.toDecimal(l_row["spread"]);
				l_table.codes.Add(l_code);
			}
			return l_table;
		}
		#endregion
	}
}

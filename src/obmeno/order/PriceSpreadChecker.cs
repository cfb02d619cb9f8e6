using System;
using System.Collections.Generic;
using System.Data;

using lib.data;
using lib.info;
using lib.util;

using obmeno.exception;

namespace obmeno.order
{
	/// <summary>
	/// Checks and steps prices by the price spread table of a price spread code (ps_code): bands of
	/// prices (lower, upper) each with its own spread (tick), read by the named query
	/// PriceSpreadChecker.GetPriceSpread (condition ps_code) and kept once read. Built for a
	/// current price, the checker holds that code's table as currentTable with delta the tick of the
	/// band the price is in; with no table it is disabled. getPrice steps a price a number of ticks
	/// up or down, crossing bands as it goes; checkPrice refuses a price off the ticks.
	/// </summary>
	public class PriceSpreadChecker
	{
		#region Fields

		private static Dictionary<string, PriceSpreadTable> s_tables = new Dictionary<string, PriceSpreadTable>();

		private PriceSpreadTable m_currentTable = null;
		private string m_psCode = null;
		private string m_subType = null;
		private string m_exchange = null;
		private decimal m_decimalDenom = 0;
		private decimal m_minPrice = 0;
		private decimal m_maxPrice = 0;
		private decimal m_currPrice = 0;

		#endregion

		#region Constructors

		public PriceSpreadChecker()
		{
		}

		/// <summary>
		/// A checker for the table of a_ps_code at a_curr_price; a_min_price / a_max_price, when not
		/// zero, narrow the prices the table allows.
		/// </summary>
		public PriceSpreadChecker(string a_ps_code, string a_sub_type, decimal a_decimal_denom, decimal a_min_price, decimal a_max_price, decimal a_curr_price, string a_exchange)
		{
			m_psCode = a_ps_code;
			m_subType = a_sub_type;
			m_decimalDenom = a_decimal_denom;
			m_minPrice = a_min_price;
			m_maxPrice = a_max_price;
			m_currPrice = a_curr_price;
			m_exchange = a_exchange;

			PriceSpreadTable l_table = getTable(a_ps_code);
			if (l_table != null)
			{
				m_currentTable = new PriceSpreadTable(a_ps_code);
				m_currentTable.codes = l_table.codes;
				m_currentTable.delta = l_table.findUp(a_curr_price).spread;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The table of the checker's code, its delta the tick at the current price; null when
		/// disabled.
		/// </summary>
		public PriceSpreadTable currentTable
		{
			get { return m_currentTable; }
		}

		/// <summary>
		/// No table is held: nothing is checked.
		/// </summary>
		public bool disabled
		{
			get { return m_currentTable == null; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The spread table of a_ps_code, or null when it has none.
		/// </summary>
		public static PriceSpreadTable getTable(string a_ps_code)
		{
			if (Library.isEmpty(a_ps_code))
			{
				return null;
			}
			lock (s_tables)
			{
				PriceSpreadTable l_table;
				if (!s_tables.TryGetValue(a_ps_code, out l_table))
				{
					l_table = retrieveTable(a_ps_code);
					s_tables[a_ps_code] = l_table;
				}
				return l_table;
			}
		}

		private static PriceSpreadTable retrieveTable(string a_ps_code)
		{
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("ps_code", a_ps_code);
			DataTable l_rows = ClientInfo.CurrentDBEngine.retrieveTable("PriceSpreadChecker.GetPriceSpread", l_conditions);
			if (l_rows == null || l_rows.Rows.Count == 0)
			{
				return null;
			}
			PriceSpreadTable l_table = new PriceSpreadTable(a_ps_code);
			foreach (DataRow l_row in l_rows.Rows)
			{
				l_table.codes.Add(new PriceSpreadRange(Library.toDecimal(l_row["lower"]), Library.toDecimal(l_row["upper"]), Library.toDecimal(l_row["spread"])));
			}
			l_table.codes.Sort(delegate (PriceSpreadRange a_x, PriceSpreadRange a_y) { return a_x.lower.CompareTo(a_y.lower); });
			l_table.delta = l_table.codes[0].spread;
			return l_table;
		}

		/// <summary>
		/// The lowest price allowed: the minimum price given, else the table's first lower bound.
		/// </summary>
		public decimal minPriceAll()
		{
			if (m_minPrice != 0 || disabled)
			{
				return m_minPrice;
			}
			return m_currentTable.codes[0].lower;
		}

		/// <summary>
		/// The highest price allowed: the maximum price given, else the table's last upper bound.
		/// </summary>
		public decimal maxPriceMkt()
		{
			if (m_maxPrice != 0 || disabled)
			{
				return m_maxPrice;
			}
			return m_currentTable.codes[m_currentTable.codes.Count - 1].upper;
		}

		public bool isValidNumber(decimal a_price)
		{
			return isValidNumber(a_price, false);
		}

		/// <summary>
		/// Whether a_price lies on a tick of its band and within the table; the minimum and maximum
		/// prices given narrow it too unless a_table_only. A disabled checker takes every price.
		/// </summary>
		public bool isValidNumber(decimal a_price, bool a_table_only)
		{
			if (disabled)
			{
				return true;
			}
			return isOnTick(m_currentTable, a_price)
				&& (a_table_only || ((m_minPrice == 0 || a_price >= m_minPrice) && (m_maxPrice == 0 || a_price <= m_maxPrice)));
		}

		private static bool isOnTick(PriceSpreadTable a_table, decimal a_price)
		{
			if (a_price < a_table.codes[0].lower || a_price > a_table.codes[a_table.codes.Count - 1].upper)
			{
				return false;
			}
			PriceSpreadRange l_range = a_table.findUp(a_price);
			return l_range.spread <= 0 || (a_price - l_range.lower) % l_range.spread == 0;
		}

		/// <summary>
		/// Throws a PriceWarningException (rangeWarning) when a_price is off the ticks of the table
		/// of a_ps_code; a code with no table passes every price.
		/// </summary>
		public void checkPrice(decimal a_decimal_denom, string a_ps_code, decimal a_price)
		{
			checkPrice(a_ps_code, a_price);
		}

		public void checkPrice(string a_ps_code, decimal a_price)
		{
			PriceSpreadTable l_table = getTable(a_ps_code);
			if (l_table != null && !isOnTick(l_table, a_price))
			{
				PriceWarningException l_exception = new PriceWarningException(new string[] { a_price.ToString("0.##########") });
				l_exception.rangeWarning = true;
				throw l_exception;
			}
		}

		/// <summary>
		/// a_price moved a_num_spread ticks (up when positive) along the table of a_ps_code; a price
		/// off the ticks takes the nearest tick in that direction as its first step. With no table a
		/// tick is 1 / a_decimal_denom (a_decimal_denom above 1), else the price stays.
		/// </summary>
		public virtual decimal getPrice(decimal a_decimal_denom, string a_ps_code, string a_sub_type, decimal a_price, int a_num_spread)
		{
			PriceSpreadTable l_table = getTable(a_ps_code);
			if (l_table == null)
			{
				return (a_decimal_denom > 1) ? a_price + a_num_spread / a_decimal_denom : a_price;
			}
			decimal l_price = a_price;
			for (int i = 0; i < Math.Abs(a_num_spread); i++)
			{
				l_price = (a_num_spread > 0) ? stepUp(l_table, l_price) : stepDown(l_table, l_price);
			}
			return l_price;
		}

		private static decimal stepUp(PriceSpreadTable a_table, decimal a_price)
		{
			PriceSpreadRange l_range = a_table.findUp(a_price);
			if (l_range.spread <= 0)
			{
				return a_price;
			}
			decimal l_next = l_range.lower + (Math.Floor((a_price - l_range.lower) / l_range.spread) + 1) * l_range.spread;
			return (a_price < l_range.upper && l_next > l_range.upper) ? l_range.upper : l_next;
		}

		private static decimal stepDown(PriceSpreadTable a_table, decimal a_price)
		{
			PriceSpreadRange l_range = a_table.findDown(a_price);
			if (l_range.spread <= 0)
			{
				return a_price;
			}
			decimal l_next = l_range.lower + (Math.Ceiling((a_price - l_range.lower) / l_range.spread) - 1) * l_range.spread;
			return (a_price > l_range.lower && l_next < l_range.lower) ? l_range.lower : l_next;
		}

		#endregion
	}
}

using System;
using System.Data;
using System.Linq;

namespace obmeno.constant
{
	/// <summary>
	/// The tests of the order journal's user filter on an order row.
	/// </summary>
	public static class FilterMatchCondition
	{
		/// <summary>Whether field a_field of a_row holds one of a_values.</summary>
		public static bool matchInstIdFilter(DataRow a_row, string a_field, object[] a_values)
		{
			string l_value = a_row.Table.Columns.Contains(a_field) ? Convert.ToString(a_row[a_field]).Trim() : "";
			return a_values.Any(x => Convert.ToString(x).Trim() == l_value);
		}

		/// <summary>
		/// Whether the order's value (order_price x order_qty) is at least the value given for
		/// VALUE_FROM, or at most the one given for VALUE_TO; an empty value passes.
		/// </summary>
		public static bool matchFromToFilter(DataRow a_row, string a_field, object[] a_values)
		{
			decimal l_limit;
			if (a_values.Length == 0 || !Decimal.TryParse(Convert.ToString(a_values[0]), out l_limit))
			{
				return true;
			}
			decimal l_value = number(a_row, "order_price") * number(a_row, "order_qty");
			return a_field == SystemConstants.FilterField.VALUE_TO ? l_value <= l_limit : l_value >= l_limit;
		}

		/// <summary>Whether the order's quantity is at least the quantity given; an empty one passes.</summary>
		public static bool matchQtyFilter(DataRow a_row, string a_field, object[] a_values)
		{
			decimal l_limit;
			if (a_values.Length == 0 || !Decimal.TryParse(Convert.ToString(a_values[0]), out l_limit))
			{
				return true;
			}
			return number(a_row, "order_qty") >= l_limit;
		}

		private static decimal number(DataRow a_row, string a_column)
		{
			if (!a_row.Table.Columns.Contains(a_column) || a_row[a_column] == DBNull.Value)
			{
				return 0;
			}
			return Convert.ToDecimal(a_row[a_column]);
		}
	}
}

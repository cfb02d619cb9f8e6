using System;

namespace lib.util
{
	/// <summary>
	/// Value conversions of the screens that read and write data rows: empty and null values and
	/// their defaults.
	/// </summary>
	public class Conv
	{
		#region methods
		/// <summary>a_value, or a_default when a_value is null or empty.</summary>
		public static string nvl(string a_value, string a_default)
		{
			return string.IsNullOrEmpty(a_value) ? a_default : a_value;
		}

		/// <summary>a_value, or a_default when a_value is null or DBNull.</summary>
		public static object nvl(object a_value, object a_default)
		{
			return a_value == null || a_value == DBNull.Value ? a_default : a_value;
		}

		/// <summary>The value of a data row cell: null for DBNull, else the value itself.</summary>
		public static object getObjectValue(object a_value)
		{
			return a_value == DBNull.Value ? null : a_value;
		}

		/// <summary>The number a value reads as; null and empty read as 0.</summary>
		public static decimal decimalParse(object a_value)
		{
			if (a_value == null || a_value == DBNull.Value || a_value.ToString().Trim().Length == 0)
			{
				return 0;
			}
			return Convert.ToDecimal(a_value);
		}
		/// <summary>The number a value reads as (as decimalParse).</summary>
		public static decimal toDecimal(object a_value)
		{
			return decimalParse(a_value);
		}

		/// <summary>The whole number a value reads as; null and empty read as 0.</summary>
		public static int toInt(object a_value)
		{
			return (int)decimalParse(a_value);
		}

		/// <summary>The text of a value, or a_default when it is null or DBNull.</summary>
		public static string ifNull(object a_value, string a_default)
		{
			return a_value == null || a_value == DBNull.Value ? a_default : a_value.ToString();
		}

		/// <summary>Today's date.</summary>
		public static DateTime getDate()
		{
			return DateTime.Today;
		}

		/// <summary>
		/// The validity type of an order row: its own validity (RESERVED4) when it has one, else the
		/// input type (IP_TYPE) of an ordinary order; a receipt order (internal code 30 and above)
		/// lasts the day.
		/// </summary>
		public static string convAlnoZoVailDitityType(string a_ipType, int a_internalCode, string a_reserved4)
		{
			if (!string.IsNullOrEmpty(a_reserved4))
			{
				return a_reserved4;
			}
			return a_internalCode >= 30 ? "DAY" : a_ipType;
		}

		/// <summary>The element a_index of a_values, or "" when there is none.</summary>
		public static string stringGet(string[] a_values, int a_index)
		{
			return a_values != null && a_index >= 0 && a_index < a_values.Length ? a_values[a_index] : "";
		}
		#endregion
	}
}

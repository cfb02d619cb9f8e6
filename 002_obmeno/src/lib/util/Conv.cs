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
		#endregion
	}
}

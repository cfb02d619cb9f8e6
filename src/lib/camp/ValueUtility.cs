using System;
using System.Globalization;

namespace lib.camp
{
	/// <summary>Reads the values of data rows: null and DBNull read as empty, 0 or false.</summary>
	public class ValueUtility
	{
		public static bool isEmpty(object a_value)
		{
			return a_value == null || a_value == DBNull.Value || a_value.ToString().Length == 0;
		}

		public static string valueToString(object a_value)
		{
			return isEmpty(a_value) ? "" : Convert.ToString(a_value, CultureInfo.InvariantCulture);
		}

		/// <summary>True for a true bool and for the texts Y, T, TRUE and 1 (in any case).</summary>
		public static bool valueToBoolean(object a_value)
		{
			if (a_value is bool)
			{
				return (bool)a_value;
			}
			string l_text = valueToString(a_value).Trim().ToUpperInvariant();
			return l_text == "Y" || l_text == "T" || l_text == "TRUE" || l_text == "1";
		}

		public static double valueToDouble(object a_value)
		{
			double l_value;
			return double.TryParse(valueToString(a_value), NumberStyles.Any, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
		}
	}
}

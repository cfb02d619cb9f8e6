using System;

namespace lib.generic
{
	/// <summary>Small null-safe helpers.</summary>
	public class GenericRoutines
	{
		/// <summary>True when a_value holds something: not null, not DBNull and not an empty string.</summary>
		public static bool oc(object a_value)
		{
			return a_value != null && !(a_value is DBNull) && a_value.ToString().Length > 0;
		}

		/// <summary>a_value as a string, "" for null or DBNull.</summary>
		public static string noc(object a_value)
		{
			return oc(a_value) ? a_value.ToString() : "";
		}

		public static bool doubleEquals(double a_value1, double a_value2)
		{
			return Math.Abs(a_value1 - a_value2) < 1e-9;
		}
	}
}

using System;

namespace lib.common
{
	/// <summary>
	/// Values as the screens show them.
	/// </summary>
	public class ValueUtil
	{
		/// <summary>a_value, or a_default when it is null or empty.</summary>
		public static string getStringValue(string a_value, string a_default)
		{
			return string.IsNullOrEmpty(a_value) ? a_default : a_value;
		}

		/// <summary>The text of a value; null and DBNull give "".</summary>
		public static string getStringValue(object a_value)
		{
			return a_value == null || a_value == DBNull.Value ? "" : a_value.ToString();
		}
	}
}

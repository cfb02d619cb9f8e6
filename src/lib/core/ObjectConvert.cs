using System;
using System.Globalization;

namespace lib.core
{
	/// <summary>
	/// Reads a cell or any value as text or a number: DBNull and null give "" or 0, text is read
	/// in the invariant culture, so the order screens can write row[col].ToInt() and the like.
	/// </summary>
	public static class ObjectConvert
	{
		#region public method
		/// <summary>The value as trimmed text; "" for null or DBNull.</summary>
		public static string ToStrTrim(this object a_value)
		{
			if (a_value == null || a_value == DBNull.Value)
			{
				return "";
			}
			return Convert.ToString(a_value, CultureInfo.InvariantCulture).Trim();
		}

		public static decimal ToDecimal(this object a_value)
		{
			string l_text = ToStrTrim(a_value);
			if (l_text.Length == 0)
			{
				return 0;
			}
			if (a_value is bool)
			{
				return (bool)a_value ? 1 : 0;
			}
			return decimal.Parse(l_text, NumberStyles.Any, CultureInfo.InvariantCulture);
		}

		public static int ToInt(this object a_value)
		{
			return (int)ToDecimal(a_value);
		}

		public static double ToDouble(this object a_value)
		{
			return (double)ToDecimal(a_value);
		}

		/// <summary>The first character of the text; '\0' for an empty value.</summary>
		public static char ToChar(this object a_value)
		{
			string l_text = ToStrTrim(a_value);
			return l_text.Length == 0 ? '\0' : l_text[0];
		}
		#endregion

		/// <summary>The value as text; "" for null or DBNull.</summary>
		public static string ToStr(this object a_value)
		{
			return a_value == null || a_value == DBNull.Value ? "" : Convert.ToString(a_value, CultureInfo.InvariantCulture);
		}

		/// <summary>True for "true", "1", "y" or "yes" (any case).</summary>
		public static bool ToBool(this object a_value)
		{
			string l_text = ToStrTrim(a_value).ToLowerInvariant();
			return l_text == "true" || l_text == "1" || l_text == "y" || l_text == "yes";
		}

		/// <summary>The text with its %XX escapes decoded (a connector's remark as configured).</summary>
		public static string Unescape(this string a_text)
		{
			return a_text == null ? null : Uri.UnescapeDataString(a_text);
		}
	}
}

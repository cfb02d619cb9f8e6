using System;
using System.Globalization;

namespace lib.util
{
	/// <summary>
	/// Feed values of the market data rows: the unset sentinels, parsing of feed text into them and the
	/// generic display of numbers (an unset value shows as an empty cell).
	/// </summary>
	public class Utility
	{
		#region Sentinels

		/// <summary>A decimal not yet given by the feed.</summary>
		public static readonly decimal DefaultValue = Decimal.MinValue;

		/// <summary>A date not yet given by the feed.</summary>
		public static readonly DateTime DefaultTime = DateTime.MinValue;

		/// <summary>An integer not yet given by the feed.</summary>
		public static readonly int DefaultInteger = Int32.MinValue;

		#endregion

		#region Parsing

		/// <summary>Reads a decimal from feed text ("1,234.5"); null, empty or non-numeric text gives DefaultValue.</summary>
		public static decimal ParseDecimal(String a_value)
		{
			decimal l_value;
			if (a_value == null || !Decimal.TryParse(a_value.Trim(), NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out l_value))
			{
				return DefaultValue;
			}
			return l_value;
		}

		/// <summary>Reads an integer from feed text, dropping any fraction; text that is not a number gives DefaultInteger.</summary>
		public static int ParseInt(String a_value)
		{
			decimal l_value = ParseDecimal(a_value);
			if (l_value == DefaultValue || l_value > Int32.MaxValue || l_value < Int32.MinValue)
			{
				return DefaultInteger;
			}
			return (int)Decimal.Truncate(l_value);
		}

		/// <summary>Reads a date from feed text (yyyyMMdd, yyyy-MM-dd, yyyy/MM/dd, with or without a time); anything else gives DefaultTime.</summary>
		public static DateTime ParseDate(String a_value)
		{
			if (a_value == null || a_value.Trim().Length == 0)
			{
				return DefaultTime;
			}
			string[] l_formats = { "yyyyMMdd", "yyyyMMddHHmmss", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss" };
			DateTime l_date;
			if (DateTime.TryParseExact(a_value.Trim(), l_formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out l_date))
			{
				return l_date;
			}
			return DateTime.TryParse(a_value.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out l_date) ? l_date : DefaultTime;
		}

		#endregion

		#region Display

		/// <summary>A number with thousands separators and up to four decimals ("1,234.5"); DefaultValue shows as "".</summary>
		public static String FormatValue(decimal a_value)
		{
			if (a_value == DefaultValue)
			{
				return String.Empty;
			}
			return a_value.ToString("#,##0.####", CultureInfo.InvariantCulture);
		}

		/// <summary>An integer with thousands separators; DefaultInteger shows as "".</summary>
		public static String FormatValue(int a_value)
		{
			if (a_value == DefaultInteger)
			{
				return String.Empty;
			}
			return a_value.ToString("#,##0", CultureInfo.InvariantCulture);
		}

		/// <summary>Rounds to a_decimals places (away from zero); DefaultValue stays as it is.</summary>
		public static decimal Round(decimal a_value, int a_decimals)
		{
			if (a_value == DefaultValue)
			{
				return a_value;
			}
			return Math.Round(a_value, a_decimals, MidpointRounding.AwayFromZero);
		}

		/// <summary>Scales an amount into the Chinese unit of ten thousand (wan); DefaultValue stays as it is.</summary>
		public static decimal ConvertValueWithChineseUnit(decimal a_value)
		{
			if (a_value == DefaultValue)
			{
				return a_value;
			}
			return a_value / 10000m;
		}

		#endregion
	}
}

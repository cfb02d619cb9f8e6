using System;
using System.Globalization;
using lib.info;
using lib.util;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// Display of prices, dates, lot sizes and product sub-types on the market data rows; unset
	/// values (lib.util.Utility sentinels) show as an empty cell.
	/// </summary>
	public class LocalizationHelper
	{
		#region Display

		/// <summary>A price with at least two and up to three decimals ("10.25", "0.455").</summary>
		public static String DisplayPriceValue(decimal a_value)
		{
			if (a_value == Utility.DefaultValue)
			{
				return String.Empty;
			}
			return a_value.ToString("#,##0.00#", CultureInfo.InvariantCulture);
		}

		/// <summary>A date as yyyy-MM-dd.</summary>
		public static String FormattedDate(DateTime a_value)
		{
			if (a_value == Utility.DefaultTime)
			{
				return String.Empty;
			}
			return a_value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		/// <summary>A lot size as a whole number with thousands separators.</summary>
		public static String FormatLotSize(decimal a_value)
		{
			if (a_value == Utility.DefaultValue)
			{
				return String.Empty;
			}
			return a_value.ToString("#,##0", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The label of a product sub-type code in the user's language (message "ProductSubType.&lt;code&gt;"); the code
		/// itself when no message names it.
		/// </summary>
		public static String ProductSubType(String a_code)
		{
			if (a_code == null || a_code.Length == 0)
			{
				return String.Empty;
			}
			String l_text = ClientInfo.msg("ProductSubType." + a_code);
			return l_text == "ProductSubType." + a_code ? a_code : l_text;
		}

		#endregion
	}
}

using System;
using System.Globalization;
using lib.util;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// Date display of the market data rows.
	/// </summary>
	public class MDateHelper
	{
		/// <summary>A date as dd/MM/yyyy; the unset date (Utility.DefaultTime) shows as "".</summary>
		public static String GetU2UDisplayDateTime(DateTime a_value)
		{
			if (a_value == Utility.DefaultTime)
			{
				return String.Empty;
			}
			return a_value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
		}
	}
}

using System;

namespace obmeno.common
{
	/// <summary>
	/// Helpers the screens share.
	/// </summary>
	public class CommonFunction
	{
		/// <summary>
		/// a_num with a_decimal places and thousands separators, e.g. 12.5 with 3 gives "12.500".
		/// </summary>
		public static string formatNumber(decimal a_num, int a_decimal)
		{
			return a_num.ToString("#,##0." + new String('0', a_decimal));
		}
	}
}

using System;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// Product code helpers of the market data rows.
	/// </summary>
	public class MDataHelper
	{
		/// <summary>
		/// The exchange of a product code written as "&lt;code&gt;.&lt;exchange&gt;" ("700.HK" gives "HK"); "" when the
		/// code names none.
		/// </summary>
		public static String GetExchangeCode(String a_product_code)
		{
			if (a_product_code == null)
			{
				return String.Empty;
			}
			int l_dot = a_product_code.LastIndexOf('.');
			return l_dot < 0 ? String.Empty : a_product_code.Substring(l_dot + 1);
		}
	}
}

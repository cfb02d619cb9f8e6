using System;
using System.Data;

using lib.data;
using lib.info;
using obmeno.order;

namespace obmeno.control
{
	/// <summary>
	/// The price spread checker of the client: its spread bands come from the server (query
	/// ClientPriceSpreadChecker.GetPriceSpread), read once for all the screens.
	/// </summary>
	public class ClientPriceSpreadChecker : PriceSpreadChecker
	{
		private static DataTable _config;

		public ClientPriceSpreadChecker()
		{
		}

		#region methods
		public override decimal getPrice(decimal a_decimal_denom, string a_ps_code, string a_product_sub_type, decimal a_price, int a_spread)
		{
			this.currentTable = retrieveConfig();
			return base.getPrice(a_decimal_denom, a_ps_code, a_product_sub_type, a_price, a_spread);
		}

		public static DataTable retrieveConfig()
		{
			if (_config == null)
			{
				_config = ClientInfo.CurrentDBEngine.retrieveTable("ClientPriceSpreadChecker.GetPriceSpread", new ParameterRow());
			}
			return _config;
		}
		#endregion
	}
}

// Stand-in for the back end's exchange (OAPI) sessions: only the quote request is served; it is
// recorded in data/quote_requests.tsv's table (kept in memory) with a number and the time it came.
// The session controls (start, stop, login ...) are not served by this stand-in.
using System;
using System.Data;
using obmeno.pricefeed;
using obmeno.veltevel.oapi;

namespace obmeno.server
{
	public class OAPIController : IOAPIController
	{
		public void sendQuoteRequest(string a_product_id)
		{
			DataTable l_requests = ServerData.getTable("quote_requests");
			lock (l_requests)
			{
				l_requests.Rows.Add(l_requests.Rows.Count + 1, a_product_id, DateTime.Now);
			}
		}

		#region not served
		public DataTable initSetting()
		{
			throw new NotSupportedException("initSetting");
		}

		public void startOAPI(string a_code, OAPIStartupOption a_option)
		{
			throw new NotSupportedException("startOAPI");
		}

		public void stopOAPI(string a_code)
		{
			throw new NotSupportedException("stopOAPI");
		}

		public DataTable findOAPIInfo(string a_code)
		{
			throw new NotSupportedException("findOAPIInfo");
		}

		public void login(string a_oapi_code, string a_user, string a_password, string a_new_password)
		{
			throw new NotSupportedException("login");
		}

		public void logout(string a_oapi_code)
		{
			throw new NotSupportedException("logout");
		}

		public void changePwd(string a_oapi_code, string a_old_password, string a_new_password)
		{
			throw new NotSupportedException("changePwd");
		}

		public void loadPriceQuoteDataFromDb(string a_exchange)
		{
			throw new NotSupportedException("loadPriceQuoteDataFromDb");
		}

		public void refreshPriceQuoteFromDb(string a_exchange, PQField[] a_fields)
		{
			throw new NotSupportedException("refreshPriceQuoteFromDb");
		}
		#endregion
	}
}

using System;
using System.Text;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Builds the text commands that a MarketDataConnector sends to the feed.</summary>
	public class MessageUtil
	{
		/// <summary>
		/// A feed request: "FEED|<command>|<request>|<request id>|<host>|<delayed Y/N>|<field,...>|<product id,...>",
		/// the fields empty when a_fields is null.
		/// </summary>
		public static string formatFeedMessage(string a_host, bool a_delayed, CommandType a_command, FeedRequestType a_request, string[] a_fields, string a_requestId, params string[] a_productIds)
		{
			StringBuilder l_msg = new StringBuilder("FEED");
			l_msg.Append('|').Append(a_command);
			l_msg.Append('|').Append(a_request);
			l_msg.Append('|').Append(a_requestId);
			l_msg.Append('|').Append(a_host);
			l_msg.Append('|').Append(a_delayed ? "Y" : "N");
			l_msg.Append('|').Append(a_fields == null ? "" : String.Join(",", a_fields));
			l_msg.Append('|').Append(String.Join(",", a_productIds));
			return l_msg.ToString();
		}
	}
}

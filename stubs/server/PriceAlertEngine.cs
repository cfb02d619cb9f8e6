// Stand-in for the back end's price alerts (data/price_alerts.tsv): an active alert whose condition
// the product's nominal price meets is triggered and broadcast to its user.
using System;
using System.Data;
using lib.info;
using lib.service;
using lib.util;
using obmeno.pricefeed;

namespace obmeno.server
{
	public class PriceAlertEngine : IPriceAlertEngine
	{
		public void checkAllPriceAlerts()
		{
			PriceFeedService l_feed = new PriceFeedService();
			foreach (DataRow l_alert in ServerData.getTable("price_alerts").Rows)
			{
				if ((string)l_alert["status"] != "A")
				{
					continue;
				}
				PriceFeedData l_data = l_feed.getPriceFeedData((string)l_alert["exchange_code"], (string)l_alert["product_code"]);
				if (l_data == null)
				{
					continue;
				}
				decimal l_nominal = l_data.getEffectiveNominal();
				decimal l_price = (decimal)l_alert["price"];
				bool l_reached;
				switch ((string)l_alert["condition"])
				{
					case ">=": l_reached = l_nominal >= l_price; break;
					case "<=": l_reached = l_nominal <= l_price; break;
					default: l_reached = l_nominal == l_price; break;
				}
				if (l_reached)
				{
					l_alert["status"] = "T";
					DataTable l_rows = l_alert.Table.Clone();
					l_rows.ImportRow(l_alert);
					obmeno.streaming.NotificationInboxMessage l_message = new obmeno.streaming.NotificationInboxMessage("PRICE_ALERT", l_rows);
					((IBroadcastCentre)ObjectRepository.getServerService(ServiceNames.BROADCAST)).sendMsg(l_message);
				}
			}
		}
	}
}

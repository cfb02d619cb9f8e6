using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using lib.data;
using lib.info;
using lib.util;

namespace obmeno.pricefeed.solace
{
	/// <summary>
	/// The chart history side of the Solace message bus: subscribePriceChart answers the minute
	/// bars of a product between two times. No Solace client library is available, so the bars
	/// are made from the day's trades of the product that the back end keeps (query
	/// SolaceChartDistributor.getPriceChart), oldest first. cacheConnect needs no connection of its own: the history is read
	/// through the program's own back-end session.
	/// </summary>
	public class SolaceChartDistributor : Component
	{
		private Control m_invoker;
		private bool m_connected;

		public SolaceChartDistributor()
		{
		}

		public SolaceChartDistributor(IContainer a_container)
			: this()
		{
			a_container.Add(this);
		}

		/// <summary>The control on whose thread the screen reads the history.</summary>
		public void setInvoker(Control a_invoker)
		{
			m_invoker = a_invoker;
		}

		public void cacheConnect(string a_host, string a_userName, string a_vpnName, string a_password)
		{
			m_connected = ClientInfo.CurrentDBEngine != null;
		}

		public bool isSolaceReady()
		{
			return m_connected;
		}

		/// <summary>
		/// The one-minute bars of a_product_id from a_from to a_to (both "yyyy-MM-dd HH:mm:ss"), as
		/// ChartHistoryData by time: the trades of each minute give its open, high, low, close and
		/// volume.
		/// </summary>
		public ArrayList subscribePriceChart(string a_product_id, string a_from, string a_to)
		{
			DateTime l_from = DateTime.ParseExact(a_from, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			DateTime l_to = DateTime.ParseExact(a_to, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			ParameterRow l_parameter = new ParameterRow();
			l_parameter.addParameter("product_id", a_product_id);
			DataTable l_ticks = ClientInfo.CurrentDBEngine.retrieveTable("SolaceChartDistributor.getPriceChart", l_parameter);
			ArrayList l_bars = new ArrayList();
			ChartHistoryData l_bar = null;
			foreach (DataRow l_row in l_ticks.Select(null, "quote_time"))
			{
				DateTime l_time = Library.toDateTime(l_row["quote_time"]);
				if (l_time < l_from || l_time > l_to)
				{
					continue;
				}
				DateTime l_minute = new DateTime(l_time.Year, l_time.Month, l_time.Day, l_time.Hour, l_time.Minute, 0);
				decimal l_price = Library.toDecimal(l_row["price"]);
				if (l_bar == null || l_bar.time != l_minute)
				{
					l_bar = new ChartHistoryData();
					l_bar.time = l_minute;
					l_bar.open = l_price;
					l_bar.high = l_price;
					l_bar.low = l_price;
					l_bars.Add(l_bar);
				}
				l_bar.high = Math.Max(l_bar.high, l_price);
				l_bar.low = Math.Min(l_bar.low, l_price);
				l_bar.close = l_price;
				l_bar.vol += Library.toDecimal(l_row["volume"]);
			}
			return l_bars;
		}

		public void disconnect()
		{
			m_connected = false;
		}
	}
}

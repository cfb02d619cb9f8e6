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
	/// come from the back end's price chart history (query SolaceChartDistributor.getPriceChart of
	/// the product), oldest first. cacheConnect needs no connection of its own: the history is read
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

		/// <summary>The bars of a_product_id from a_from to a_to (both "yyyy-MM-dd HH:mm:ss"), as ChartHistoryData, by time.</summary>
		public ArrayList subscribePriceChart(string a_product_id, string a_from, string a_to)
		{
			DateTime l_from = DateTime.ParseExact(a_from, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			DateTime l_to = DateTime.ParseExact(a_to, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			ParameterRow l_parameter = new ParameterRow();
			l_parameter.addParameter("product_id", a_product_id);
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable("SolaceChartDistributor.getPriceChart", l_parameter);
			ArrayList l_bars = new ArrayList();
			foreach (DataRow l_row in l_table.Select(null, "time"))
			{
				ChartHistoryData l_bar = new ChartHistoryData();
				l_bar.time = Convert.ToDateTime(l_row["time"], CultureInfo.InvariantCulture);
				if (l_bar.time < l_from || l_bar.time > l_to)
				{
					continue;
				}
				l_bar.open = Library.toDecimal(l_row["open"]);
				l_bar.high = Library.toDecimal(l_row["high"]);
				l_bar.low = Library.toDecimal(l_row["low"]);
				l_bar.close = Library.toDecimal(l_row["close"]);
				l_bar.vol = Library.toDecimal(l_row["vol"]);
				l_bars.Add(l_bar);
			}
			return l_bars;
		}

		public void disconnect()
		{
			m_connected = false;
		}
	}
}

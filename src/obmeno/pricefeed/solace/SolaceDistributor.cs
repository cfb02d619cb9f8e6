using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.util;

using obmeno.info;

namespace obmeno.pricefeed.solace
{
	/// <summary>
	/// Delivers the price quotes of the products a screen subscribes to, as the Solace message bus
	/// did. No Solace client library is available, so the quotes come from the program's own price
	/// feed: cacheConnect opens a PriceQuoteConnector to the Solace host (host[:port]; without a port,
	/// the quote distribution port of the server settings), authenticated by the server settings'
	/// login token key, and each quote of a subscribed product is raised as PriceQuoteReceived on the
	/// invoker's thread. Depth comes in the same quote, so PriceQuoteDetailReceived has no separate
	/// message to carry.
	/// </summary>
	public class SolaceDistributor : Component
	{
		public delegate void PriceQuoteEventHandler(object sender, PriceQuoteEventArgs e);

		public class PriceQuoteEventArgs : EventArgs
		{
			public PriceQuoteData data;

			public PriceQuoteEventArgs(PriceQuoteData a_data)
			{
				data = a_data;
			}
		}

		public event PriceQuoteEventHandler PriceQuoteReceived;
		public event PriceQuoteEventHandler PriceQuoteDetailReceived;

		private readonly PriceQuoteReceiver m_receiver = new PriceQuoteReceiver();
		private PriceQuoteConnector m_connector;
		private Control m_invoker;

		public SolaceDistributor()
		{
			m_receiver.MessageReceived += new PriceQuoteReceiverEventHandler(receiver_MessageReceived);
		}

		public SolaceDistributor(IContainer a_container)
			: this()
		{
			a_container.Add(this);
		}

		/// <summary>The control on whose thread the quotes are raised.</summary>
		public void setInvoker(Control a_invoker)
		{
			m_invoker = a_invoker;
			if (m_connector != null)
			{
				m_connector.parentControl = a_invoker;
			}
		}

		public void cacheConnect(string a_host, string a_userName, string a_vpnName, string a_password)
		{
			disconnect();
			string l_host = a_host == null ? "" : a_host.Trim();
			int l_port = MTSClientInfo.CurrentCommonClientSetting.ServerSetting.PortQuoteDistribution;
			int l_colon = l_host.LastIndexOf(':');
			if (l_colon > 0 && Library.toInt(l_host.Substring(l_colon + 1)) > 0)
			{
				l_port = Library.toInt(l_host.Substring(l_colon + 1));
				l_host = l_host.Substring(0, l_colon);
			}
			m_connector = new PriceQuoteConnector();
			m_connector.hostName = l_host;
			m_connector.portNo = l_port;
			m_connector.autoReconnect = true;
			m_connector.parentControl = m_invoker;
			m_connector.loginTokenKey = MTSClientInfo.CurrentCommonClientSetting.ServerSetting.PriceQuoteLoginTokenKey;
			m_receiver.quoteConnector = m_connector;
			m_connector.ensureConnected();
		}

		public bool isSolaceReady()
		{
			return m_connector != null && m_connector.isConnected();
		}

		public void subscribePriceQuote(string a_product_id)
		{
			m_receiver.registerProductId(a_product_id);
		}

		public void unsubscribePriceQuote(string a_product_id)
		{
			m_receiver.unregisterProductId(a_product_id);
		}

		public void disconnect()
		{
			if (m_connector != null)
			{
				m_receiver.unregisterAllProducts();
				m_connector.Dispose();
				m_connector = null;
			}
		}

		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			PriceQuoteEventHandler l_handler = PriceQuoteReceived;
			if (l_handler != null)
			{
				l_handler(this, new PriceQuoteEventArgs(e.data));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				disconnect();
			}
			base.Dispose(disposing);
		}
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace obmeno.pricefeed
{
	/// <summary>
	/// A screen's subscription to price quotes: the products it registers (by id "exchange:product" or
	/// by exchange and product code) are asked of the quote connector, and each quote of one of them
	/// is handed on by MessageReceived, on the UI thread of the connector's parent control.
	/// </summary>
	public class PriceQuoteReceiver : Component
	{
		public event PriceQuoteReceiverEventHandler MessageReceived;
		public event PriceQuoteReceiverEventHandler Disconnected;
		public event PriceQuoteReceiverEventHandler Reconnected;

		/// <summary>Raised when a bond price with markup comes in, for every screen that listens.</summary>
		public static event PriceQuoteReceiverEventHandler BondPriceWithMarkupReceived;

		private PriceQuoteConnector m_connector;
		private List<string> m_products = new List<string>();

		public PriceQuoteReceiver()
		{
		}

		public PriceQuoteReceiver(IContainer a_container)
		{
			a_container.Add(this);
		}

		public PriceQuoteConnector quoteConnector
		{
			get { return m_connector; }
			set
			{
				if (m_connector == value)
				{
					return;
				}
				if (m_connector != null)
				{
					m_connector.removeReceiver(this);
				}
				m_connector = value;
				if (m_connector != null)
				{
					m_connector.addReceiver(this);
				}
			}
		}

		#region products
		public static string toProductId(string a_exchange_code, string a_product_code)
		{
			return a_exchange_code + ":" + a_product_code;
		}

		public void registerProductId(string a_product_id)
		{
			registerProductId(new string[] { a_product_id });
		}

		public void registerProductId(string[] a_product_ids)
		{
			List<string> l_added = new List<string>();
			lock (m_products)
			{
				foreach (string l_id in a_product_ids)
				{
					if (!m_products.Contains(l_id))
					{
						m_products.Add(l_id);
						l_added.Add(l_id);
					}
				}
			}
			if (m_connector != null)
			{
				m_connector.subscribe(l_added);
			}
		}

		public void registerProductCode(string a_exchange_code, string a_product_code)
		{
			registerProductId(toProductId(a_exchange_code, a_product_code));
		}

		public void unregisterProductId(string a_product_id)
		{
			unregisterProductId(new string[] { a_product_id });
		}

		public void unregisterProductId(string[] a_product_ids)
		{
			lock (m_products)
			{
				foreach (string l_id in a_product_ids)
				{
					m_products.Remove(l_id);
				}
			}
			if (m_connector != null)
			{
				m_connector.unsubscribe(a_product_ids);
			}
		}

		public void unregisterProductCode(string a_exchange_code, string a_product_code)
		{
			unregisterProductId(toProductId(a_exchange_code, a_product_code));
		}

		public void unregisterAllProducts()
		{
			unregisterProductId(getProductIds());
		}

		public string[] getProductIds()
		{
			lock (m_products)
			{
				return m_products.ToArray();
			}
		}

		public bool isRegistered(string a_product_id)
		{
			lock (m_products)
			{
				return m_products.Contains(a_product_id);
			}
		}

		/// <summary>Asks the quote server for a fresh quote of the product.</summary>
		public void sendRequestForQuote(string a_product_id)
		{
			if (m_connector != null)
			{
				m_connector.requestForQuote(a_product_id);
			}
		}
		#endregion

		#region events from the connector
		internal void onMessageReceived(PriceQuoteData a_data)
		{
			if (MessageReceived != null && isRegistered(a_data.product_id))
			{
				MessageReceived(this, new PriceQuoteReceiverEventArgs(a_data));
			}
		}

		internal void onDisconnected()
		{
			if (Disconnected != null)
			{
				Disconnected(this, new PriceQuoteReceiverEventArgs(null));
			}
		}

		internal void onReconnected()
		{
			if (Reconnected != null)
			{
				Reconnected(this, new PriceQuoteReceiverEventArgs(null));
			}
		}

		internal static void onBondPriceWithMarkupReceived(object a_sender, PriceQuoteData a_data)
		{
			if (BondPriceWithMarkupReceived != null)
			{
				BondPriceWithMarkupReceived(a_sender, new PriceQuoteReceiverEventArgs(a_data));
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				quoteConnector = null;
			}
			base.Dispose(disposing);
		}
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using lib.info;
using lib.util;

namespace obmeno.pricefeed
{
	/// <summary>
	/// The client's connection to a price quote server (host and port from the settings). It connects on
	/// the first ensureConnected, logging in with the token key, and connects again when the link is lost
	/// and autoReconnect is set.
	/// The stream is lines of UTF-8 text, fields separated by "|":
	/// client to server "LOGIN|user|token" (token = Library.createValidToken(now, loginTokenKey)),
	/// "SUB|product_id", "UNSUB|product_id", "RFQ|product_id";
	/// server to client "LOGIN|OK" or "LOGIN|FAIL|reason", and the quotes "PQ|product_id|field=value|..."
	/// (PriceQuoteData.parse; "BPQ|..." for a bond price with markup).
	/// The last quote of each product is kept (at most maxPriceQuoteDataCacheSize products when that is
	/// set) for PriceQuoteData.create.
	/// </summary>
	public class PriceQuoteConnector : Component
	{
		public string hostName;
		public int portNo;
		public bool autoReconnect;
		public Control parentControl;
		public string loginTokenKey;
		public bool compressedPriceQuoteData;
		public int maxPriceQuoteDataCacheSize;
		public int distributingAgentDataCount;
		/// <summary>Milliseconds between two tries to connect again.</summary>
		public int reconnectInterval = 5000;

		protected TcpClient client;
		private StreamWriter m_writer;
		private Thread m_reader;
		private bool m_closing;
		private bool m_wasConnected;
		private List<PriceQuoteReceiver> m_receivers = new List<PriceQuoteReceiver>();
		private HashSet<string> m_subscribed = new HashSet<string>();

		private static Dictionary<string, PriceQuoteData> s_cache = new Dictionary<string, PriceQuoteData>();
		private static Queue<string> s_cacheOrder = new Queue<string>();

		public PriceQuoteConnector()
		{
		}

		public PriceQuoteConnector(IContainer a_container)
		{
			a_container.Add(this);
		}

		public bool isConnected()
		{
			return client != null && client.Connected;
		}

		public virtual void ensureConnected()
		{
			lock (this)
			{
				if (isConnected() || Library.isEmpty(hostName) || portNo <= 0 || (m_reader != null && m_reader.IsAlive))
				{
					return;
				}
				m_closing = false;
				if (!connect() && autoReconnect)
				{
					startReader(null);
				}
			}
		}

		/// <summary>Connects, logs in, subscribes the registered products and starts reading; false when it cannot connect.</summary>
		private bool connect()
		{
			TcpClient l_client = new TcpClient();
			try
			{
				l_client.Connect(hostName, portNo);
			}
			catch (SocketException ex)
			{
				Library.debugOut(this, "cannot connect to price quote server " + hostName + ":" + portNo, ex.Message);
				return false;
			}
			client = l_client;
			m_writer = new StreamWriter(l_client.GetStream(), new UTF8Encoding(false));
			m_writer.AutoFlush = true;
			send("LOGIN|" + ClientInfo.CurrentLogonUser + "|" + Library.createValidToken(DateTime.Now, Library.toString(loginTokenKey)));
			lock (m_subscribed)
			{
				foreach (string l_id in m_subscribed)
				{
					send("SUB|" + l_id);
				}
			}
			startReader(l_client);
			return true;
		}

		private void startReader(TcpClient a_client)
		{
			m_reader = new Thread(delegate () { readQuotes(a_client); });
			m_reader.IsBackground = true;
			m_reader.Name = "PriceQuoteConnector " + hostName + ":" + portNo;
			m_reader.Start();
		}

		private void send(string a_line)
		{
			lock (this)
			{
				if (m_writer == null)
				{
					return;
				}
				try
				{
					m_writer.Write(a_line + "\n");
				}
				catch (IOException ex)
				{
					Library.debugOut(this, "cannot send to price quote server", ex.Message);
				}
			}
		}

		/// <summary>Reads the quote lines until the link is lost; then, with autoReconnect, connects again.</summary>
		private void readQuotes(TcpClient a_client)
		{
			if (a_client != null)
			{
				try
				{
					StreamReader l_reader = new StreamReader(a_client.GetStream(), Encoding.UTF8);
					if (m_wasConnected)
					{
						dispatch(delegate () { foreach (PriceQuoteReceiver l_receiver in getReceivers()) l_receiver.onReconnected(); });
					}
					m_wasConnected = true;
					string l_line;
					while ((l_line = l_reader.ReadLine()) != null)
					{
						handleLine(l_line);
					}
				}
				catch (IOException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
				lock (this)
				{
					if (client == a_client)
					{
						client.Close();
						client = null;
						m_writer = null;
					}
				}
				if (m_closing)
				{
					return;
				}
				dispatch(delegate () { foreach (PriceQuoteReceiver l_receiver in getReceivers()) l_receiver.onDisconnected(); });
			}
			while (autoReconnect && !m_closing)
			{
				Thread.Sleep(reconnectInterval);
				lock (this)
				{
					if (m_closing || isConnected())
					{
						return;
					}
					if (connect())
					{
						return;
					}
				}
			}
		}

		private void handleLine(string a_line)
		{
			if (a_line.StartsWith("LOGIN|"))
			{
				if (!a_line.StartsWith("LOGIN|OK"))
				{
					Library.debugOut(this, "price quote server refused the login", a_line);
				}
				return;
			}
			bool l_bond = a_line.StartsWith("BPQ|");
			PriceQuoteData l_data = PriceQuoteData.parse(l_bond ? a_line.Substring(1) : a_line);
			if (l_data == null)
			{
				return;
			}
			putCache(l_data);
			dispatch(delegate ()
			{
				if (l_bond)
				{
					PriceQuoteReceiver.onBondPriceWithMarkupReceived(this, l_data);
					return;
				}
				foreach (PriceQuoteReceiver l_receiver in getReceivers())
				{
					l_receiver.onMessageReceived(l_data);
				}
			});
		}

		/// <summary>Runs on the UI thread of the parent control when there is one.</summary>
		private void dispatch(MethodInvoker a_action)
		{
			Control l_parent = parentControl;
			if (l_parent != null && l_parent.IsHandleCreated && !l_parent.IsDisposed)
			{
				try
				{
					l_parent.BeginInvoke(a_action);
				}
				catch (InvalidOperationException)
				{
				}
				return;
			}
			try
			{
				a_action();
			}
			catch (Exception ex)
			{
				Library.debugOut(this, "price quote handler failed", ex);
			}
		}

		#region receivers and products
		internal void addReceiver(PriceQuoteReceiver a_receiver)
		{
			lock (m_receivers)
			{
				if (!m_receivers.Contains(a_receiver))
				{
					m_receivers.Add(a_receiver);
				}
			}
			subscribe(a_receiver.getProductIds());
		}

		internal void removeReceiver(PriceQuoteReceiver a_receiver)
		{
			lock (m_receivers)
			{
				m_receivers.Remove(a_receiver);
			}
			unsubscribe(a_receiver.getProductIds());
		}

		private PriceQuoteReceiver[] getReceivers()
		{
			lock (m_receivers)
			{
				return m_receivers.ToArray();
			}
		}

		internal void subscribe(ICollection<string> a_product_ids)
		{
			foreach (string l_id in a_product_ids)
			{
				bool l_new;
				lock (m_subscribed)
				{
					l_new = m_subscribed.Add(l_id);
				}
				if (l_new)
				{
					send("SUB|" + l_id);
				}
				else
				{
					// subscribed already for another receiver: the full quote again, else the new one waits for the next change
					send("RFQ|" + l_id);
				}
			}
		}

		/// <summary>Stops the products that no receiver of this connector registers any more.</summary>
		internal void unsubscribe(ICollection<string> a_product_ids)
		{
			PriceQuoteReceiver[] l_receivers = getReceivers();
			foreach (string l_id in a_product_ids)
			{
				bool l_used = false;
				foreach (PriceQuoteReceiver l_receiver in l_receivers)
				{
					l_used = l_used || l_receiver.isRegistered(l_id);
				}
				bool l_removed;
				lock (m_subscribed)
				{
					l_removed = !l_used && m_subscribed.Remove(l_id);
				}
				if (l_removed)
				{
					send("UNSUB|" + l_id);
				}
			}
		}

		internal void requestForQuote(string a_product_id)
		{
			send("RFQ|" + a_product_id);
		}
		#endregion

		#region cache
		private void putCache(PriceQuoteData a_data)
		{
			lock (s_cache)
			{
				PriceQuoteData l_cached;
				if (s_cache.TryGetValue(a_data.product_id, out l_cached))
				{
					l_cached.copyFrom(a_data);
					return;
				}
				l_cached = new PriceQuoteData(a_data.product_id);
				l_cached.copyFrom(a_data);
				s_cache[a_data.product_id] = l_cached;
				s_cacheOrder.Enqueue(a_data.product_id);
				while (maxPriceQuoteDataCacheSize > 0 && s_cacheOrder.Count > maxPriceQuoteDataCacheSize)
				{
					s_cache.Remove(s_cacheOrder.Dequeue());
				}
			}
		}

		/// <summary>The last quote of a product, null when none came.</summary>
		public static PriceQuoteData getCachedData(string a_product_id)
		{
			lock (s_cache)
			{
				PriceQuoteData l_cached;
				return a_product_id != null && s_cache.TryGetValue(a_product_id, out l_cached) ? l_cached : null;
			}
		}

		/// <summary>The last quote of a product (with the a_depth levels of depth that the quotes carry), null when none came.</summary>
		public PriceQuote getPriceQuote(string a_exchange_code, string a_product_code, int a_depth)
		{
			PriceQuoteData l_data = getCachedData(PriceQuoteReceiver.toProductId(a_exchange_code, a_product_code));
			return l_data == null ? null : new PriceQuote(l_data);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				lock (this)
				{
					m_closing = true;
					if (client != null)
					{
						client.Close();
						client = null;
						m_writer = null;
					}
				}
			}
			base.Dispose(disposing);
		}
	}
}

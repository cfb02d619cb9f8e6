using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;

using lib.util;

namespace obmeno.pricefeed
{
	/// <summary>
	/// The client's connection to a price quote server (host and port from the settings). It connects on
	/// the first ensureConnected, logging in with the token key, and connects again when the link is lost
	/// and autoReconnect is set.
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

		protected TcpClient client;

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
				if (isConnected() || Library.isEmpty(hostName) || portNo <= 0)
				{
					return;
				}
				try
				{
					client = new TcpClient();
					client.Connect(hostName, portNo);
				}
				catch (SocketException ex)
				{
					client = null;
					Library.debugOut(this, "cannot connect to price quote server " + hostName + ":" + portNo, ex.Message);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && client != null)
			{
				client.Close();
				client = null;
			}
			base.Dispose(disposing);
		}
	}
}

namespace obmeno.pricefeed.Pelvodex.connector
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Threading;
	using System.Net;

	/// <summary>The link of a feed connector: its id and host, how it sends, and how it hands what it receives to its distributors.</summary>
	public partial class DataConnector
	{
		public string connectorID;
		/// <summary>The id the connector gives itself towards its host.</summary>
		public string ClientID;
		/// <summary>The connector that started this one (a retransmission or kick-out link of another).</summary>
		public DataConnector parentConnector;

		/// <summary>The links the connector opened beside its own (their count numbers the ids of new ones).</summary>
		protected List<DataConnector> connections = new List<DataConnector>();

		protected string ipString;
		protected string portStr;
		protected string debug_connection_info;

		/// <summary>How many distributors share the connector's messages, and the queue of messages kept for each.</summary>
		protected uint numDistributor = 1;
		protected ConcurrentQueue<byte[]>[] message = { new ConcurrentQueue<byte[]>() };

		/// <summary>Whether the link is up.</summary>
		public bool isReady
		{
			get { return isConnected(); }
		}

		/// <summary>Connects to ipString:portStr.</summary>
		public void connect()
		{
			connect(ipString, int.Parse(portStr));
		}

		/// <summary>Sends a_data to the host.</summary>
		protected void send(byte[] a_data)
		{
			sendMessage(a_data);
		}

		/// <summary>Hands a_data to the subscribers of MessageReceived, for the distributor a_idx (its index, as the message text).</summary>
		protected void broadcastMessage(byte[] a_data, uint a_idx)
		{
			PelvodexApiDataEventArgs l_args = new PelvodexApiDataEventArgs(a_idx.ToString());
			l_args.data = a_data;
			l_args.BinPacket = new BinPacket(a_data);
			if (MessageReceived != null)
			{
				MessageReceived(this, l_args);
			}
		}

		/// <summary>Hands retransmitted data to the subscribers of Retransmitted.</summary>
		protected void OnDataRetransmitted(byte[] a_data)
		{
			PelvodexApiDataEventArgs l_args = new PelvodexApiDataEventArgs(connectorID);
			l_args.data = a_data;
			if (Retransmitted != null)
			{
				Retransmitted(this, l_args);
			}
		}

		/// <summary>The end point of "host:port" (a host name is looked up).</summary>
		protected static EndPoint ParseEndPoint(string a_hostPort)
		{
			string[] l_parts = a_hostPort.Trim().Split(':');
			IPAddress l_address;
			if (!IPAddress.TryParse(l_parts[0], out l_address))
			{
				l_address = Dns.GetHostAddresses(l_parts[0])[0];
			}
			return new IPEndPoint(l_address, int.Parse(l_parts[1]));
		}

		/// <summary>Runs a_action on a worker thread while holding a_lock (one such action at a time for each lock).</summary>
		protected void await_synchronized(object a_lock, Action a_action)
		{
			ThreadPool.QueueUserWorkItem(delegate (object a_state)
			{
				lock (a_lock)
				{
					a_action();
				}
			});
		}
	}
}

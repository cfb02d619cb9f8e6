// Stand-in for the back end's broadcast centre: listens on the streaming port of the settings
// (Host.BROADCAST, on this machine) and sends each message to every connected client that one of
// its filters passes; a client that has sent no filters (SocketConnector.refreshBroadcastReceiverFilter) gets every message,
// and so does one whose new filters are still on the socket.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using lib.info;
using lib.service;
using lib.streaming;
using lib.util;

namespace obmeno.server
{
	public class BroadcastCentre : IBroadcastCentre
	{
		private LoopbackListener m_listener;
		private List<TcpClient> m_clients = new List<TcpClient>();
		private Dictionary<TcpClient, StreamingFilter[]> m_filters = new Dictionary<TcpClient, StreamingFilter[]>();

		public BroadcastCentre()
		{
			m_listener = new LoopbackListener(ClientInfo.getConnectHost("BROADCAST").servicePort, "BroadcastCentre", addClient, readFilters);
		}

		private void addClient(TcpClient a_client)
		{
			lock (m_clients)
			{
				m_clients.Add(a_client);
			}
		}

		/// <summary>Keeps the last filter array that the client sent; other frames are left aside. While a frame is read
		/// the client has no filters (null), and so gets every message (passes).</summary>
		private void readFilters(TcpClient a_client)
		{
			try
			{
				BinaryReader l_reader = new BinaryReader(a_client.GetStream());
				while (true)
				{
					int l_length = l_reader.ReadInt32();
					StreamingFilter[] l_kept;
					lock (m_clients)
					{
						m_filters.TryGetValue(a_client, out l_kept);
						m_filters[a_client] = null;
					}
					byte[] l_data = l_reader.ReadBytes(l_length);
					object l_frame = null;
					try
					{
						l_frame = new BinaryFormatter().Deserialize(new MemoryStream(l_data));
					}
					catch (System.Runtime.Serialization.SerializationException)
					{
					}
					lock (m_clients)
					{
						m_filters[a_client] = l_frame is StreamingFilter[] ? (StreamingFilter[])l_frame : l_kept;
					}
				}
			}
			catch (Exception)
			{
				lock (m_clients)
				{
					m_clients.Remove(a_client);
					m_filters.Remove(a_client);
				}
			}
		}

		private bool passes(TcpClient a_client, StreamingMessage a_message)
		{
			StreamingFilter[] l_filters;
			// filters still on their way (a frame not yet read) are not to miss a message sent after them
			if (a_client.Available > 0 || !m_filters.TryGetValue(a_client, out l_filters) || l_filters == null)
			{
				return true;
			}
			foreach (StreamingFilter l_filter in l_filters)
			{
				try
				{
					if (l_filter.filter(a_message))
					{
						return true;
					}
				}
				catch (Exception)
				{
				}
			}
			return false;
		}

		public void sendMsg(StreamingMessage a_message)
		{
			MemoryStream l_stream = new MemoryStream();
			new BinaryFormatter().Serialize(l_stream, a_message);
			byte[] l_data = l_stream.ToArray();
			lock (m_clients)
			{
				foreach (TcpClient l_client in m_clients.ToArray())
				{
					if (!passes(l_client, a_message))
					{
						continue;
					}
					try
					{
						NetworkStream l_out = l_client.GetStream();
						l_out.Write(BitConverter.GetBytes(l_data.Length), 0, 4);
						l_out.Write(l_data, 0, l_data.Length);
					}
					catch (IOException)
					{
						m_clients.Remove(l_client);
					}
				}
			}
		}
	}
}

// Stand-in for the back end's broadcast centre: listens on the streaming port of the settings
// (Host.BROADCAST, on this machine) and sends each message to every connected client that one of
// its filters passes; a client that has sent no filters (SocketConnector.refreshBroadcastReceiverFilter) gets every message.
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

		/// <summary>Keeps the last filter array that the client sent; other frames are left aside.</summary>
		private void readFilters(TcpClient a_client)
		{
			try
			{
				NetworkStream l_in = a_client.GetStream();
				BinaryReader l_reader = new BinaryReader(l_in);
				while (true)
				{
					byte[] l_data = l_reader.ReadBytes(l_reader.ReadInt32());
					object l_frame;
					try
					{
						l_frame = new BinaryFormatter().Deserialize(new MemoryStream(l_data));
					}
					catch (System.Runtime.Serialization.SerializationException)
					{
						continue;
					}
					if (l_frame is StreamingFilter[])
					{
						lock (m_clients)
						{
							m_filters[a_client] = (StreamingFilter[])l_frame;
						}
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
			if (!m_filters.TryGetValue(a_client, out l_filters))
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

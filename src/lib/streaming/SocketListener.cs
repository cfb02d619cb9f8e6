using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using lib.util;

namespace lib.streaming
{
	/// <summary>
	/// Listens on a port of this machine (127.0.0.1) for the local programs that connect to the
	/// client, and hands each accepted socket to SocketConnected.
	/// </summary>
	public class SocketListener
	{
		public event SocketListenerEventHandler SocketConnected;

		private readonly int m_port;
		private readonly string m_regionID;
		private readonly string m_protocol;
		private readonly string m_group;
		private TcpListener m_listener;

		public SocketListener(int a_port, string a_regionID, string a_protocol, string a_group)
		{
			m_port = a_port;
			m_regionID = a_regionID;
			m_protocol = a_protocol;
			m_group = a_group;
		}

		/// <summary>Starts accepting clients (again, after stopListening).</summary>
		public void startListening()
		{
			lock (this)
			{
				if (m_listener != null)
				{
					return;
				}
				m_listener = new TcpListener(IPAddress.Loopback, m_port);
				m_listener.Start();
				TcpListener l_listener = m_listener;
				Thread l_thread = new Thread(delegate () { acceptClients(l_listener); });
				l_thread.IsBackground = true;
				l_thread.Start();
			}
		}

		/// <summary>Accepts no more clients; the sockets accepted stay open.</summary>
		public void stopListening()
		{
			lock (this)
			{
				if (m_listener != null)
				{
					m_listener.Stop();
					m_listener = null;
				}
			}
		}

		private void acceptClients(TcpListener a_listener)
		{
			try
			{
				while (true)
				{
					Socket l_socket = a_listener.AcceptSocket();
					if (SocketConnected != null)
					{
						SocketConnected(this, new SocketListenerEventArgs(l_socket, m_regionID, m_protocol, m_group));
					}
				}
			}
			catch (SocketException ex)
			{
				Library.debugOut(this, "listening stopped", ex.Message);
			}
			catch (ObjectDisposedException)
			{
			}
		}
	}
}

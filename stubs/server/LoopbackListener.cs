// Stand-in part: the accept loop of the stand-in servers (price quotes, Pelvodex feed, broadcast centre, mail):
// a TCP listener on 127.0.0.1 whose background thread takes each client that connects and serves it on a
// background thread of its own.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace obmeno.server
{
	public class LoopbackListener
	{
		private TcpListener m_listener;
		private Action<TcpClient> m_accepted;
		private Action<TcpClient> m_serve;

		/// <summary>Listens on a_port; a_serve is called with each client, on the client's own thread.</summary>
		public LoopbackListener(int a_port, string a_name, Action<TcpClient> a_serve)
			: this(a_port, a_name, null, a_serve)
		{
		}

		/// <summary>Listens on a_port; a_accepted (if any) is called with each client as it is taken, before a_serve is started.</summary>
		public LoopbackListener(int a_port, string a_name, Action<TcpClient> a_accepted, Action<TcpClient> a_serve)
		{
			m_accepted = a_accepted;
			m_serve = a_serve;
			m_listener = new TcpListener(IPAddress.Loopback, a_port);
			m_listener.Start();
			Thread l_thread = new Thread(acceptClients);
			l_thread.IsBackground = true;
			l_thread.Name = a_name + " " + a_port;
			l_thread.Start();
		}

		private void acceptClients()
		{
			while (true)
			{
				TcpClient l_tcp = m_listener.AcceptTcpClient();
				if (m_accepted != null)
				{
					m_accepted(l_tcp);
				}
				Thread l_thread = new Thread(delegate () { m_serve(l_tcp); });
				l_thread.IsBackground = true;
				l_thread.Start();
			}
		}
	}
}

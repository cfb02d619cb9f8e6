using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using lib.util;

namespace obmeno.control
{
	/// <summary>
	/// Listens on a local port for the auto-fill lines that an external price terminal sends.
	/// </summary>
	public class AFEAutoFillListener : Component
	{
		private TcpListener m_listener;

		public AFEAutoFillListener(IContainer a_container)
		{
			a_container.Add(this);
		}

		public void startListening(int a_port)
		{
			m_listener = new TcpListener(IPAddress.Loopback, a_port);
			m_listener.Start();
			Thread l_thread = new Thread(acceptClients);
			l_thread.IsBackground = true;
			l_thread.Start();
		}

		private void acceptClients()
		{
			try
			{
				while (true)
				{
					using (TcpClient l_client = m_listener.AcceptTcpClient())
					using (StreamReader l_reader = new StreamReader(l_client.GetStream()))
					{
						string l_line;
						while ((l_line = l_reader.ReadLine()) != null)
						{
							Library.debugOut(this, "auto fill received", l_line);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Library.debugOut(this, "auto fill listener stopped", ex.Message);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_listener != null)
			{
				m_listener.Stop();
				m_listener = null;
			}
			base.Dispose(disposing);
		}
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace lib.streaming
{
	/// <summary>
	/// Reads the data messages of the feed gateway from its downlink at remoteEP: each message a four-byte subject, a four-byte
	/// body length and the body; MessageReceived is raised for each, SocketDisconnected when the link closes.
	/// </summary>
	public class DataMessageSocketReader : Component
	{
		public const int SUBJECT__DATA = 1;

		public event DataMessageSocketReaderEventHandler MessageReceived;
		public event DataMessageSocketReaderEventHandler SocketDisconnected;

		/// <summary>The downlink the reader reads.</summary>
		public EndPoint remoteEP;
		/// <summary>Whether the reader writes what it reads to the debug output.</summary>
		public bool debugLog;

		private Socket m_socket;

		/// <summary>Connects to remoteEP and reads it on a thread of its own until it closes.</summary>
		public void connect()
		{
			m_socket = new Socket(remoteEP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			m_socket.Connect(remoteEP);
			Socket l_socket = m_socket;
			Thread l_thread = new Thread(delegate ()
			{
				List<byte> l_pending = new List<byte>();
				byte[] l_buffer = new byte[8192];
				try
				{
					int l_count;
					while ((l_count = l_socket.Receive(l_buffer)) > 0)
					{
						for (int i = 0; i < l_count; i++)
						{
							l_pending.Add(l_buffer[i]);
						}
						while (l_pending.Count >= 8 && l_pending.Count >= 8 + BitConverter.ToInt32(l_pending.GetRange(4, 4).ToArray(), 0))
						{
							int l_subject = BitConverter.ToInt32(l_pending.GetRange(0, 4).ToArray(), 0);
							int l_length = BitConverter.ToInt32(l_pending.GetRange(4, 4).ToArray(), 0);
							byte[] l_content = l_pending.GetRange(8, l_length).ToArray();
							l_pending.RemoveRange(0, 8 + l_length);
							if (debugLog)
							{
								lib.util.Library.debugOut(typeof(DataMessageSocketReader), "subject " + l_subject + ", " + l_length + " bytes");
							}
							raiseMessageReceived(l_subject, l_content);
						}
					}
				}
				catch (SocketException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
				if (SocketDisconnected != null)
				{
					SocketDisconnected(this, new DataMessageSocketReaderEventArgs(0, null));
				}
			});
			l_thread.IsBackground = true;
			l_thread.Start();
		}

		protected void raiseMessageReceived(int a_subject, byte[] a_content)
		{
			if (MessageReceived != null)
			{
				MessageReceived(this, new DataMessageSocketReaderEventArgs(a_subject, a_content));
			}
		}

		/// <summary>Stops reading: closes the link.</summary>
		public void close()
		{
			if (m_socket != null)
			{
				m_socket.Close();
				m_socket = null;
			}
		}
	}
}

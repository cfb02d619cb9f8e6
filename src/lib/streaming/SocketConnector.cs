using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using lib.util;

namespace lib.streaming
{
	/// <summary>
	/// The client's streaming socket to the server. Each frame is a 4-byte length and a serialized
	/// StreamingMessage; every message goes to the broadcast receivers attached to this connector, on the UI
	/// thread of the parent control. A lost connection is tried again up to autoReconnectCount times.
	/// With a socketReader the connector speaks the other side's raw protocol instead: what it reads goes
	/// to the reader as it comes, and what it sends goes out unframed.
	/// </summary>
	public class SocketConnector : Component
	{
		public string hostName = "127.0.0.1";
		public int portNo;
		public int autoReconnectCount = 3;
		public Control parentControl;
		public RawMessageSocketReader socketReader;

		private TcpClient m_client;
		private Thread m_reader;
		private bool m_closing;
		private List<BroadcastReceiver> m_receivers = new List<BroadcastReceiver>();

		public SocketConnector()
		{
		}

		public SocketConnector(IContainer a_container)
		{
			a_container.Add(this);
		}

		public bool isConnected()
		{
			return m_client != null && m_client.Connected;
		}

		/// <summary>Connects when not connected; a failure is thrown to the caller (its SocketException).
		/// Tells whether the connector is connected afterwards.</summary>
		public virtual bool ensureConnected()
		{
			lock (this)
			{
				if (!isConnected() && portNo > 0)
				{
					connect();
				}
				return isConnected();
			}
		}

		/// <summary>The connecting of ensureConnected that reports a failure and leaves it for the next call, which the
		/// sending, the filters and connect(host, port) use so that a connector's own ensureConnected (its logon) does not
		/// run again for each message.</summary>
		private bool connectIfNeeded()
		{
			lock (this)
			{
				if (isConnected() || portNo <= 0)
				{
					return isConnected();
				}
				try
				{
					connect();
				}
				catch (SocketException ex)
				{
					Library.debugOut(this, "cannot connect to " + hostName + ":" + portNo, ex.Message);
				}
				return isConnected();
			}
		}

		private void connect()
		{
			m_closing = false;
			m_client = new TcpClient();
			// a frame goes out as it is written: else its data waits for the ack of its length (filters arrive late)
			m_client.NoDelay = true;
			m_client.Connect(hostName, portNo);
			TcpClient l_client = m_client;
			m_reader = new Thread(delegate () { readMessages(l_client); });
			m_reader.IsBackground = true;
			m_reader.Name = "SocketConnector " + hostName + ":" + portNo;
			m_reader.Start();
		}

		public void sendMessage(byte[] a_data)
		{
			connectIfNeeded();
			NetworkStream l_stream = m_client.GetStream();
			if (socketReader == null)
			{
				l_stream.Write(BitConverter.GetBytes(a_data.Length), 0, 4);
			}
			l_stream.Write(a_data, 0, a_data.Length);
		}

		/// <summary>Sends the filters of all receivers attached to this connector to the server, which then streams
		/// only the messages that one of them passes (a frame holding a serialized StreamingFilter array).</summary>
		public void refreshBroadcastReceiverFilter()
		{
			List<StreamingFilter> l_filters = new List<StreamingFilter>();
			lock (m_receivers)
			{
				foreach (BroadcastReceiver l_receiver in m_receivers)
				{
					if (l_receiver.filter != null)
					{
						l_filters.Add(l_receiver.filter);
					}
				}
			}
			if (!connectIfNeeded())
			{
				return;
			}
			MemoryStream l_stream = new MemoryStream();
			new BinaryFormatter().Serialize(l_stream, l_filters.ToArray());
			sendMessage(l_stream.ToArray());
		}

		public virtual void disconnect()
		{
			lock (this)
			{
				m_closing = true;
				if (m_client != null)
				{
					m_client.Close();
					m_client = null;
				}
			}
		}

		internal void addReceiver(BroadcastReceiver a_receiver)
		{
			lock (m_receivers)
			{
				m_receivers.Add(a_receiver);
			}
		}

		internal void removeReceiver(BroadcastReceiver a_receiver)
		{
			lock (m_receivers)
			{
				m_receivers.Remove(a_receiver);
			}
		}

		private void readMessages(TcpClient a_client)
		{
			if (socketReader != null)
			{
				readRawMessages(a_client);
				return;
			}
			BinaryFormatter l_formatter = new BinaryFormatter();
			try
			{
				Stream l_stream = a_client.GetStream();
				byte[] l_length = new byte[4];
				while (readFully(l_stream, l_length))
				{
					byte[] l_data = new byte[BitConverter.ToInt32(l_length, 0)];
					if (!readFully(l_stream, l_data))
					{
						break;
					}
					StreamingMessage l_message = (StreamingMessage)l_formatter.Deserialize(new MemoryStream(l_data));
					dispatch(delegate (BroadcastReceiver a_receiver) { a_receiver.receive(l_message); });
				}
			}
			catch (Exception ex)
			{
				Library.debugOut(this, "streaming socket closed", ex.Message);
			}
			if (!m_closing)
			{
				dispatch(delegate (BroadcastReceiver a_receiver) { a_receiver.raiseConnectionEvent("Disconnected"); });
				reconnect();
			}
		}

		private void readRawMessages(TcpClient a_client)
		{
			RawMessageSocketReader l_reader = socketReader;
			try
			{
				Stream l_stream = a_client.GetStream();
				byte[] l_buffer = new byte[8192];
				int l_count;
				while ((l_count = l_stream.Read(l_buffer, 0, l_buffer.Length)) > 0)
				{
					byte[] l_message = new byte[l_count];
					Array.Copy(l_buffer, l_message, l_count);
					onParentThread(delegate () { l_reader.raiseMessageReceived(l_message); });
				}
			}
			catch (Exception ex)
			{
				Library.debugOut(this, "raw socket closed", ex.Message);
			}
			if (!m_closing)
			{
				onParentThread(delegate () { l_reader.raiseSocketDisconnected(); });
			}
		}

		public void reconnect()
		{
			for (int l_try = 0; l_try < autoReconnectCount && !m_closing; l_try++)
			{
				dispatch(delegate (BroadcastReceiver a_receiver) { a_receiver.raiseConnectionEvent("Reconnecting"); });
				Thread.Sleep(1000);
				try
				{
					lock (this)
					{
						connect();
					}
					dispatch(delegate (BroadcastReceiver a_receiver) { a_receiver.raiseConnectionEvent("Reconnected"); });
					return;
				}
				catch (SocketException)
				{
				}
			}
		}

		private static bool readFully(Stream a_stream, byte[] a_buffer)
		{
			int l_read = 0;
			while (l_read < a_buffer.Length)
			{
				int l_count = a_stream.Read(a_buffer, l_read, a_buffer.Length - l_read);
				if (l_count <= 0)
				{
					return false;
				}
				l_read += l_count;
			}
			return true;
		}

		private void dispatch(Action<BroadcastReceiver> a_action)
		{
			BroadcastReceiver[] l_receivers;
			lock (m_receivers)
			{
				l_receivers = m_receivers.ToArray();
			}
			onParentThread(delegate ()
			{
				foreach (BroadcastReceiver l_receiver in l_receivers)
				{
					a_action(l_receiver);
				}
			});
		}

		private void onParentThread(MethodInvoker a_run)
		{
			MethodInvoker l_run = a_run;
			if (parentControl != null && parentControl.IsHandleCreated && !parentControl.IsDisposed)
			{
				parentControl.BeginInvoke(l_run);
			}
			else
			{
				l_run();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				disconnect();
			}
			base.Dispose(disposing);
		}

		#region Feed connectors (the Pelvodex market data connectors)
		/// <summary>The log of the feed connectors.</summary>
		protected static SocketLogger logger = new SocketLogger();
		/// <summary>How many threads take the received messages; 0 hands them over on the reading thread.</summary>
		public int asyncRcvThrNum = 0;
		public SocketThreadPool threadPool = new SocketThreadPool();
		/// <summary>Set once the user has been told of a lost connection, so that it is told once.</summary>
		public bool hasDisconMsgBoxShown = false;

		public string targetHost
		{
			get { return hostName; }
		}

		public int targetPort
		{
			get { return portNo; }
		}

		/// <summary>Connects to a_host:a_port; a failure is reported and leaves the connector unconnected.</summary>
		public void connect(string a_host, int a_port)
		{
			hostName = a_host;
			portNo = a_port;
			connectIfNeeded();
		}

		/// <summary>Sends a message of the header protocol (read by a HeaderMessageSocketReader).</summary>
		public void sendMessage(HeaderMessage a_message)
		{
			sendMessage(a_message.toBytes());
		}

		/// <summary>Sends a request (a command and its values) as JSON text.</summary>
		public void sendMessage(Dictionary<string, object> a_request)
		{
			sendMessage(System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(a_request)));
		}

		/// <summary>A request's reply did not come in time.</summary>
		public class WaitReplyTimeoutException : Exception
		{
			public WaitReplyTimeoutException(string a_message)
				: base(a_message)
			{
			}
		}
		#endregion
	}
}

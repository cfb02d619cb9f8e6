using System;
using System.ComponentModel;
using lib.util;

namespace lib.streaming
{
	/// <summary>
	/// Receives the streaming messages of a socket connector that pass its filter and raises MessageReceived
	/// for them on the UI thread of the connector's parent control.
	/// </summary>
	public class BroadcastReceiver : Component
	{
		public bool autoRefreshFilterWhenRemove = true;

		private SocketConnector m_socketReceiver;
		private StreamingFilter m_filter;

		public event BroadcastReceiverEventHandler MessageReceived;
		public event BroadcastReceiverEventHandler Disconnected;
		public event BroadcastReceiverEventHandler Reconnected;
		public event BroadcastReceiverEventHandler Reconnecting;

		public BroadcastReceiver()
		{
		}

		public BroadcastReceiver(IContainer a_container)
		{
			a_container.Add(this);
		}

		public SocketConnector socketReceiver
		{
			get { return m_socketReceiver; }
			set
			{
				if (m_socketReceiver != null)
				{
					m_socketReceiver.removeReceiver(this);
				}
				m_socketReceiver = value;
				if (m_socketReceiver != null)
				{
					m_socketReceiver.addReceiver(this);
				}
			}
		}

		public StreamingFilter filter
		{
			get { return m_filter; }
			set { m_filter = value; }
		}

		public void setFilter(StreamingFilter a_filter)
		{
			setFilter(a_filter, true);
		}

		/// <summary>Sets the filter; a_refresh has the connector send the receivers' filters to the server now.</summary>
		public void setFilter(StreamingFilter a_filter, bool a_refresh)
		{
			m_filter = a_filter;
			if (a_refresh && m_socketReceiver != null)
			{
				m_socketReceiver.refreshBroadcastReceiverFilter();
			}
		}

		/// <summary>Hands on the message when it passes the filter (a receiver without a filter takes none).</summary>
		internal void receive(StreamingMessage a_message)
		{
			StreamingFilter l_filter = m_filter;
			if (l_filter == null || MessageReceived == null)
			{
				return;
			}
			try
			{
				if (l_filter.filter(a_message))
				{
					MessageReceived(this, new BroadcastReceiverEventArgs(a_message));
				}
			}
			catch (Exception ex)
			{
				Library.debugOut(this, ex);
			}
		}

		internal void raiseConnectionEvent(string a_event)
		{
			BroadcastReceiverEventHandler l_handler = a_event == "Disconnected" ? Disconnected : a_event == "Reconnected" ? Reconnected : Reconnecting;
			if (l_handler != null)
			{
				BroadcastReceiverEventArgs l_args = new BroadcastReceiverEventArgs(null);
				l_args.feedDescription = Convert.ToString(m_socketReceiver);
				l_args.message = a_event;
				l_handler(this, l_args);
			}
		}

		#region shared receiver
		private static BroadcastReceiver s_instance;
		private System.Collections.Generic.Dictionary<BroadcastReceiverHandler, BroadcastReceiverEventHandler> m_handlers = new System.Collections.Generic.Dictionary<BroadcastReceiverHandler, BroadcastReceiverEventHandler>();

		/// <summary>The receiver that views share on the main form's connector (connect attaches it).</summary>
		public static BroadcastReceiver Instance
		{
			get
			{
				if (s_instance == null)
				{
					s_instance = new BroadcastReceiver();
				}
				return s_instance;
			}
		}

		public void registerHandler(BroadcastReceiverHandler a_handler)
		{
			BroadcastReceiverEventHandler l_handler = delegate(object sender, BroadcastReceiverEventArgs e) { a_handler(e); };
			m_handlers[a_handler] = l_handler;
			MessageReceived += l_handler;
		}

		public void unregisterHandler(BroadcastReceiverHandler a_handler)
		{
			BroadcastReceiverEventHandler l_handler;
			if (m_handlers.TryGetValue(a_handler, out l_handler))
			{
				MessageReceived -= l_handler;
				m_handlers.Remove(a_handler);
			}
		}

		/// <summary>Attaches the receiver to the main form's connector and has it connected.</summary>
		public void connect()
		{
			if (m_socketReceiver == null && !Library.isEmpty(broadcastServerName))
			{
				open(broadcastServerName, broadcastPort);
				return;
			}
			if (m_socketReceiver == null && lib.ui.appform.UIMainForm.activeMainForm != null)
			{
				socketReceiver = lib.ui.appform.UIMainForm.activeMainForm.socketConnector;
			}
			if (m_socketReceiver != null)
			{
				m_socketReceiver.ensureConnected();
			}
		}
		#endregion

		#region filtered connection
		/// <summary>Connects with a filter chosen by check boxes; a_refresh sends it to the server at once.</summary>
		public void connectToBroadcastServerWithCheckboxFilters(StreamingFilter a_filter, bool a_refresh)
		{
			setFilter(a_filter, a_refresh);
			connect();
		}

		/// <summary>Connects with a filter given by a command; a_refresh sends it to the server at once.</summary>
		public void connectToBroadcastServerWithCommandFilters(StreamingFilter a_filter, bool a_refresh)
		{
			setFilter(a_filter, a_refresh);
			connect();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				close();
			}
			base.Dispose(disposing);
		}

		#region own connection
		public BroadcastReceiver(BroadcastReceiverCallback a_callback)
		{
		}

		/// <summary>Raised when the receiver's connection closes (as Disconnected).</summary>
		public event BroadcastReceiverEventHandler Closed
		{
			add { Disconnected += value; }
			remove { Disconnected -= value; }
		}

		/// <summary>Connects the receiver to a broadcast server of its own; tells whether it is connected.</summary>
		public bool open(string a_host, int a_port)
		{
			SocketConnector l_connector = new SocketConnector();
			l_connector.hostName = a_host;
			l_connector.portNo = a_port;
			// its messages come on the UI thread of the main form, as those of the main form's connector
			l_connector.parentControl = lib.ui.appform.UIMainForm.activeMainForm;
			socketReceiver = l_connector;
			m_ownConnection = true;
			return l_connector.ensureConnected();
		}
		#endregion

		#region server of its own
		/// <summary>Where connect opens the receiver's own connection; not set, it shares the main form's.</summary>
		public string broadcastServerName;
		public int broadcastPort;

		/// <summary>The receiver's own id, sent with the filters it makes (StreamingFilter.createInstance).</summary>
		public readonly string sessionId = Guid.NewGuid().ToString("N");

		/// <summary>Which side a filter is made for.</summary>
		public enum ClientSide
		{
			CLIENT,
			SERVER
		}

		/// <summary>Sends the receivers' filters to the server again.</summary>
		public void refreshFilter()
		{
			if (m_socketReceiver != null)
			{
				m_socketReceiver.refreshBroadcastReceiverFilter();
			}
		}

		private bool m_ownConnection;

		/// <summary>Leaves the connector; a connection of its own (open) is closed.</summary>
		public void close()
		{
			SocketConnector l_connector = m_socketReceiver;
			socketReceiver = null;
			if (l_connector != null && m_ownConnection)
			{
				l_connector.disconnect();
			}
			m_ownConnection = false;
		}
		#endregion
	}
}

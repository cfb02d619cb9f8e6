using System;
using System.Threading;

namespace obmeno.broadcast
{
	/// <summary>
	/// A receiver for the replies and broadcasts of one request or one view: it holds a streaming receiver on
	/// the main form's connector, a request id of its own that a reply is routed back by, and the owner
	/// and method name the reply is handed to.
	/// </summary>
	public class BroadcastReceiver
	{
		#region Nested

		public class BroadcastMethodDispatcher
		{
			/// <summary>The header key of a reply's method status.</summary>
			public const string COMPONENT_BROADCAST_METHOD_STATUS = "method_status";
		}

		#endregion

		private static int m_next_id;

		private lib.streaming.BroadcastReceiver m_receiver = new lib.streaming.BroadcastReceiver();

		public BroadcastReceiver(object a_owner, string a_method)
			: this(null, null, a_owner, a_method)
		{
		}

		public BroadcastReceiver(string a_description, string a_module_id, object a_owner, string a_method)
		{
			this.id = a_module_id + "#" + Interlocked.Increment(ref m_next_id);
			this.description = a_description;
			this.owner = a_owner;
			this.method = a_method;
			m_receiver.MessageReceived += new lib.streaming.BroadcastReceiverEventHandler(this.dispatch);
		}

		/// <summary>
		/// Listens on the main form's connector for the messages a_filter lets through (none once
		/// a_filter is null); each goes to the owner's method.
		/// </summary>
		public void listen(lib.streaming.StreamingFilter a_filter)
		{
			if (a_filter == null)
			{
				m_receiver.socketReceiver = null;
				return;
			}
			if (m_receiver.socketReceiver == null && lib.ui.appform.UIMainForm.activeMainForm != null)
			{
				m_receiver.socketReceiver = lib.ui.appform.UIMainForm.activeMainForm.socketConnector;
				m_receiver.socketReceiver.ensureConnected();
			}
			m_receiver.setFilter(a_filter);
		}

		/// <summary>Hands a message to the owner's method (sender, event args) by its name.</summary>
		private void dispatch(object a_sender, lib.streaming.BroadcastReceiverEventArgs a_e)
		{
			if (this.owner == null || this.method == null)
			{
				return;
			}
			System.Reflection.MethodInfo l_method = this.owner.GetType().GetMethod(this.method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(object), typeof(lib.streaming.BroadcastReceiverEventArgs) }, null);
			if (l_method != null)
			{
				l_method.Invoke(this.owner, new object[] { a_sender, a_e });
			}
		}

		#region Properties

		public string id { get; private set; }

		public string description { get; private set; }

		public object owner { get; private set; }

		public string method { get; private set; }

		public lib.streaming.BroadcastReceiver Receiver
		{
			get { return m_receiver; }
		}

		#endregion
	}
}

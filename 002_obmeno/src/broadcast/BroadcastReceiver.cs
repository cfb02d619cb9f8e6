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

using System;

namespace lib.streaming
{
	/// <summary>
	/// The message that a broadcast receiver hands on (null for connection events).
	/// </summary>
	public class BroadcastReceiverEventArgs : EventArgs
	{
		public object data;
		/// <summary>For connection events: the connector the receiver listens on, and the event.</summary>
		public string feedDescription;
		public string message;

		public BroadcastReceiverEventArgs(object a_data)
		{
			data = a_data;
		}

		/// <summary>The message as a BroadcastMessage (action and data), or null for other messages.</summary>
		public BroadcastMessage broadcastMessage
		{
			get { return data as BroadcastMessage; }
		}

		/// <summary>For connection events: the event (Disconnected, Reconnecting, Reconnected).</summary>
		public string ErrorCode
		{
			get { return message; }
		}
	}
}

using System;

namespace lib.streaming
{
	/// <summary>
	/// The message that a broadcast receiver hands on (null for connection events).
	/// </summary>
	public class BroadcastReceiverEventArgs : EventArgs
	{
		public object data;

		public BroadcastReceiverEventArgs(object a_data)
		{
			data = a_data;
		}
	}
}

using System;

namespace lib.streaming
{
	/// <summary>
	/// What a broadcast receiver that opens its own connection (BroadcastReceiver.open) hands its messages to:
	/// the receiver's MessageReceived, Closed, Reconnected and Reconnecting events.
	/// </summary>
	public class BroadcastReceiverCallback
	{
	}
}

using System;

namespace lib.streaming.p2p
{
	/// <summary>
	/// A broadcast receiver that a view connects to a broadcast server of its own (broadcastServerName,
	/// broadcastPort). The messages come as the server's connector delivers them: no cipher of the link
	/// is shown anywhere in the code.
	/// </summary>
	public class EncryptedBroadcastReceiver : BroadcastReceiver
	{
		public EncryptedBroadcastReceiver()
		{
		}

		public static EncryptedBroadcastReceiver createInstance()
		{
			return new EncryptedBroadcastReceiver();
		}
	}
}

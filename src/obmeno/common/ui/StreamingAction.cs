using System;

namespace obmeno.common.ui
{
	/// <summary>
	/// The actions a broadcast message of the trade views carries (BroadcastMessage.action),
	/// upper case as the views compare them.
	/// </summary>
	public class StreamingAction
	{
		public const string ACTION_TRADED_ADD = "TRADED_ADD";
		public const string ACTION_TRADED_UPDATE = "TRADED_UPDATE";
		public const string ACTION_TRADED_DELETE = "TRADED_DELETE";
	}
}

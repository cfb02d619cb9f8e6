namespace lib.ui.common
{
	/// <summary>
	/// Codes of the application's connection events as the broadcast receiver gives them
	/// (BroadcastReceiverEventArgs.ErrorCode).
	/// </summary>
	public class AppInfoFunc
	{
		/// <summary>The receiver is trying to connect again.</summary>
		public const string BROADCAST_RECONNECT = "Reconnecting";
	}
}

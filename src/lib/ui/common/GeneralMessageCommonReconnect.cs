namespace lib.ui.common
{
	/// <summary>
	/// The message shown while the broadcast connection is being made again.
	/// </summary>
	public class GeneralMessageCommonReconnect
	{
		public const string TEXT = "Reconnecting to broadcast. Click here to reconnect now.";
	}
}

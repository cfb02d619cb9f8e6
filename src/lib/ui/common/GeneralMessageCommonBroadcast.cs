namespace lib.ui.common
{
	/// <summary>
	/// The message shown when the broadcast connection is lost.
	/// </summary>
	public class GeneralMessageCommonBroadcast
	{
		public const string TEXT = "Broadcast disconnected. Click here to reconnect.";
	}
}

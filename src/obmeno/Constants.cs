namespace obmeno
{
	/// <summary>
	/// Switches and names shared by the order book screens.
	/// </summary>
	public class Constants
	{
		/// <summary>The book screens follow the broadcast connection (disconnect / reconnect messages).</summary>
		public const bool ALLOW_CONNECT_BROADCAST = true;

		/// <summary>The parts of an order API request and reply.</summary>
		public const string COMPONENT_HEADER = "header";
		public const string COMPONENT_RET_BODY = "body";
		public const string COMPONENT_RET_REASON = "reason";
	}
}

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The market data, disconnection and reconnection events of a MarketDataReceiver.</summary>
	public delegate void MarketDataReceiverEventHandler(object a_sender, MarketDataReceiverEventArgs a_e);
}

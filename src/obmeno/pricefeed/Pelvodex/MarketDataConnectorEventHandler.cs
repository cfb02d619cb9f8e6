namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// The events of a MarketDataConnector; they run as the thread pool's work items (WaitCallback),
	/// so the one argument is the event's state (the reader's or the connector's event arguments).
	/// </summary>
	public delegate void MarketDataConnectorEventHandler(object a_state);
}

namespace obmeno.pricefeed
{
	public delegate void PriceQuoteReceiverEventHandler(object sender, PriceQuoteReceiverEventArgs e);
}

namespace obmeno.ui
{
	// The designer half of ViewTradeTurnover: the handler type of its events, declared nowhere in the source.
	public partial class ViewTradeTurnover
	{
		public delegate void TradeEventHandler(object sender, TradeEventArgs e);
	}
}

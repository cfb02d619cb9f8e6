namespace obmeno.ui
{
	partial class ViewTradeBook2
	{
		protected System.ComponentModel.IContainer components;
		protected ViewTrades2 viewTrade;
	}
}

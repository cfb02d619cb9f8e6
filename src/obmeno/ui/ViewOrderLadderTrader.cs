using obmeno.ui.sp;

namespace obmeno.ui
{
	/// <summary>
	/// Ladder trading of one product, opened from the chart launcher: the ladder trade view, set to
	/// the exchange and product given.
	/// </summary>
	public class ViewOrderLadderTrader : ViewSPOrderInputLadderTrade
	{
		public ViewOrderLadderTrader(string a_exchange, string a_product_code)
			: base()
		{
			setValue(a_exchange, a_product_code, null, 0m);
		}
	}
}

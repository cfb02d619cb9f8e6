namespace obmeno.ui.chart.DataProvider
{
	/// <summary>
	/// The intraday trading sessions of an exchange, as RandomDataManager takes them.
	/// </summary>
	public class ExchangeIntraday
	{
	}
}

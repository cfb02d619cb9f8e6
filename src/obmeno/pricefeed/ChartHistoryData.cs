using System;

namespace obmeno.pricefeed
{
	/// <summary>
	/// One minute of a product's price history for the charts: the minute's open, high, low and
	/// close prices and its traded volume.
	/// </summary>
	public class ChartHistoryData
	{
		public DateTime time;
		public decimal open;
		public decimal high;
		public decimal low;
		public decimal close;
		public decimal vol;
	}
}

using System;

namespace obmeno.ui.chart.DataProvider
{
	/// <summary>
	/// The quotes a formula runs on. The arrays hold Count bars; a formula computes the bars from
	/// StartOffset up to (not including) EndOffset, and may look back at the bars before StartOffset.
	/// </summary>
	public interface IDataProvider
	{
		int Count { get; }
		int StartOffset { get; }
		int EndOffset { get; }
		DateTime StartDateTime { get; }
		DateTime EndDateTime { get; }
		double[] OPEN { get; }
		double[] HIGH { get; }
		double[] LOW { get; }
		double[] CLOSE { get; }
		/// <summary>
		/// The data manager the quotes came from, so a formula can run another formula on them.
		/// </summary>
		DataManagerBase QS { get; }
		string[] BarType { get; }
		/// <summary>
		/// Price adjustment (weight) the quotes were taken with.
		/// </summary>
		string Weight { get; }
	}
}

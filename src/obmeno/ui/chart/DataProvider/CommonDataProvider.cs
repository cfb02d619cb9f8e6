using System;

namespace obmeno.ui.chart.DataProvider
{
	/// <summary>
	/// Quotes held in arrays, one element a bar in date order. SetRange picks the bars a formula
	/// computes; the whole series stays visible for look-back.
	/// </summary>
	public class CommonDataProvider : IDataProvider
	{
		#region Fields
		private DataManagerBase qs;
		private DateTime[] date;
		private double[] open;
		private double[] high;
		private double[] low;
		private double[] close;
		private int startOffset;
		private int endOffset;
		private DateTime startDateTime;
		private DateTime endDateTime;
		public string[] BarType { get; set; }
		public string Weight { get; set; }
		#endregion

		/// <summary>
		/// The range starts as the whole series.
		/// </summary>
		public CommonDataProvider(DataManagerBase QS, DateTime[] DATE, double[] OPEN, double[] HIGH, double[] LOW, double[] CLOSE)
		{
			this.qs = QS;
			this.date = DATE;
			this.open = OPEN;
			this.high = HIGH;
			this.low = LOW;
			this.close = CLOSE;
			this.startOffset = 0;
			this.endOffset = DATE.Length;
			if (DATE.Length > 0)
			{
				this.startDateTime = DATE[0];
				this.endDateTime = DATE[DATE.Length - 1];
			}
		}

		/// <summary>
		/// Limits the computed bars to those dated from Start to End, both included.
		/// </summary>
		public void SetRange(DateTime Start, DateTime End)
		{
			startDateTime = Start;
			endDateTime = End;
			startOffset = 0;
			while (startOffset < date.Length && date[startOffset] < Start)
			{
				startOffset++;
			}
			endOffset = startOffset;
			while (endOffset < date.Length && date[endOffset] <= End)
			{
				endOffset++;
			}
		}

		#region IDataProvider
		public int Count
		{
			get { return date.Length; }
		}

		public int StartOffset
		{
			get { return startOffset; }
		}

		public int EndOffset
		{
			get { return endOffset; }
		}

		public DateTime StartDateTime
		{
			get { return startDateTime; }
		}

		public DateTime EndDateTime
		{
			get { return endDateTime; }
		}

		public DateTime[] DATE
		{
			get { return date; }
		}

		public double[] OPEN
		{
			get { return open; }
		}

		public double[] HIGH
		{
			get { return high; }
		}

		public double[] LOW
		{
			get { return low; }
		}

		public double[] CLOSE
		{
			get { return close; }
		}

		public DataManagerBase QS
		{
			get { return qs; }
		}
		#endregion
	}
}

namespace obmeno.ui.chart.DataProvider.StockDat
{
	/// <summary>
	/// Helper math for the formulas.
	/// </summary>
	public static class EX
	{
		/// <summary>
		/// The largest of the values, e.g. the true range MAX(H-L, |H-C1|, |L-C1|).
		/// </summary>
		public static double MAX(params double[] Values)
		{
			double l_max = Values[0];
			for (int i = 1; i < Values.Length; i++)
			{
				if (Values[i] > l_max)
				{
					l_max = Values[i];
				}
			}
			return l_max;
		}

		/// <summary>
		/// The largest element from index Start to index End, both included.
		/// </summary>
		public static double Max(this double[] Data, int Start, int End)
		{
			double l_max = Data[Start];
			for (int i = Start + 1; i <= End; i++)
			{
				if (Data[i] > l_max)
				{
					l_max = Data[i];
				}
			}
			return l_max;
		}

		/// <summary>
		/// The smallest element from index Start to index End, both included.
		/// </summary>
		public static double Min(this double[] Data, int Start, int End)
		{
			double l_min = Data[Start];
			for (int i = Start + 1; i <= End; i++)
			{
				if (Data[i] < l_min)
				{
					l_min = Data[i];
				}
			}
			return l_min;
		}
	}
}

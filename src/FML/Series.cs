using System;
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;

namespace FML
{
	/// <summary>
	/// The series functions that the indicator formulas are written in (REF, SUM, MA, EMA, SMA, HHV,
	/// LLV, STD, AVEDEV), over arrays of one value a bar of the data provider. A bar without
	/// enough history for its window is NaN, which the chart leaves undrawn.
	/// </summary>
	internal static class Series
	{
		/// <summary>
		/// A series of a_count bars whose bar i is a_value(i).
		/// </summary>
		public static double[] calc(int a_count, Func<int, double> a_value)
		{
			double[] l_result = new double[a_count];
			for (int i = 0; i < a_count; i++)
			{
				l_result[i] = a_value(i);
			}
			return l_result;
		}

		/// <summary>
		/// The value a_n bars before.
		/// </summary>
		public static double[] REF(double[] a_x, double a_n)
		{
			int l_n = (int)a_n;
			return calc(a_x.Length, i => i >= l_n ? a_x[i - l_n] : double.NaN);
		}

		/// <summary>
		/// Sum of the last a_n values; with a_n 0, the sum of all values so far.
		/// </summary>
		public static double[] SUM(double[] a_x, double a_n)
		{
			if ((int)a_n > 0)
			{
				return calc(a_x.Length, i => window(a_x, i, (int)a_n, 0.0, (a_sum, a_value) => a_sum + a_value));
			}
			double[] l_result = new double[a_x.Length];
			double l_sum = 0;
			for (int i = 0; i < a_x.Length; i++)
			{
				l_sum += double.IsNaN(a_x[i]) ? 0 : a_x[i];
				l_result[i] = l_sum;
			}
			return l_result;
		}

		/// <summary>
		/// Simple moving average over a_n bars.
		/// </summary>
		public static double[] MA(double[] a_x, double a_n)
		{
			double[] l_sum = SUM(a_x, a_n);
			return calc(a_x.Length, i => l_sum[i] / (int)a_n);
		}

		/// <summary>
		/// Exponential moving average, weight 2 / (a_n + 1), started at the first value.
		/// </summary>
		public static double[] EMA(double[] a_x, double a_n)
		{
			return SMA(a_x, a_n + 1, 2);
		}

		/// <summary>
		/// Moving average of weight a_m / a_n: Y = (a_m X + (a_n - a_m) Y') / a_n, started at the
		/// first value.
		/// </summary>
		public static double[] SMA(double[] a_x, double a_n, double a_m)
		{
			double[] l_result = new double[a_x.Length];
			double l_last = double.NaN;
			for (int i = 0; i < a_x.Length; i++)
			{
				l_last = double.IsNaN(l_last) ? a_x[i] : (a_m * a_x[i] + (a_n - a_m) * l_last) / a_n;
				l_result[i] = l_last;
			}
			return l_result;
		}

		/// <summary>
		/// Highest value of the last a_n bars.
		/// </summary>
		public static double[] HHV(double[] a_x, double a_n)
		{
			return calc(a_x.Length, i => window(a_x, i, (int)a_n, double.MinValue, Math.Max));
		}

		/// <summary>
		/// Lowest value of the last a_n bars.
		/// </summary>
		public static double[] LLV(double[] a_x, double a_n)
		{
			return calc(a_x.Length, i => window(a_x, i, (int)a_n, double.MaxValue, Math.Min));
		}

		/// <summary>
		/// Sample standard deviation of the last a_n bars.
		/// </summary>
		public static double[] STD(double[] a_x, double a_n)
		{
			double[] l_mean = MA(a_x, a_n);
			return calc(a_x.Length, i => Math.Sqrt(window(a_x, i, (int)a_n, 0.0, (a_sum, a_value) => a_sum + (a_value - l_mean[i]) * (a_value - l_mean[i])) / ((int)a_n - 1)));
		}

		/// <summary>
		/// Mean absolute deviation of the last a_n bars from their mean.
		/// </summary>
		public static double[] AVEDEV(double[] a_x, double a_n)
		{
			double[] l_mean = MA(a_x, a_n);
			return calc(a_x.Length, i => window(a_x, i, (int)a_n, 0.0, (a_sum, a_value) => a_sum + Math.Abs(a_value - l_mean[i])) / (int)a_n);
		}

		/// <summary>
		/// Wilder's RSI over a_n bars: the averages of the rises and of the falls start as the
		/// means of the first a_n changes, then keep (a_n - 1) / a_n of themselves each bar.
		/// </summary>
		public static double[] RSI(double[] a_close, double a_n)
		{
			int l_n = (int)a_n;
			double[] l_result = calc(a_close.Length, i => double.NaN);
			double l_up = 0;
			double l_down = 0;
			for (int i = 1; i < a_close.Length; i++)
			{
				double l_rise = Math.Max(a_close[i] - a_close[i - 1], 0);
				double l_fall = Math.Max(a_close[i - 1] - a_close[i], 0);
				l_up = (i <= l_n) ? l_up + l_rise / l_n : (l_up * (l_n - 1) + l_rise) / l_n;
				l_down = (i <= l_n) ? l_down + l_fall / l_n : (l_down * (l_n - 1) + l_fall) / l_n;
				if (i >= l_n)
				{
					l_result[i] = l_up / (l_up + l_down) * 100;
				}
			}
			return l_result;
		}

		/// <summary>
		/// True range: the greatest of the bar's range and its distances from the previous close.
		/// </summary>
		public static double[] TR(IDataProvider a_dp)
		{
			double[] H = a_dp.HIGH, L = a_dp.LOW, C = a_dp.CLOSE;
			return calc(a_dp.Count, i => i > 0 ? Math.Max(Math.Max(H[i] - L[i], Math.Abs(H[i] - C[i - 1])), Math.Abs(L[i] - C[i - 1])) : double.NaN);
		}

		/// <summary>
		/// Wilder's directional indicators over a_n bars: +DI and -DI, the summed up and down moves
		/// in percent of the summed true range.
		/// </summary>
		public static double[][] DI(IDataProvider a_dp, double a_n)
		{
			double[] H = a_dp.HIGH, L = a_dp.LOW;
			double[] l_up = calc(a_dp.Count, i => i > 0 ? H[i] - H[i - 1] : double.NaN);
			double[] l_down = calc(a_dp.Count, i => i > 0 ? L[i - 1] - L[i] : double.NaN);
			double[] l_tr = SUM(TR(a_dp), a_n);
			double[] l_plus = SUM(calc(a_dp.Count, i => l_up[i] > 0 && l_up[i] > l_down[i] ? l_up[i] : (i > 0 ? 0 : double.NaN)), a_n);
			double[] l_minus = SUM(calc(a_dp.Count, i => l_down[i] > 0 && l_down[i] > l_up[i] ? l_down[i] : (i > 0 ? 0 : double.NaN)), a_n);
			return new double[][] { calc(a_dp.Count, i => l_plus[i] * 100 / l_tr[i]), calc(a_dp.Count, i => l_minus[i] * 100 / l_tr[i]) };
		}

		/// <summary>
		/// Raw stochastic value over a_n bars: where the close stands in the range of the highs and
		/// lows, in percent.
		/// </summary>
		public static double[] RSV(IDataProvider a_dp, double a_n)
		{
			double[] l_high = HHV(a_dp.HIGH, a_n);
			double[] l_low = LLV(a_dp.LOW, a_n);
			return calc(a_dp.Count, i => (a_dp.CLOSE[i] - l_low[i]) / (l_high[i] - l_low[i]) * 100);
		}

		/// <summary>
		/// Wilder's swing index of each bar against the bar before.
		/// </summary>
		public static double[] SI(IDataProvider a_dp)
		{
			double[] O = a_dp.OPEN, H = a_dp.HIGH, L = a_dp.LOW, C = a_dp.CLOSE;
			return calc(a_dp.Count, i =>
			{
				if (i == 0)
				{
					return double.NaN;
				}
				double l_aa = Math.Abs(H[i] - C[i - 1]);
				double l_bb = Math.Abs(L[i] - C[i - 1]);
				double l_cc = Math.Abs(H[i] - L[i - 1]);
				double l_dd = Math.Abs(C[i - 1] - O[i - 1]);
				double l_r = (l_aa > l_bb && l_aa > l_cc) ? l_aa + l_bb / 2 + l_dd / 4 : ((l_bb > l_cc && l_bb > l_aa) ? l_bb + l_aa / 2 + l_dd / 4 : l_cc + l_dd / 4);
				double l_x = C[i] - C[i - 1] + (C[i] - O[i]) / 2 + C[i - 1] - O[i - 1];
				return l_r == 0 ? 0 : 16 * l_x / l_r * Math.Max(l_aa, l_bb);
			});
		}

		/// <summary>
		/// a_fold over the a_n values ending at bar a_i, from a_seed; NaN when there are fewer bars
		/// or a value is NaN.
		/// </summary>
		private static double window(double[] a_x, int a_i, int a_n, double a_seed, Func<double, double, double> a_fold)
		{
			if (a_n < 1 || a_i < a_n - 1)
			{
				return double.NaN;
			}
			double l_result = a_seed;
			for (int j = a_i - a_n + 1; j <= a_i; j++)
			{
				if (double.IsNaN(a_x[j]))
				{
					return double.NaN;
				}
				l_result = a_fold(l_result, a_x[j]);
			}
			return l_result;
		}

		/// <summary>
		/// A scan's line named a_name: 1 on the bars of the range that meet a_test, else 0; a_test
		/// is asked only from bar a_lookback on, so it may read that many bars back.
		/// </summary>
		public static FormulaPackage flags(IDataProvider a_dp, string a_name, int a_lookback, Func<int, bool> a_test)
		{
			return package(a_dp, new string[] { a_name }, calc(a_dp.Count, i => i >= a_lookback && a_test(i) ? 1 : 0));
		}

		/// <summary>
		/// The formula's lines: the first is the main line, named as the package, the others its
		/// branches. Bars outside the provider's range (StartOffset to EndOffset) are set to NaN.
		/// </summary>
		public static FormulaPackage package(IDataProvider a_dp, string[] a_names, params double[][] a_lines)
		{
			FormulaPackage l_package = null;
			for (int l_line = 0; l_line < a_lines.Length; l_line++)
			{
				double[] l_data = a_lines[l_line];
				for (int i = 0; i < l_data.Length; i++)
				{
					if (i < a_dp.StartOffset || i >= a_dp.EndOffset)
					{
						l_data[i] = double.NaN;
					}
				}
				if (l_package == null)
				{
					l_package = new FormulaPackage(a_names[0], l_data);
				}
				else
				{
					l_package.AddBranch(a_names[l_line], l_data);
				}
			}
			return l_package;
		}
	}
}

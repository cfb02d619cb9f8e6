using System;
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The FML indicator formulas run on a short series through FormulaFacade, as the chart runs them.</summary>
	public class FormulaTests
	{
		/// <summary>A quote source of six daily closes, from 2 Jan 2024.</summary>
		private class SeriesDataManager : DataManagerBase
		{
			public static readonly double[] CLOSES = { 9, 10, 11, 10.5, 11.5, 12 };

			public override IDataProvider GetData(string Code, int Count)
			{
				DateTime[] l_dates = new DateTime[CLOSES.Length];
				for (int i = 0; i < l_dates.Length; i++)
				{
					l_dates[i] = new DateTime(2024, 1, 2).AddDays(i);
				}
				return new CommonDataProvider(this, l_dates, CLOSES, CLOSES, CLOSES, CLOSES);
			}
		}

		private static FormulaPackage run(FormulaBase a_formula)
		{
			return FormulaFacade.run(a_formula, new SeriesDataManager(), new string[] { "D" }, "00700", new DateTime(2024, 1, 3), new DateTime(2024, 1, 7), "");
		}

		/// <summary>
		/// RSI(2) from the 2nd bar: seed gains 1 and losses 0.5 give 66.67, then Wilder smoothing on
		/// two rises gives 0.75/0.875 and 0.625/0.6875; the bar before the range is 50.
		/// </summary>
		[Fact]
		public void tradingRsiComputesWilderRsiOverTheRange()
		{
			FML.Trading.RSI l_rsi = new FML.Trading.RSI();
			l_rsi.SetParamValue("N", "2");
			double[] l_values = (double[])run(l_rsi).RetValue;
			Assert.Equal(new double[] { 50, 0, 0 }, new double[] { l_values[0], l_values[1], l_values[2] });
			Assert.Equal(200.0 / 3, l_values[3], 6);
			Assert.Equal(600.0 / 7, l_values[4], 6);
			Assert.Equal(1000.0 / 11, l_values[5], 6);
		}

		/// <summary>
		/// The etrade_grape formulas take their parameters by name from the sheet (text to double).
		/// RSI(2) over the whole series: the means of the first two changes (1 and 0) give 100, then
		/// Wilder smoothing gives 0.5/0.25, 0.75/0.125 and 0.625/0.0625; bars before the range and
		/// without two changes are NaN.
		/// </summary>
		[Fact]
		public void etradeRsiTakesItsParameterAndRunsThroughTheFacade()
		{
			FML.RSI l_rsi = new FML.RSI();
			l_rsi.SetParamValue("N1", "2");
			Assert.Equal(2.0, l_rsi.N1);
			double[] l_values = (double[])run(l_rsi).RetValue;
			Assert.True(double.IsNaN(l_values[0]) && double.IsNaN(l_values[1]));
			Assert.Equal(100, l_values[2], 6);
			Assert.Equal(200.0 / 3, l_values[3], 6);
			Assert.Equal(600.0 / 7, l_values[4], 6);
			Assert.Equal(1000.0 / 11, l_values[5], 6);
			Assert.Equal("00700", l_rsi.Symbol);
		}
	}
}

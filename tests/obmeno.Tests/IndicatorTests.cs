using System;
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The indicator formulas and scans of FML run through FormulaFacade on a few daily bars.</summary>
	public class IndicatorTests
	{
		private static readonly double[] OPEN = { 10.0, 10.2, 11.0, 11.4, 10.9, 12.1, 12.5, 11.8, 11.1, 11.0, 11.7, 12.4 };
		private static readonly double[] HIGH = { 10.5, 11.2, 11.8, 11.5, 12.3, 12.9, 12.4, 11.8, 11.2, 11.9, 12.6, 13.1 };
		private static readonly double[] LOW = { 9.8, 10.4, 11.0, 10.7, 11.4, 12.0, 11.6, 10.9, 10.5, 11.0, 11.8, 12.2 };
		private static readonly double[] CLOSE = { 10.2, 11.0, 11.4, 10.9, 12.1, 12.5, 11.8, 11.1, 11.0, 11.7, 12.4, 12.9 };

		/// <summary>A quote source of daily bars from 1 Jan 2024.</summary>
		private class BarsDataManager : DataManagerBase
		{
			private double[][] m_bars;

			public BarsDataManager(params double[][] a_bars)
			{
				m_bars = a_bars;
			}

			public override IDataProvider GetData(string Code, int Count)
			{
				DateTime[] l_dates = new DateTime[m_bars[3].Length];
				for (int i = 0; i < l_dates.Length; i++)
				{
					l_dates[i] = new DateTime(2024, 1, 1).AddDays(i);
				}
				return new CommonDataProvider(this, l_dates, m_bars[0], m_bars[1], m_bars[2], m_bars[3]);
			}
		}

		private static FormulaPackage run(FormulaBase a_formula, params string[] a_parameters)
		{
			for (int i = 0; i < a_parameters.Length; i += 2)
			{
				a_formula.SetParamValue(a_parameters[i], a_parameters[i + 1]);
			}
			return FormulaFacade.run(a_formula, new BarsDataManager(OPEN, HIGH, LOW, CLOSE), new string[] { "D" }, "00700", new DateTime(2024, 1, 1), new DateTime(2024, 1, 12), "");
		}

		private static double last(FormulaPackage a_package, string a_line)
		{
			double[] l_data = a_package[a_line].Data;
			return l_data[l_data.Length - 1];
		}

		[Fact]
		public void averagesAndBandsFollowTheCloses()
		{
			FormulaPackage l_bb = run(new FML.BB(), "N", "5", "P", "2");
			Assert.Equal(11.82, last(l_bb, "MID"), 6);
			Assert.Equal(13.4656002, last(l_bb, "UPPER"), 6);
			Assert.True(double.IsNaN(l_bb["MID"].Data[3]));
			FormulaPackage l_macd = run(new FML.MACD(), "SHORT", "3", "LONG", "6", "M", "2");
			Assert.Equal(0.3678229, last(l_macd, "DIF"), 6);
			Assert.Equal(0.1392007, (double)((double[])l_macd.RetValue)[11], 6);
			Assert.Equal(108.9181287, last(run(new FML.CCI(), "N", "5"), "CCI"), 6);
			// the charting MACD runs FML.EMA through the facade: the same lines
			FormulaPackage l_trading = run(new FML.Trading.MACD(), "N1", "3", "N2", "6", "N3", "2");
			Assert.Equal(0.1392007, (double)((double[])l_trading.RetValue)[11], 6);
		}

		[Fact]
		public void directionalMovementAndStochasticsReadTheHighsAndLows()
		{
			FormulaPackage l_dmi = run(new FML.DMI(), "N", "3", "M", "2");
			Assert.Equal(70.3703704, last(l_dmi, "PDI"), 6);
			Assert.Equal(0.0, last(l_dmi, "MDI"), 6);
			Assert.Equal(77.7777778, last(l_dmi, "ADX"), 6);
			Assert.Equal(69.4444444, last(l_dmi, "ADXR"), 6);
			FormulaPackage l_sto = run(new FML.FastSTO(), "N", "5", "M", "3");
			Assert.Equal(92.3076923, last(l_sto, "K"), 6);
			Assert.Equal(77.5946276, last(l_sto, "D"), 6);
			Assert.Equal(7.6923077, last(run(new FML.WR(), "N", "5"), "WR"), 6);
			Assert.Equal(44.2779679, last(run(new FML.ASI()), "ASI"), 6);
		}

		/// <summary>
		/// The MACD and ADX cross scans read the bar before each bar; on a range that starts at the
		/// first bar they start from the second.
		/// </summary>
		[Fact]
		public void crossScansRunOnARangeFromTheFirstBar()
		{
			Assert.Equal(new double[] { 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0 }, (double[])run(new FML.Scan.MACDD(), "SHORT", "2", "LONG", "4", "M", "2").RetValue);
			Assert.Equal(new double[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0 }, (double[])run(new FML.Scan.MACDU(), "SHORT", "3", "LONG", "6", "M", "2").RetValue);
			Assert.Equal(new double[] { 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0 }, (double[])run(new FML.Scan.ADXU(), "N", "20", "M", "2").RetValue);
			Assert.Equal(new double[12], (double[])run(new FML.Scan.ADXD(), "N", "20", "M", "2").RetValue);
		}

		/// <summary>
		/// Closes 10, 11, 12, 11, 10, 10.5, 12 turn by 5 % at 12 and at 10: the zigzag joins 10, 12, 10
		/// and the last close by straight lines.
		/// </summary>
		[Fact]
		public void zigJoinsTheTurningPoints()
		{
			double[] l_closes = { 10, 11, 12, 11, 10, 10.5, 12 };
			FML.ZIG l_zig = new FML.ZIG();
			FormulaPackage l_package = FormulaFacade.run(l_zig, new BarsDataManager(l_closes, l_closes, l_closes, l_closes), new string[] { "D" }, "00700", new DateTime(2024, 1, 1), new DateTime(2024, 1, 7), "");
			Assert.Equal(new double[] { 10, 11, 12, 11, 10, 11, 12 }, (double[])l_package.RetValue);
		}

		/// <summary>
		/// A white body that covers the black body before it is a bullish engulfing; no bar here is a
		/// bearish one.
		/// </summary>
		[Fact]
		public void scansFlagTheBarsOfTheirPattern()
		{
			BarsDataManager l_bars = new BarsDataManager(new double[] { 10, 10.4, 9.7 }, new double[] { 10.6, 10.5, 10.7 }, new double[] { 9.9, 9.7, 9.6 }, new double[] { 10.5, 9.8, 10.6 });
			Assert.Equal(new double[] { 0, 0, 1 }, (double[])FormulaFacade.run(new FML.Scan.BullE(), l_bars, new string[] { "D" }, "00700", new DateTime(2024, 1, 1), new DateTime(2024, 1, 3), "").RetValue);
			Assert.Equal(new double[] { 0, 0, 0 }, (double[])FormulaFacade.run(new FML.Scan.BearE(), l_bars, new string[] { "D" }, "00700", new DateTime(2024, 1, 1), new DateTime(2024, 1, 3), "").RetValue);
		}

		/// <summary>
		/// Parabolic SAR: under the lows while the bars rise, then, once a low falls through it, at the
		/// highest high above the bars.
		/// </summary>
		[Fact]
		public void sarTurnsWhenThePriceCrossesIt()
		{
			double[] l_high = { 10, 11, 12, 13, 14, 15, 16, 9, 8, 7 };
			double[] l_low = { 9, 10, 11, 12, 13, 14, 15, 8, 7, 6 };
			FML.SAR l_sar = new FML.SAR();
			double[] l_values = (double[])FormulaFacade.run(l_sar, new BarsDataManager(l_low, l_high, l_low, l_high), new string[] { "D" }, "00700", new DateTime(2024, 1, 1), new DateTime(2024, 1, 10), "").RetValue;
			for (int i = 3; i < 7; i++)
			{
				Assert.True(l_values[i] < l_low[i], "bar " + i);
			}
			Assert.Equal(16, l_values[7]);
			Assert.True(l_values[8] > l_high[8] && l_values[9] > l_high[9]);
		}
	}
}

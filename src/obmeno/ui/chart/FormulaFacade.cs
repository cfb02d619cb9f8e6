using System;
using obmeno.ui.chart.DataProvider;

namespace obmeno.ui.chart
{
	/// <summary>
	/// Runs a formula on the quotes of a symbol taken from a data manager.
	/// </summary>
	public class FormulaFacade
	{
		/// <summary>
		/// Runs Formula on the bars of Symbol dated from Start to End, with the earlier bars of QS kept
		/// for look-back.
		/// </summary>
		public static FormulaPackage run(FormulaBase Formula, DataManagerBase QS, string[] BarType, string Symbol, DateTime Start, DateTime End, string Weight)
		{
			return run(Formula, null, QS, BarType, Symbol, Start, End, Weight);
		}

		/// <summary>
		/// As above, with Data (one value a bar of QS's series) in place of the closes, so a formula
		/// can be run on another formula's result.
		/// </summary>
		public static FormulaPackage run(FormulaBase Formula, double[] Data, DataManagerBase QS, string[] BarType, string Symbol, DateTime Start, DateTime End, string Weight)
		{
			CommonDataProvider l_source = (CommonDataProvider)QS.GetData(Symbol, int.MaxValue);
			double[] l_close = Data == null ? l_source.CLOSE : Data;
			CommonDataProvider l_dp = new CommonDataProvider(QS, l_source.DATE, l_source.OPEN, l_source.HIGH, l_source.LOW, l_close);
			l_dp.BarType = BarType;
			l_dp.Weight = Weight;
			l_dp.SetRange(Start, End);
			Formula.BarType = BarType;
			Formula.Symbol = Symbol;
			Formula.StartDateTime = Start;
			Formula.EndDateTime = End;
			return Formula.Run(l_dp);
		}
	}
}

/*
 * Logs the symbols of grid rows lying below the last visible row, and defines the FML chart
 * formulas. Each formula class extends FormulaBase, keeps its settings in public double fields and
 * overrides Run. Run reads the provider's HIGH, LOW and CLOSE arrays and builds per-bar arrays
 * with the Series helpers. Most Run bodies then pass a list of line names, followed by one array
 * per name in the same order, to Series.package. Every formula's LongName and Description return
 * null.
 */
using System;

using lib.client;
using lib.common;
using lib.ui;
using lib.ui.control;
using lib.util;
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider.StockDat;

/// <summary>
/// Timer task driven through ITimerProcess. Nothing is reported until setRun(true) is called, and
/// each call to run scans the whole grid again.
/// </summary>
public class BottomVisibleTaskTimer : ITimerProcess
{
/// <summary>
/// Starts false, so run returns at once until setRun turns it on. The field is public, so setRun is
/// not the only way to change it.
/// </summary>
public bool _isRun = false;
    /// <summary>
    /// The grid whose rows are scanned. It is set once by the constructor and never replaced.
    /// </summary>
    private UIGrid2 _grid = null;

    /// <summary>
    /// The grid is stored without a null check, so a null grid only fails later, when run executes
    /// while enabled.
    /// </summary>
    public BottomVisibleTaskTimer(UIGrid2 a_grid)
    {
        _grid = a_grid;
    }

    public void setRun(bool a_isRun)
    {
        _isRun = a_isRun;
    }

    public void run()
    {
        // A stopped timer does no work and logs nothing.
        if (!_isRun)
        {
            return;
        }

        // Rows are kept only when their ViewIndex is past this index of the last row currently
        // shown.
        int last_displayindex = _grid.GetBody().LastVisibleRow.Index;
        int count = _grid.GetBody().GetRows().Length;

        // btm is both the number of symbols found and the next free slot. The array is sized to
        // every row, which is the most that can be found.
        int btm = 0;
        string[] symbols = new string[count];
        for (int i = 0; i < count; i++)
        {
            var row = _grid.GetBody().GetRow(i);
            // Rows whose ViewIndex is -1 are skipped before any other test.
            if (row.ViewIndex == -1)
            {
                continue;
            }

            // Appending "" turns a null cell into an empty string, so the next test skips null and
            // empty symbols alike.
            string symbol = row.CellValue("symbol") + "";
            if (symbol == "")
            {
                continue;
            }

            // Keeps only rows after the visible area. With a last visible index of 9, a row at
            // view index 12 is kept, while rows at 9 or less are skipped.
            if (row.ViewIndex <= last_displayindex)
            {
                continue;
            }

            symbols[btm++] = symbol;
        }

        // Nothing is logged when no row qualifies.
        if (btm == 0)
        {
            return;
        }

        // Trims the array to the btm symbols found, so the join has no trailing empty entries.
        string[] moved_symbols = new string[btm];
        Array.Copy(symbols, 0, moved_symbols, 0, btm);

        // Two symbols A and B are reported as "A|B".
        Report.getInstance().info("bottom-board", "invisible row symbols=" + string.Join("|", moved_symbols));
    }

    /// <summary>
    /// Constant interval value handed to whatever schedules run.
    /// </summary>
    public int getInterval()
    {
        return 10000;
    }
}

namespace FML {

/// <summary>
/// 趨勢指標
/// </summary>
public class ADX : FormulaBase {
    /// <summary>
    /// DI
    /// </summary>
    public double N = 14;

    /// <summary>
    /// Series.DI yields two arrays; index 0 is packaged as PDI and index 1 as MDI. ADX is the MA
    /// over N of |DI[1] − DI[0]| / (DI[1] + DI[0]) × 100. For example, PDI 30 and MDI 10 give 20 /
    /// 40 × 100 = 50 before the MA.
    /// </summary>
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        double[][] DI = Series.DI(DP, N);
        double[] ADX = Series.MA(Series.calc(DP.Count, i => Math.Abs(DI[1][i] - DI[0][i]) / (DI[1][i] + DI[0][i]) * 100), N);
        return Series.package(DP, new string[] { "ADX", "PDI", "MDI" }, ADX, DI[0], DI[1]);
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

/// <summary>
/// 成交量指標
/// </summary>
public class B3612 : FormulaBase {
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        // B36 is MA3 − MA6 and B612 is MA6 − MA12 of the closes. For example, MAs of 10.5, 10.2
        // and 10.0 give B36 0.3 and B612 0.2.
        double[] MA3 = Series.MA(DP.CLOSE, 3), MA6 = Series.MA(DP.CLOSE, 6), MA12 = Series.MA(DP.CLOSE, 12);
        return Series.package(DP, new string[] { "B36", "B612" }, Series.calc(DP.Count, i => MA3[i] - MA6[i]), Series.calc(DP.Count, i => MA6[i] - MA12[i]));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

/// <summary>
/// 超買超賣指標
/// </summary>
public class BBI : FormulaBase {
    /// <summary>
    /// 參數1
    /// </summary>
    public double N1 = 3;
    /// <summary>
    /// 參數2
    /// </summary>
    public double N2 = 6;
    /// <summary>
    /// 參數3
    /// </summary>
    public double N3 = 12;
    /// <summary>
    /// 參數4
    /// </summary>
    public double N4 = 24;

    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        double[] MA1 = Series.MA(DP.CLOSE, N1), MA2 = Series.MA(DP.CLOSE, N2), MA3 = Series.MA(DP.CLOSE, N3), MA4 = Series.MA(DP.CLOSE, N4);
        // The plain mean of the four MAs. For example, 10, 11, 12 and 13 give 11.5.
        return Series.package(DP, new string[] { "BBI" }, Series.calc(DP.Count, i => (MA1[i] + MA2[i] + MA3[i] + MA4[i]) / 4));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

/// <summary>
/// 趨勢指標
/// </summary>
public class BIAS : FormulaBase {
    /// <summary>
    /// 均線1天數
    /// </summary>
    public double L1 = 6;
    /// <summary>
    /// 均線2天數
    /// </summary>
    public double L2 = 12;
    /// <summary>
    /// 均線3天數
    /// </summary>
    public double L3 = 24;
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        double[] MA1 = Series.MA(DP.CLOSE, L1), MA2 = Series.MA(DP.CLOSE, L2), MA3 = Series.MA(DP.CLOSE, L3);
        // Each line is the percent by which the close lies above its MA. For example, a close of
        // 105 against an MA of 100 gives 5, and a close of 95 gives −5.
        return Series.package(DP, new string[] { "BIAS1", "BIAS2", "BIAS3" }, Series.calc(DP.Count, i => (DP.CLOSE[i] - MA1[i]) / MA1[i] * 100),
        	Series.calc(DP.Count, i => (DP.CLOSE[i] - MA2[i]) / MA2[i] * 100), Series.calc(DP.Count, i => (DP.CLOSE[i] - MA3[i]) / MA3[i] * 100));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

/// <summary>
/// 趨勢帶指標
/// </summary>
public class CCI : FormulaBase {
    public double N = 14;

    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        // Typical price is the mean of high, low and close. For example, 12, 9 and 9 give 10.
        double[] TYP = Series.calc(DP.Count, i => (DP.HIGH[i] + DP.LOW[i] + DP.CLOSE[i]) / 3);
        double[] MA = Series.MA(TYP, N), DEV = Series.AVEDEV(TYP, N);
        // For example, TYP 10, MA 9 and DEV 2 give 1 / 0.03 ≈ 33.3.
        return Series.package(DP, new string[] { "CCI" }, Series.calc(DP.Count, i => (TYP[i] - MA[i]) / (0.015 * DEV[i])));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

/// <summary>
/// 超買超賣指標
/// </summary>
public class CYS : FormulaBase {
    /// <summary>
    /// 計算1
    /// </summary>
    public double P1 = 34;
    /// <summary>
    /// 計算2
    /// </summary>
    public double P2 = 55;

    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        // the profit or loss of the market against its P1 and P2 day exponential cost lines, in percent
        double[] EMA1 = Series.EMA(DP.CLOSE, P1), EMA2 = Series.EMA(DP.CLOSE, P2);
        // For example, a close of 110 against EMA1 at 100 gives CYS1 = 10.
        return Series.package(DP, new string[] { "CYS1", "CYS2" }, Series.calc(DP.Count, i => (DP.CLOSE[i] - EMA1[i]) / EMA1[i] * 100),
        	Series.calc(DP.Count, i => (DP.CLOSE[i] - EMA2[i]) / EMA2[i] * 100));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

public class DBCD: FormulaBase 
{
	/// <summary>
	/// 多空乖離計算天數
	/// </summary>
	public double N = 5;
	/// <summary>
	/// 天數
	/// </summary>
	public double M = 17;
	/// <summary>
	/// Smoothing length passed to Series.SMA with weight 1.
	/// </summary>
	public double T = 47;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		// BIAS here is a fraction, not a percent. A close of 105 against an MA of 100 gives 0.05.
		double[] MA = Series.MA(DP.CLOSE, N);
		double[] BIAS = Series.calc(DP.Count, i => (DP.CLOSE[i] - MA[i]) / MA[i]);
		// REF shifts BIAS by M bars, so the difference on the next line compares each bar's BIAS
		// with the one M bars earlier.
		double[] REF = Series.REF(BIAS, M);
		double[] DBCD = Series.SMA(Series.calc(DP.Count, i => BIAS[i] - REF[i]), T, 1);
		// MM takes the MA of DBCD over a fixed 5 bars, not over any field.
		return Series.package(DP, new string[] { "DBCD", "MM" }, DBCD, Series.MA(DBCD, 5));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

public class DDI: FormulaBase 
{
	/// <summary>
	/// The float literals are whole numbers, so they widen to exact doubles.
	/// </summary>
	public double N = 13.0f;
	public double N1 = 5.0f;
	public double M = 26.0f;
	public double M1 = 5.0f;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		// MOVE is the larger of the absolute high change and the absolute low change from the
		// previous bar. Bar 0 has no previous bar and gets NaN.
		double[] H = DP.HIGH, L = DP.LOW;
		double[] MOVE = Series.calc(DP.Count, i => i > 0 ? Math.Max(Math.Abs(H[i] - H[i - 1]), Math.Abs(L[i] - L[i - 1])) : double.NaN);
		// DMZ keeps MOVE only on bars whose H + L rose above the previous bar's, and DMF (next
		// line) only on bars where it fell. A bar with equal H + L adds 0 to both. For example, a
		// previous H + L of 20 and 22 now counts MOVE toward DMZ and 0 toward DMF.
		double[] DMZ = Series.SUM(Series.calc(DP.Count, i => i > 0 && H[i] + L[i] <= H[i - 1] + L[i - 1] ? 0 : MOVE[i]), N);
		double[] DMF = Series.SUM(Series.calc(DP.Count, i => i > 0 && H[i] + L[i] >= H[i - 1] + L[i - 1] ? 0 : MOVE[i]), N);
		// For example, DMZ 6 and DMF 2 give 4 / 8 = 0.5.
		double[] DDI = Series.calc(DP.Count, i => (DMZ[i] - DMF[i]) / (DMZ[i] + DMF[i]));
		// ADDI smooths DDI with SMA over M and weight N1. AD is the MA of ADDI over M1, so ADDI
		// must be computed first.
		double[] ADDI = Series.SMA(DDI, M, N1);
		return Series.package(DP, new string[] { "DDI", "ADDI", "AD" }, DDI, ADDI, Series.MA(ADDI, M1));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

public class DMA: FormulaBase 
{
	/// <summary>
	/// 短期日期
	/// </summary>
	public double SHORT = 10;
	/// <summary>
	/// 長期日期
	/// </summary>
	public double LONG = 50;
	/// <summary>
	/// DMA期間
	/// </summary>
	public double M = 10;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		double[] MA1 = Series.MA(DP.CLOSE, SHORT), MA2 = Series.MA(DP.CLOSE, LONG);
		// DDD is the short MA minus the long MA of the closes. AMA is its MA over M.
		double[] DDD = Series.calc(DP.Count, i => MA1[i] - MA2[i]);
		return Series.package(DP, new string[] { "DDD", "AMA" }, DDD, Series.MA(DDD, M));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

public class DMI: FormulaBase 
{
	public double N = 14f;
	public double M = 6f;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		double[][] DI = Series.DI(DP, N);
		// Same ratio as ADX, but the MA runs over M rather than N.
		double[] ADX = Series.MA(Series.calc(DP.Count, i => Math.Abs(DI[1][i] - DI[0][i]) / (DI[1][i] + DI[0][i]) * 100), M);
		double[] REF = Series.REF(ADX, M);
		// ADXR averages ADX with its value M bars earlier. For example, 30 and 20 give 25.
		return Series.package(DP, new string[] { "PDI", "MDI", "ADX", "ADXR" }, DI[0], DI[1], ADX, Series.calc(DP.Count, i => (ADX[i] + REF[i]) / 2));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

/// <summary>
/// 成交活躍度指標
/// </summary>
public class DPO : FormulaBase {
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        // the close against its 20 day average of 10 bars before, and that line's 6 day average
        double[] REF = Series.REF(Series.MA(DP.CLOSE, 20), 10);
        // For example, a close of 50 against a shifted MA of 48 gives 2.
        double[] DPO = Series.calc(DP.Count, i => DP.CLOSE[i] - REF[i]);
        return Series.package(DP, new string[] { "DPO", "MADPO" }, DPO, Series.MA(DPO, 6));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

public class EMA4: FormulaBase 
{
	public double P1 = 5;
	public double P2 = 10;
	public double P3 = 20;
	public double P4 = 60;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		// The four EMAs of the close over P1 to P4, packaged in the same order as EMA1 to EMA4.
		return Series.package(DP, new string[] { "EMA1", "EMA2", "EMA3", "EMA4" }, Series.EMA(DP.CLOSE, P1), Series.EMA(DP.CLOSE, P2), Series.EMA(DP.CLOSE, P3), Series.EMA(DP.CLOSE, P4));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

/// <summary>
/// 超買超賣指標
/// </summary>
public class FastSTO : FormulaBase {
    /// <summary>
    /// 計算天數
    /// </summary>
    public double N = 9;
    /// <summary>
    /// 移動平均天數
    /// </summary>
    public double M = 3;

    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        // K is Series.RSV over N, used unsmoothed. D is the MA of K over M.
        double[] K = Series.RSV(DP, N);
        return Series.package(DP, new string[] { "K", "D" }, K, Series.MA(K, M));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

public class LWR: FormulaBase 
{
	public double N = 9;
	public double M1 = 3;
	public double M2 = 5;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		double[] STO = Series.RSV(DP, N);
		// Flips the RSV scale. For example, an RSV of 80 gives 20.
		double[] RSV = Series.calc(DP.Count, i => 100 - STO[i]);
		// LWR1 smooths the flipped values with SMA over M1 and weight 1. LWR2 smooths LWR1 again
		// over M2.
		double[] LWR1 = Series.SMA(RSV, M1, 1);
		return Series.package(DP, new string[] { "LWR1", "LWR2" }, LWR1, Series.SMA(LWR1, M2, 1));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

public class MA4: FormulaBase 
{
	public double P1 = 5;
	public double P2 = 10;
	public double P3 = 20;
	public double P4 = 60;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		// The four MAs of the close over P1 to P4, named MA1 to MA4 in order.
		return Series.package(DP, new string[] { "MA1", "MA2", "MA3", "MA4" }, Series.MA(DP.CLOSE, P1), Series.MA(DP.CLOSE, P2), Series.MA(DP.CLOSE, P3), Series.MA(DP.CLOSE, P4));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

/// <summary>
/// MACD 平滑異同移動平均指標
/// </summary>
public class MACD : FormulaBase {
    /// <summary>
    /// 長期日期
    /// </summary>
    public double LONG = 26;
    /// <summary>
    /// 短期日期
    /// </summary>
    public double SHORT = 12;
    /// <summary>
    /// MACD期間
    /// </summary>
    public double M = 9;
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        double[] SHORTEMA = Series.EMA(DP.CLOSE, SHORT), LONGEMA = Series.EMA(DP.CLOSE, LONG);
        // DIF must exist before DEA, which is the EMA of DIF over M.
        double[] DIF = Series.calc(DP.Count, i => SHORTEMA[i] - LONGEMA[i]);
        double[] DEA = Series.EMA(DIF, M);
        // The MACD line is twice DIF − DEA. For example, DIF 1.5 and DEA 1.0 give 1.0.
        return Series.package(DP, new string[] { "MACD", "DIF", "DEA" }, Series.calc(DP.Count, i => 2 * (DIF[i] - DEA[i])), DIF, DEA);
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

/// <summary>
/// 趨勢指標 
/// </summary>
public class MTM : FormulaBase {
    /// <summary>
    /// MTM 天數
    /// </summary>
    public double N = 12;
    /// <summary>
    /// 移動平均天數
    /// </summary>
    public double N1 = 6;

    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        double[] REF = Series.REF(DP.CLOSE, N);
        // For example, a close of 100 against 95 from N bars earlier gives MTM 5. MTMMA is its MA
        // over N1.
        double[] MTM = Series.calc(DP.Count, i => DP.CLOSE[i] - REF[i]);
        return Series.package(DP, new string[] { "MTM", "MTMMA" }, MTM, Series.MA(MTM, N1));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

/// <summary>
/// 成交量指標
/// </summary>
public class PERF : FormulaBase {
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        // the change of the close since the first bar of the range, in percent
        double FIRST = DP.CLOSE[Math.Min(DP.StartOffset, DP.Count - 1)];
        // For example, FIRST 50 and a close of 55 give (1.1 − 1) × 100 = 10.
        return Series.package(DP, new string[] { "PERF" }, Series.calc(DP.Count, i => (DP.CLOSE[i] / FIRST - 1) * 100));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

public class PPO: FormulaBase 
{
	/// <summary>
	/// 長天期
	/// </summary>
	public double LONG = 26;
	/// <summary>
	/// 短天期
	/// </summary>
	public double SHORT = 12;
	public double N = 9;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		double[] SHORTEMA = Series.EMA(DP.CLOSE, SHORT), LONGEMA = Series.EMA(DP.CLOSE, LONG);
		// For example, a short EMA of 102 and a long EMA of 100 give 2. SIGNAL is the EMA of PPO
		// over N.
		double[] PPO = Series.calc(DP.Count, i => (SHORTEMA[i] - LONGEMA[i]) / LONGEMA[i] * 100);
		return Series.package(DP, new string[] { "PPO", "SIGNAL" }, PPO, Series.EMA(PPO, N));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

public class ROC: FormulaBase 
{
	public double N = 12;
	public double M = 6;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		double[] REF = Series.REF(DP.CLOSE, N);
		// For example, a close of 110 against 100 from N bars earlier gives 10. ROCMA is its MA
		// over M.
		double[] ROC = Series.calc(DP.Count, i => (DP.CLOSE[i] - REF[i]) / REF[i] * 100);
		return Series.package(DP, new string[] { "ROC", "ROCMA" }, ROC, Series.MA(ROC, M));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

/// <summary>
/// 趨勢指標
/// </summary>
public class RSI : FormulaBase {
    public double N1 = 6;
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        // A single line from Series.RSI over N1 on the closes.
        return Series.package(DP, new string[] { "RSI" }, Series.RSI(DP.CLOSE, N1));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

public class SAR: FormulaBase 
{
	/// <summary>
	/// 轉折週期
	/// </summary>
	public double N = 4;
	/// <summary>
	/// 步長
	/// </summary>
	public double STEP = 2;
	/// <summary>
	/// 最大值
	/// </summary>
	public double MAXP = 2;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		// STEP is the acceleration step in hundredths and MAXP its cap in tenths (0.02 and 0.2 by
		// default); the trend of the first N bars gives the starting side
		double AFSTEP = STEP / 100, AFMAX = MAXP / 10;
		double[] H = DP.HIGH, L = DP.LOW;
		double[] SAR = Series.calc(DP.Count, i => double.NaN);
		// first is the index of the N-th bar, so the default N of 4 gives 3.
		int first = (int)N - 1;
		// With N below 2, or no more than first bars of data, every value stays NaN. The check
		// also keeps i − 2 at least 0 in the loop below.
		if (first < 1 || first >= DP.Count)
		{
			return Series.package(DP, new string[] { "SAR" }, SAR);
		}
		// The trend starts up when the close at first is not below the close at bar 0.
		bool up = DP.CLOSE[first] >= DP.CLOSE[0];
		// In an uptrend the stop starts at L.Min over bars 0 to first and EP at H.Max; in a
		// downtrend the two are swapped.
		SAR[first] = up ? L.Min(0, first) : H.Max(0, first);
		double EP = up ? H.Max(0, first) : L.Min(0, first), AF = AFSTEP;
		for (int i = first + 1; i < DP.Count; i++)
		{
			// The stop moves the fraction AF of the way toward EP. For example, SAR 10, EP 12 and
			// AF 0.02 give 10.04.
			double next = SAR[i - 1] + AF * (EP - SAR[i - 1]);
			// In an uptrend the stop may not rise above either of the two previous lows; in a
			// downtrend it may not fall below either of the two previous highs.
			next = up ? Math.Min(next, Math.Min(L[i - 1], L[i - 2])) : Math.Max(next, Math.Max(H[i - 1], H[i - 2]));
			// An uptrend turns when the low falls under the stop, and a downtrend when the high
			// rises over it.
			if (up ? L[i] < next : H[i] > next)
			{
				// the price crossed the stop: the trend turns, the stop starts at the extreme point
				up = !up;
				SAR[i] = EP;
				EP = up ? H[i] : L[i];
				AF = AFSTEP;
				continue;
			}
			// No turn, so the bar keeps the moved stop.
			SAR[i] = next;
			// A new extreme in the trend's direction raises AF by AFSTEP, capped at AFMAX. With
			// the defaults, 0.02 reaches 0.2 after nine raises.
			if (up ? H[i] > EP : L[i] < EP)
			{
				EP = up ? H[i] : L[i];
				AF = Math.Min(AF + AFSTEP, AFMAX);
			}
		}
		return Series.package(DP, new string[] { "SAR" }, SAR);
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

/// <summary>
/// 成交量指標
/// </summary>
public class SI : FormulaBase {
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        // A single line from Series.SI over the whole provider.
        return Series.package(DP, new string[] { "SI" }, Series.SI(DP));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

/// <summary>
/// 超買超賣指標
/// </summary>
public class SlowSTO : FormulaBase {
    /// <summary>
    /// 計算天數
    /// </summary>
    public double N = 9;
    /// <summary>
    /// K 移動平均天數
    /// </summary>
    public double M1 = 3;
    /// <summary>
    /// D 移動平均天數
    /// </summary>
    public double M2 = 3;

    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        // K is the MA of RSV over M1, and D is the MA of K over M2, so it is smoothed twice.
        double[] K = Series.MA(Series.RSV(DP, N), M1);
        return Series.package(DP, new string[] { "K", "D" }, K, Series.MA(K, M2));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

/// <summary>
/// 趨勢指標
/// </summary>
public class SRDM : FormulaBase {
    public double N = 10;
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        double[] H = DP.HIGH, L = DP.LOW;
        // Same MOVE and direction split as DDI, but each side is averaged with MA instead of
        // summed.
        double[] MOVE = Series.calc(DP.Count, i => i > 0 ? Math.Max(Math.Abs(H[i] - H[i - 1]), Math.Abs(L[i] - L[i - 1])) : double.NaN);
        double[] ADMZ = Series.MA(Series.calc(DP.Count, i => i > 0 && H[i] + L[i] <= H[i - 1] + L[i - 1] ? 0 : MOVE[i]), N);
        double[] ADMF = Series.MA(Series.calc(DP.Count, i => i > 0 && H[i] + L[i] >= H[i - 1] + L[i - 1] ? 0 : MOVE[i]), N);
        // Equal sides give 0, which also avoids 0 / 0 when both are zero. Otherwise the difference
        // is divided by the larger side. For example, ADMZ 3 and ADMF 1 give 2 / 3.
        double[] SRDM = Series.calc(DP.Count, i => ADMZ[i] == ADMF[i] ? 0 : (ADMZ[i] - ADMF[i]) / Math.Max(ADMZ[i], ADMF[i]));
        // ASRDM smooths SRDM with SMA over N and weight 1.
        return Series.package(DP, new string[] { "SRDM", "ASRDM" }, SRDM, Series.SMA(SRDM, N, 1));
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

public class TRIX: FormulaBase 
{
	public double N = 12;
	public double M = 9;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		// EMA applied three times over N.
		double[] MTR = Series.EMA(Series.EMA(Series.EMA(DP.CLOSE, N), N), N);
		double[] REF = Series.REF(MTR, 1);
		// Percent change of the triple EMA from the previous bar. For example, 101 after 100 gives
		// 1. MATRIX is its MA over M.
		double[] TRIX = Series.calc(DP.Count, i => (MTR[i] - REF[i]) / REF[i] * 100);
		return Series.package(DP, new string[] { "TRIX", "MATRIX" }, TRIX, Series.MA(TRIX, M));
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

public class VMACD: FormulaBase 
{
	/// <summary>
	/// 短天期
	/// </summary>
	public double SHORT = 12;
	/// <summary>
	/// 長天期
	/// </summary>
	public double LONG = 26;
	public double M = 9;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		return null;
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}
namespace FML {

/// <summary>
/// 成交量指標
/// </summary>
public class VROC : FormulaBase {
    public double N = 12;
    public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP) {
        return null;
    }

    public override string LongName {
        get {
            return null;
        }
    }

    public override string Description {
        get {
            return null;
        }
    }
}
}
namespace FML {

public class ZIG: FormulaBase 
{
	public double PER = 5.0f;
	public override FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
	{
		// turning points of the closes that reverse by PER percent or more, joined by straight lines;
		// the last leg runs to the last close
		double[] C = DP.CLOSE;
		double[] ZIG = Series.calc(DP.Count, i => double.NaN);
		// last is the start bar of the leg being built and extreme the bar of its current extreme
		// close. trend is 0 until the first move is found, then 1 for rising and −1 for falling.
		int last = 0, extreme = 0, trend = 0;
		for (int i = 1; i < DP.Count; i++)
		{
			// While trend is 0, a move of PER percent from bar 0 sets the direction; for example,
			// 100 to 105 with PER 5 qualifies. After that, any close that matches or passes the
			// current extreme in the trend direction becomes the new extreme.
			if (trend == 0 ? Math.Abs(C[i] - C[0]) / C[0] * 100 >= PER : (trend > 0 ? C[i] >= C[extreme] : C[i] <= C[extreme]))
			{
				// Only the first qualifying move sets the sign. Later extremes keep it.
				trend = (trend == 0) ? (C[i] > C[0] ? 1 : -1) : trend;
				extreme = i;
			}
			else if (trend != 0 && Math.Abs(C[i] - C[extreme]) / C[extreme] * 100 >= PER)
			{
				// A reversal of PER percent from the extreme ends the leg. For example, an extreme
				// of 110 followed by 104 is a drop of about 5.45 percent. The leg from last to
				// extreme is drawn, and the new leg starts at the old extreme with bar i as its
				// first extreme.
				zigLine(C, ZIG, last, extreme);
				last = extreme;
				extreme = i;
				trend = -trend;
			}
		}
		// Draws the leg still open. If no move ever reached PER, last and extreme are both 0 and
		// only bar 0 is set.
		zigLine(C, ZIG, last, extreme);
		// Extends a straight line from the last extreme to the final close.
		zigLine(C, ZIG, extreme, DP.Count - 1);
		return Series.package(DP, new string[] { "ZIG" }, ZIG);
	}

	/// <summary>
	/// Joins the closes of bars a_from and a_to by a straight line.
	/// </summary>
	private static void zigLine(double[] a_close, double[] a_zig, int a_from, int a_to)
	{
		// Both ends are included. Math.Max(1, …) avoids division by zero when a_from equals a_to,
		// which writes just that close. For example, from bar 2 at 10 to bar 6 at 18, bar 4 gets
		// 10 + 8 × 2 / 4 = 14.
		for (int j = a_from; j <= a_to; j++)
		{
			a_zig[j] = a_close[a_from] + (a_close[a_to] - a_close[a_from]) * (j - a_from) / Math.Max(1, a_to - a_from);
		}
	}
	
	public override string LongName
	{
		get {
			return null;
		}
	}
	public override string Description
	{
		get{
			return null;
		}
	}
}
}

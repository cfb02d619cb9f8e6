using System;

using lib.client;
using lib.common;
using lib.ui;
using lib.ui.control;
using lib.util;
using obmeno.ui.chart;

/// <summary>
/// Logs the symbols of quote-board rows lying below the last visible row. It does nothing until
/// setRun(true) is called, because _isRun starts false.
/// </summary>
public class BottomVisibleTaskTimer : ITimerProcess
{
/// <summary>
/// setRun writes this flag and run() reads it on every call. While it is false, run() returns
/// before touching the grid.
/// </summary>
public bool _isRun = false;
    private UIGrid2 _grid = null;

    /// <summary>
    /// The grid is kept by reference and read afresh on every run, so later added or scrolled rows
    /// are seen on the next call. If the grid passed here is null, run() throws a
    /// NullReferenceException once _isRun is true.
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
        // This check comes first, so a stopped task makes no grid reads at all.
        if (!_isRun)
        {
            return;
        }

        // Rows are judged against this index: a row whose ViewIndex is greater than it counts as
        // below the visible area.
        int last_displayindex = _grid.GetBody().LastVisibleRow.Index;
        int count = _grid.GetBody().GetRows().Length;

        int btm = 0;
        // The array is sized to the full row count, the most that can be collected. Only the first
        // btm slots get filled.
        string[] symbols = new string[count];
        for (int i = 0; i < count; i++)
        {
            var window = _grid.GetBody().GetRow(i);
            // Rows with ViewIndex -1 have no display position, so they are never reported.
            if (window.ViewIndex == -1)
            {
                continue;
            }

            // Appending "" turns a null cell value into an empty string, so null and empty symbols
            // are both skipped by the next check.
            string symbol = window.CellValue("symbol") + "";
            if (symbol == "")
            {
                continue;
            }

            // Rows at or above the last visible row are on screen and are left out of the report.
            if (window.ViewIndex <= last_displayindex)
            {
                continue;
            }

            symbols[btm++] = symbol;
        }

        // When no row lies below the visible area, nothing is logged. An empty grid, where count
        // is 0, also ends here.
        if (btm == 0)
        {
            return;
        }

        // This trims the unused tail. For example, with 40 rows of which 3 lie below, symbols has
        // length 40 and moved_symbols has length 3. That gives one log line with the three symbols
        // separated by "|".
        string[] moved_symbols = new string[btm];
        Array.Copy(symbols, 0, moved_symbols, 0, btm);

        Report.getInstance().info("bottom-board", "invisible row symbols=" + string.Join("|", moved_symbols));
    }

    /// <summary>
    /// This is the time between runs in milliseconds: 10000 is ten seconds.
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

/// <summary>
/// 成交量指標
/// </summary>
public class B3612 : FormulaBase {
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

/// <summary>
/// 趨勢帶指標
/// </summary>
public class CCI : FormulaBase {
    /// <summary>
    /// The default period of 14 matches the N of ADX.
    /// </summary>
    public double N = 14;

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

/// <summary>
/// N, M and T hold the default day counts 5, 17 and 47; T has no label of its own.
/// </summary>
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
	public double T = 47;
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

public class DDI: FormulaBase 
{
	/// <summary>
	/// The f suffix makes these float literals, which are widened to double. Whole numbers convert
	/// exactly, so the defaults are 13, 5, 26 and 5.
	/// </summary>
	public double N = 13.0f;
	public double N1 = 5.0f;
	public double M = 26.0f;
	public double M1 = 5.0f;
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

public class DMI: FormulaBase 
{
	/// <summary>
	/// These are float literals widened to double; 14 and 6 convert exactly.
	/// </summary>
	public double N = 14f;
	public double M = 6f;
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
/// 成交活躍度指標
/// </summary>
public class DPO : FormulaBase {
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

/// <summary>
/// The four default periods are 5, 10, 20 and 60, in ascending order.
/// </summary>
public class EMA4: FormulaBase 
{
	public double P1 = 5;
	public double P2 = 10;
	public double P3 = 20;
	public double P4 = 60;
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

public class LWR: FormulaBase 
{
	/// <summary>
	/// The defaults are N 9, M1 3 and M2 5.
	/// </summary>
	public double N = 9;
	public double M1 = 3;
	public double M2 = 5;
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
/// The defaults 5, 10, 20 and 60 are the same as those of EMA4.
/// </summary>
public class MA4: FormulaBase 
{
	public double P1 = 5;
	public double P2 = 10;
	public double P3 = 20;
	public double P4 = 60;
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

/// <summary>
/// 成交量指標
/// </summary>
public class PERF : FormulaBase {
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
	/// <summary>
	/// N, default 9, has no label. It equals the M of MACD and VMACD, whose LONG and SHORT defaults
	/// of 26 and 12 also match.
	/// </summary>
	public double N = 9;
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

public class ROC: FormulaBase 
{
	/// <summary>
	/// The defaults are N 12 and M 6.
	/// </summary>
	public double N = 12;
	public double M = 6;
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
/// 趨勢指標
/// </summary>
public class RSI : FormulaBase {
    /// <summary>
    /// This is the only parameter, with a default of 6.
    /// </summary>
    public double N1 = 6;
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
public class SI : FormulaBase {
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

/// <summary>
/// 趨勢指標
/// </summary>
public class SRDM : FormulaBase {
    /// <summary>
    /// This is the only parameter, with a default of 10.
    /// </summary>
    public double N = 10;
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

public class TRIX: FormulaBase 
{
	/// <summary>
	/// The defaults are N 12 and M 9.
	/// </summary>
	public double N = 12;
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
	/// <summary>
	/// M, default 9, has no label. It equals the M of MACD.
	/// </summary>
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
    /// <summary>
    /// This is the only parameter, with a default of 12.
    /// </summary>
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
	/// <summary>
	/// The float literal 5.0f widens to exactly 5 as a double.
	/// </summary>
	public double PER = 5.0f;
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

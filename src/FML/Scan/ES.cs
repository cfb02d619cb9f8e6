using System;
using System.Collections;
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;

namespace FML.Scan
{
    /// <summary>
    /// The scans of this file flag the bars that show their pattern (1, else 0). LongName and
    /// Description return null, so a caller must handle null results.
    /// </summary>
    public class ES : FormulaBase
    {
        public ES()
            : base()
        {
        }
        public override FormulaPackage Run(IDataProvider DP)
        {       
            // evening star: a white bar, a small body above it, then a black bar closing below the middle of the first body
            double[] O = DP.OPEN, C = DP.CLOSE;
            return Series.flags(DP, "ES", 2, i => C[i - 2] > O[i - 2] && Math.Abs(C[i - 1] - O[i - 1]) <= (C[i - 2] - O[i - 2]) / 3
                && Math.Min(O[i - 1], C[i - 1]) > C[i - 2] && C[i] < O[i] && C[i] < (O[i - 2] + C[i - 2]) / 2);
        }
        public override string LongName
        {
            get {
                return null;
				}
        }
    
        public override string Description
        {
            get {
                return null;
				}
        }
    }
    
    public class Shooting : FormulaBase
    {
        public Shooting()
            : base()
        {
        }
        public override FormulaPackage Run(IDataProvider DP)
        {       
            // shooting star after a white bar: an upper shadow at least twice the body, a lower shadow no longer than the body
            double[] O = DP.OPEN, H = DP.HIGH, L = DP.LOW, C = DP.CLOSE;
            return Series.flags(DP, "Shooting", 1, i => C[i - 1] > O[i - 1] && H[i] - Math.Max(O[i], C[i]) >= 2 * Math.Abs(C[i] - O[i])
                && Math.Min(O[i], C[i]) - L[i] <= Math.Abs(C[i] - O[i]) && H[i] > L[i]);
        }
        public override string LongName
        {
            get {
                return null;
				}
        }
    
        public override string Description
        {
            get {
                return null;
				}
        }
    }
    
    public class FBC : FormulaBase
    {
        public FBC()
            : base()
        {
        }
        public override FormulaPackage Run(IDataProvider DP)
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
            get {
                return null;
				}
        }
    }
    
    public class HRC : FormulaBase
    {
        public HRC()
            : base()
        {
        }
        public override FormulaPackage Run(IDataProvider DP)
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
            get {
                return null;
				}
        }
    }
    
    public class EMAC : FormulaBase
    {
        #region PARAMETERS_DECLARATION
        /// <summary>
        /// These public double fields are parameters declared by the formula: the average's period
        /// and whether the close is to be below it (not 0) or above it (0).
        /// </summary>
        public double N;
        public double ISLESS;
        #endregion
        public EMAC()
            : base()
        {
        }
        public override FormulaPackage Run(IDataProvider DP)
        {       
            // the close above its N bar exponential average, or below it when ISLESS is not 0
            double[] EMA = Series.EMA(DP.CLOSE, N);
            return Series.flags(DP, "EMAC", (int)N - 1, i => ISLESS != 0 ? DP.CLOSE[i] < EMA[i] : DP.CLOSE[i] > EMA[i]);
        }
        public override string LongName
        {
            get {
                return null;
				}
        }
    
        public override string Description
        {
            get {
                return null;
				}
        }
    }
    
    public class MAC : FormulaBase
    {
        #region PARAMETERS_DECLARATION
        public double N;
        public double ISLESS;
        #endregion
        public MAC()
            : base()
        {
        }
        public override FormulaPackage Run(IDataProvider DP)
        {       
            // the close above its N bar average, or below it when ISLESS is not 0
            double[] MA = Series.MA(DP.CLOSE, N);
            return Series.flags(DP, "MAC", (int)N - 1, i => ISLESS != 0 ? DP.CLOSE[i] < MA[i] : DP.CLOSE[i] > MA[i]);
        }
        public override string LongName
        {
            get {
                return null;
				}
        }
    
        public override string Description
        {
            get {
                return null;
				}
        }
    }
    
    public class AtrStat : FormulaBase
    {
        #region PARAMETERS_DECLARATION
        /// <summary>
        /// NATR, NEMA and FACTOR are declared the same way in AtrStat and AtrDist. Keep the two
        /// classes in step if one changes.
        /// </summary>
        public double NATR;
        public double NEMA;
        public double FACTOR;
        #endregion
        public AtrStat()
            : base()
        {
        }
        public override FormulaPackage Run(IDataProvider DP)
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
            get {
                return null;
				}
        }
    }
    
    public class AtrDist : FormulaBase
    {
        #region PARAMETERS_DECLARATION
        public double NATR;
        public double NEMA;
        public double FACTOR;
        #endregion
        public AtrDist()
            : base()
        {
        }
        public override FormulaPackage Run(IDataProvider DP)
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
            get {
                return null;
				}
        }
    }

}
namespace FML.NATIVE
{
    /// <summary>
    /// A named line of data with the dates of its values (as numbers, yyyyMMdd).
    /// </summary>
    public class CustomData
    {
        public double[] Data;
        public double[] Date;
        public string Name;
        public CustomData(string Name, double[] Date, double[] Data)
        {
            this.Name = Name;
            this.Date = Date;
            this.Data = Data;
        }
    }
    /// <summary>
    /// A formula of lines that the caller adds: Run hands them back, the first as the main line.
    /// </summary>
    public class CustomFormula : FormulaBase
    {
        private ArrayList alFormulas = new ArrayList();
        private string name;
        public CustomFormula() { }
        public CustomFormula(string Name) { name = Name; }
        /// <summary>
        /// A line without a name takes the formula's; DateTime dates are kept as yyyyMMdd numbers.
        /// </summary>
        public void Add(double[] Data) { Add(name, Data); }
        public void Add(string Name, double[] Data) { Add(Name, (double[])null, Data); }
        public void Add(string Name, DateTime[] Date, double[] Data) { Add(Name, Array.ConvertAll(Date, d => (double)(d.Year * 10000 + d.Month * 100 + d.Day)), Data); }
        public void Add(string Name, double[] Date, double[] Data) { alFormulas.Add(new CustomData(Name, Date, Data)); }
        public override FormulaPackage Run(IDataProvider dp)
        {
            FormulaPackage l_package = new FormulaPackage();
            l_package.Name = name;
            foreach (CustomData l_data in alFormulas)
            {
                l_package.Add(new FormulaData(l_data.Name, l_data.Data));
            }
            return l_package;
        }
    }

    /// <summary>
    /// MSG is a public field with no default, so it is null unless a caller sets it.
    /// </summary>
    public class ERROR : FormulaBase
    {
        public string MSG;
        public ERROR() { }

        public override FormulaPackage Run(IDataProvider dp) { return null; }
    }
}

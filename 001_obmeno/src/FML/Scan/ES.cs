using System;
using System.Collections;
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;

namespace FML.Scan
{
    /// <summary>
    /// Every formula class in this namespace has the same shape. Run returns null, and LongName and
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
    
    public class Shooting : FormulaBase
    {
        public Shooting()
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
        /// These public double fields are parameters declared by the formula. Run does not read
        /// them, so setting them has no effect on the output.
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
    /// The constructor ignores its arguments, so Name, Date and Data stay null after construction.
    /// Callers must not assume the fields hold what was passed in.
    /// </summary>
    public class CustomData
    {
        public double[] Data;
        public double[] Date;
        public string Name;
        /// <summary>
        /// Date is a double array here, while one Add overload takes DateTime values. Any
        /// conversion between the two is not done in this constructor.
        /// </summary>
        public CustomData(string Name, double[] Date, double[] Data) { }
    }
    public class CustomFormula : FormulaBase
    {
        /// <summary>
        /// alFormulas is never assigned or filled by the shown members, so it stays null.
        /// </summary>
        private ArrayList alFormulas;
        public CustomFormula() { }
        public CustomFormula(string Name) { }
        /// <summary>
        /// All four Add overloads have empty bodies, and Run returns null whatever was added.
        /// </summary>
        public void Add(double[] Data) { }
        public void Add(string Name, double[] Data) { }
        public void Add(string Name, DateTime[] Date, double[] Data) { }
        public void Add(string Name, double[] Date, double[] Data) { }
        public override FormulaPackage Run(IDataProvider dp) { return null; }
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

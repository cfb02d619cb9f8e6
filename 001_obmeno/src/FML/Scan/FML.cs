using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;

using Dapfor.Net;
using System.Windows.Forms;

namespace FML.Scan
{
    public class CMFD : FormulaBase
    {
        /// <summary>
        /// N is a public field with no default beyond 0.0, and nothing here checks its range; a
        /// zero or negative N reaches Run unchanged.
        /// </summary>
        public double N;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // Run never reads DP and always returns null, so a caller that uses the package
            // without a null check fails here; this holds for every rule in this namespace.
            return null;
        }
        public override string LongName
        {
            // LongName and Description also return null throughout, so any list or grid that shows
            // rule names has to handle a null string.
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class CCIB : FormulaBase
    {
        public double N;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class CCIS : FormulaBase
    {
        public double N;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class SARB : FormulaBase
    {
        public double N;
        /// <summary>
        /// STEP and MAXP start at 0.0 and are not checked against each other, so a STEP greater
        /// than MAXP is accepted as it stands.
        /// </summary>
        public double STEP;
        public double MAXP;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class SARS : FormulaBase
    {
        public double N;
        public double STEP;
        public double MAXP;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class Fibonnaci : FormulaBase
    {
        public double N;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DownT : FormulaBase
    {
        public double N;
        public double P;
        public double M;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DTWLL : FormulaBase
    {
        public double N;
        public double M;
        public double P1;
        public double P2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DTWLS : FormulaBase
    {
        public double N;
        public double M;
        public double P1;
        public double P2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy : FormulaBase
    {
        public double N1;
        public double N2;
        public double N3;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy2 : FormulaBase
    {
        /// <summary>
        /// No check ties MINPRICE to MAXPRICE, so MINPRICE may exceed MAXPRICE, and both default to
        /// 0.0.
        /// </summary>
        public double MINPRICE;
        public double MAXPRICE;
        /// <summary>
        /// MINVOLUME is a double like the price bounds, so fractional volumes are accepted.
        /// </summary>
        public double MINVOLUME;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy3 : FormulaBase
    {
        public double MINPRICE;
        public double MAXPRICE;
        public double MINVOLUME;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy4 : FormulaBase
    {
        public double MINPRICE;
        public double MAXPRICE;
        public double MINVOLUME;
        /// <summary>
        /// N comes after the three shared bounds here and in Muddy5, which gives both the same
        /// field order.
        /// </summary>
        public double N;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy5 : FormulaBase
    {
        public double MINPRICE;
        public double MAXPRICE;
        public double MINVOLUME;
        public double N;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }
    public class IGLN : FormulaBase
    {
        /// <summary>
        /// INDI is the only string parameter besides SName.KEY; it defaults to null, and Run never
        /// reads it, so a null or empty value is not rejected.
        /// </summary>
        public string INDI;
        public double N;
        /// <summary>
        /// ISLESS is held as a double and not as a bool, and no code here says which values it
        /// takes.
        /// </summary>
        public double ISLESS;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class SName : FormulaBase
    {
        /// <summary>
        /// KEY defaults to null, and Run ignores it, so an empty or null key gives the same null
        /// result as any other.
        /// </summary>
        public string KEY;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }

    public class BullE : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class PL : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class BullH : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class BearE : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class BearH : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class TBC : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class RTM : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class FTM : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DDoji : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class GDoji : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class Hammer : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class MDS : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class TWS : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DCC : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
}

/*
 * Flags bars whose close exactly equals 0.9 times the previous close rounded to two decimals,
 * behind the same timestamp and BarType gate used by GD and GU; a failed gate returns null. The IB
 * array first holds the target price for a bar and is then overwritten with that bar's 0/1 flag.
 */
using System;
using obmeno.ui.chart;
using obmeno.ui.chart.GDIPlus;
using obmeno.ui.chart.DataProvider;
using obmeno.ui;
using System.Xml;
using obmeno.ui.chart.DataProvider.StockDat;
using lib.common;
using System.Windows.Forms;
using obmeno.common;

namespace FML.Scan
{
    public class IB : obmeno.ui.chart.FormulaBase
    {
        public double P;
        public IB()
        {
            XmlDocument Doc = new XmlDocument();
            Doc.LoadXml(@"<Parameters>
        <Parameter Name = ""P"" Type=""int"" Caption=""P"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
</Parameters>");
            this.ParametersXMLDoc = Doc;
        }

        public override FormulaPackage Run(IDataProvider DP)
        {
            // int.Parse throws if BarType[0] does not hold an integer.
            int barType = int.Parse(BarType[0]);
            if (!(DP.StartDateTime.ToString("yyyyMMddHHmmss").Substring(12) == "00" && (barType >= 10 ||
                (barType == 4 && DP.EndDateTime.ToString("yyyyMMddHHmmss").Substring(10) == "1500") || barType == 1)))
            {
                return null;
            }

            double[] IB = new double[DP.Count];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                // Bar 0 has no previous close, so it keeps 0.9 times its own close as a price
                // rather than a flag; for example, 10.00 gives 9.00.
                if (i == 0)
                {
                    IB[i] = Math.Round(DP.CLOSE[i] * 0.9, 2);
                   
                }else {
                    // Rounded to cents, as for bar 0.
                    IB[i] = Math.Round(DP.CLOSE[i - 1] * 0.9, 2);
                    // The test reads the target price before it is overwritten; after this the
                    // slot holds 1 or 0. For example, a previous close of 10.00 gives 9.00, and
                    // only a close of exactly 9.00 matches.
                    if (DP.CLOSE[i] == IB[i])
                    {
                        IB[i] = 1;
                    }
                    else
                    {
                        IB[i] = 0;
                    }
                }
               
            }
            // Bars outside StartOffset..EndOffset-1 keep the default 0.
            return new FormulaPackage("IB", IB);
        }
        public override string LongName
        {
            get
            {
                return "";
            }
        }

        public override string Description
        {
            get
            {
                return "";
            }
        }
    }
}

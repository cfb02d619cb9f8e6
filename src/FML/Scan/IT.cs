/*
 * Flags bars whose close equals 1.1 times the previous close in whole cents, behind the same
 * timestamp and BarType gate as IB; Run returns null when the gate fails. Each slot of IT first
 * receives the target price and is then replaced by 1 or 0.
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
    public class IT : obmeno.ui.chart.FormulaBase
    {
        public double P;
        public IT()
         {
             XmlDocument Doc = new XmlDocument();
             Doc.LoadXml(@"<Parameters>
        <Parameter Name = ""P"" Type=""int"" Caption=""P"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
</Parameters>");
             this.ParametersXMLDoc = Doc;
         }

        public override FormulaPackage Run(IDataProvider DP)
        {
            // int.Parse throws when BarType[0] is not an integer string.
            int barType = int.Parse(BarType[0]);
            if (!(DP.StartDateTime.ToString("yyyyMMddHHmmss").Substring(12) == "00" && (barType >= 10 ||
                (barType == 4 && DP.EndDateTime.ToString("yyyyMMddHHmmss").Substring(10) == "1500") || barType == 1)))
            {
                return null;
            }

            double[] IT = new double[DP.Count];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                if (i==0)
                {
                    // Bar 0 keeps a price, not a flag. Because the rounding keeps two decimals of
                    // the cent-scaled value, a close of 10.01 gives 1101.1/100 = 11.011.
                    IT[i] = Math.Round(100 * DP.CLOSE[i]*1.1,2)/100;
                }
                else { 
                // Rounds 100*close*1.1 to a whole number, then divides by 100, so the price is in
                // whole cents, e.g. 10.01 gives 11.01.
                IT[i] = Math.Round(100 * DP.CLOSE[i - 1] * 1.1) / 100;
                    // Exact double comparison with the target price; the slot then holds 1 or 0
                    // for this bar.
                    if (DP.CLOSE[i]==IT[i])
                    {
                        IT[i] = 1;
                    }
                    else
                    {
                        IT[i] = 0;
                    }
                }
            }
            // Bars outside StartOffset..EndOffset-1 keep the default 0.
            return new FormulaPackage("IT", IT);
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

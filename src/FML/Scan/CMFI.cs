/*
 * Declares one parameter, N, typed as a string in the XML, and sets NotToUse. Run reads no bar
 * data and always returns a package named CMF.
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
    public class CMFI : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public CMFI()
        {
            this.NotToUse = true;
            this.ParametersXMLDoc = new XmlDocument();
            this.ParametersXMLDoc.LoadXml(@"<Parameters>
        <Parameter Name = ""N"" Type=""string"" Caption=""参数N"" DecimalPlace=""0""/>
</Parameters>");
        }

        public override FormulaPackage Run(IDataProvider DP)
        {
            // Passes null for both remaining constructor arguments, so no value array is built for
            // any input.
            return new FormulaPackage("CMF", null, null);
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

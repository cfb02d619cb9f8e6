/*
 * Builds MACD from three runs of the EMA formula through FormulaFacade.run. The runs with lengths
 * N1 and N2 give DIF as their difference. A third run with length N3, which is also given the DIF
 * array, gives DEA. The histogram is twice DIF minus DEA. All three arrays are returned in one
 * package, and every loop covers all of DP.Count.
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

namespace FML.Trading
    {
    public class MACD : obmeno.ui.chart.FormulaBase
    {
        public double N1;
        public double N2;
        public double N3;
        public MACD()
        {
            XmlDocument Doc = new XmlDocument();
            Doc.LoadXml(@"<Parameters>
<Parameter Name = ""N1"" Type=""int"" Caption=""N1"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
<Parameter Name = ""N2"" Type=""int"" Caption=""N2"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
<Parameter Name = ""N3"" Type=""int"" Caption=""N3"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
</Parameters>");
            this.ParametersXMLDoc = Doc;
        }

        public override FormulaPackage Run(IDataProvider DP)
        {
            EMA EMAFormula = new EMA();
            // Each run uses a new EMA instance with N set through SetParamValue.
            EMAFormula.SetParamValue("N", N1);
            FormulaPackage FP = FormulaFacade.run(EMAFormula, DP.QS, DP.BarType, Symbol, StartDateTime, EndDateTime, DP.Weight);
            // RetValue is cast to double[] and must hold at least DP.Count values for the loops
            // below.
            double[] EMAN1 = (double[])FP.RetValue;
            EMAFormula = new EMA();
            EMAFormula.SetParamValue("N", N2);
            FP = FormulaFacade.run(EMAFormula, DP.QS, DP.BarType, Symbol, StartDateTime, EndDateTime, DP.Weight);
            double[] EMAN2 = (double[])FP.RetValue;
            double[] DIF = new double[DP.Count];
            for (int i = 0; i < DP.Count; i++)
            {
                DIF[i] = EMAN1[i] - EMAN2[i];
            }
            EMAFormula = new EMA();
            EMAFormula.SetParamValue("N", N3);
            // Unlike the first two calls, this one also passes the DIF array.
            FP = FormulaFacade.run(EMAFormula, DIF, DP.QS, DP.BarType, Symbol, StartDateTime, EndDateTime, DP.Weight);
            double[] DEA = (double[])FP.RetValue;
            double[] MACD = new double[DP.Count];
            for (int i = 0; i < DP.Count; i++)
            {
                // Example: DIF 0.5 and DEA 0.3 give 0.4.
                MACD[i] = 2 * (DIF[i] - DEA[i]);
            }
            FP = new FormulaPackage("MACD", MACD);
            // The package carries DIF and DEA as branches next to the main MACD array.
            FP.AddBranch("DIF", DIF);
            FP.AddBranch("DEA", DEA);

            return FP;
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

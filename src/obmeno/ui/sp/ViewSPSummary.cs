/*
 * A UIView that pairs a Dapfor grid paint handler with a nested SummaryData type. Each SummaryData
 * is built from a ViewClientPortfolioFutureOption.SummaryFieldDefinitions and a column name. The
 * constructor builds the controls through InitializeComponent. Callers pass data in through
 * refreshSummary and a currency code with its rate through setCcy.
 */
using lib.core;
using lib.ui;
using obmeno.ui;
using System.Collections;
using lib.ui.control;
using System.Windows.Forms;
using Dapfor.Net.App;
using System.Data;
using lib.util;
using lib.ui.grid;
using Dapfor.Net.Query.Operand.Event;
using Dapfor.Net.Query.Operand;
using Dapfor.Net.Query;
using Dapfor.Net.Ui;
using Dapfor.Net;
using Dapfor.Net.Api;
using System.Runtime.CompilerServices;

namespace obmeno.ui.sp
{
    public class ViewSPSummary : UIView
    {
        /// <summary>
        /// Each instance takes its field definitions and one column name in its constructor, and
        /// exposes caption, data_value and getFieldValue to readers.
        /// </summary>
        public class SummaryData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SummaryData(ViewClientPortfolioFutureOption.SummaryFieldDefinitions a_def, string a_col_name)
            {

            }
            public string caption
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public object getFieldValue(string a_field)
            {
                return null;
            }
            public string data_value
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewSPSummary() : base()
        {
            // The controls are built before initializeUI or refreshSummary can be called on the
            // view.
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCcy(string a_ccy, decimal a_ccy_rate)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void refreshScreenSetting()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataRow getSummaryRow()
        {
            return null;
        }

        /// <summary>
        /// Marked internal, so only callers in this assembly can use it. tablePortfolio is passed
        /// by ref, so assigning it inside the method would replace the caller's table reference,
        /// not just change its rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void refreshSummary(IDictionary nominalCache, IDictionary bidCache, IDictionary askCache, DataRow currentCacc, DataTable tableCash, DataTable tableOsOrder, ref DataTable tablePortfolio)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setVisible(bool visible, string name)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grid_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
        {

        }

        public string SPANCalculatorName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetSpanCalc()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards the disposing flag to UIView unchanged.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {

        }
    }
}

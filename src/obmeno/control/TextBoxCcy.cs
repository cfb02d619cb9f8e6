/*
 * A combo box bound to the CCY lookup, which reads the rate of the currency the user has picked
 * from the selected lookup row.
 */
using System.Windows.Forms;

using Janus.Windows.GridEX.EditControls;
using lib.ui.control;
using lib.common;

namespace obmeno.control
{
    public class TextBoxCcy : UIWinCombo
    {
        public TextBoxCcy()
        {
        }

        private void InitializeComponent()
        {
        }

        [System.ComponentModel.DefaultValue("CCY")]
        public override string lookupKey
        {
            get { return "CCY"; }
            // The assigned value is discarded, so lookupKey stays "CCY" even when a designer or
            // caller sets another key.
            set { }
        }

        public override void initializeUI()
        {
            base.initializeUI();
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        /// <summary>
        /// The rate of the selected currency to the base currency (column rate of the CCY lookup); 0 when none is
        /// selected.
        /// </summary>
        public decimal getSelectedRate()
        {
            System.Data.DataRowView l_row = this.SelectedItem as System.Data.DataRowView;
            // Also returns 0 when the lookup table has no rate column, so a lookup without rates
            // never throws here.
            return l_row == null || !l_row.Row.Table.Columns.Contains("rate") ? 0 : lib.util.Library.toDecimal(l_row["rate"]);
        }

        public void changeToCcyEquivalentDisplay()
        {
        }

        public decimal getSelectedAskRate()
        {
            return 0;
        }

        public decimal getSelectedBidRate()
        {
            return 0;
        }
    }
}

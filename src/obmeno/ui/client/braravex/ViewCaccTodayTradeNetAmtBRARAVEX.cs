/*
 * Adds a function form view whose designer part declares a private struct holding a total net
 * buy/sell amount and a total turnover. The designer setup adds no controls. The handlers leave
 * the form unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.message;
using lib.ui;
using lib.util;
using lib.ui.control;
using mts.quote;
using javaswing.ui.env;
using lib.client;

namespace obmeno.ui.client.braravex
{
    public partial class ViewCaccTodayTradeNetAmtBRARAVEX : lib.ui.form.UIFunctionFormView
    {
        #region Constructors (1)

        public ViewCaccTodayTradeNetAmtBRARAVEX()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods (6)

        public override void initializeUI()
        {
        }

        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {

        }

        private void tbReport_ActionPerformed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null for any table passed in, so a caller that uses the result must allow for no
        /// DataTable.
        /// </summary>
        private DataTable ConvertGridEXToDataTable(GridEXTable a_table)
        {
            return null;
        }
        private void calcSubTotal()
        {
        }
        #endregion
    }
}

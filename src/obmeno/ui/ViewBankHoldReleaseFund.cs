/*
 * Declares a UIFunctionFormView subclass with handlers for several buttons, two value-changed
 * fields, a timer and a check box. It also holds private helpers that take no event arguments.
 * Apart from Dispose, which only hands off to the base class, none of the members shown here runs
 * a statement. The class therefore keeps no state of its own and needs its members called in no
 * particular order.
 */
using System;
using System.Windows.Forms;
using lib.common;
using lib.ui.appform;
using lib.ui.form;
using obmeno.common;
using lib.ui;
using lib.ui.appform.util;
using lib.ui.idx;
using lib.idx;
using lib.ui.appform.csv;
using lib.client;

namespace obmeno.ui
{
    public class ViewBankHoldReleaseFund : UIFunctionFormView
    {
        public ViewBankHoldReleaseFund()
            : base()
        {
        }

        private void btnReleaseAll_Click(object sender, EventArgs e)
        {
        }

        private void btnHoldAll_Click(object sender, EventArgs e)
        {
        }

        private void btnDayEndHold_Click(object sender, EventArgs e)
        {
        }

        private void retrieveAllOsFund()
        {
        }

        private void ViewBankHoldReleaseFund_Load(object sender, EventArgs e)
        {
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        private void btnRecheck_Click(object sender, EventArgs e)
        {
        }

        private void btnHoldOrder_Click(object sender, EventArgs e)
        {
        }

        private void txtCcy_ValueChanged(object sender, EventArgs e)
        {
        }

        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes the exchange as a string argument rather than reading it from a field, so a caller
        /// can name any exchange for each call.
        /// </summary>
        private void refreshMarketStatus(string a_exchange)
        {
        }

        private void dayEndNetoffTodaySell()
        {
        }

        private void dayEndRejectCash()
        {
        }

        private void btnDayEndRejectCash_Click(object sender, EventArgs e)
        {
        }

        private void dayEndReject()
        {
        }

        private void btnReleaseFundNoAPI_Click( object sender, EventArgs e )
        {
        }

        private void btnReleaseFund_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes two independent flags, a_release_all and a_release_APICall. Both are plain bools,
        /// so a caller may pass any of the four combinations.
        /// </summary>
        private void releaseSelectedFund(bool a_release_all, bool a_release_APICall)
        {
        }

       

        /// <summary>
        /// Because of params, a caller may pass only a message, and a_param then arrives as an
        /// empty array; any number of extra values may follow the message.
        /// </summary>
        private void debugOut( object a_msg, params object[] a_param )
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
        }

        private void cbEnableRejectScheduler_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes disposing to the base class, which disposes whatever the base owns. This override
        /// adds no cleanup before or after that call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        private void btnHoldWAGTD_Click(object sender, EventArgs e)
        {
        }
    }
}

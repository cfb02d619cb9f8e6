/*
 * Declares a cash withdrawal transaction view that extends ViewTrans. Its data set hooks, lookup
 * and text handlers, and most helpers are protected virtual, so a derived view can replace them
 * one at a time. The one branch with logic is in the payee bank code handler. It reads the app
 * setting debugging.user and, unless that equals debugging, runs the cross-bank payment fee check
 * with autoMatch set to false. Disposal goes straight to ViewTrans. The public static
 * checkWithdrawAmount needs no instance, so other code can call the withdrawal amount check
 * directly.
 */
namespace obmeno.ui
{
    using lib.ui.control;
    using lib.ui.events;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using lib.ui.appform;
    using lib.ui.intf;
    using lib.ui.util;
    using Newtonsoft.Json;
    using mts.intf;
    using lib.dataset;
    using Janus.Windows.GridEX;
    using lib.ui;
    using lib.device.msgbox;
    using lib.client;
    using lib.common;
    using lib.ui.cfg;
    using System.Runtime.CompilerServices;

    public class ViewTransCashWithdrawV2 : ViewTrans
    {
        /// <summary>
        /// MethodImplOptions.NoInlining is on every member of this class, so the JIT never inlines
        /// these calls and each method keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewTransCashWithdrawV2()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Passes disposing through unchanged so ViewTrans still releases its own resources; an
            // override that skipped this call would leave the base view's components undisposed.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Protected virtual, like the other data set hooks for commit, save, open and clear, so a
        /// derived view can override any one hook without touching the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void debugOut(object a_msg, params object[] a_param)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtClientAcc_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void btnOtherPayee_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtBankAcc_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void checkStatusSaveBefore(DataRow a_row)
        {
        }

        /// <summary>
        /// Static and takes the same UIDataSetControlDataSetCancelEventArgs type as
        /// datasetControl_DataSetSaveBefore, so a save-before hook can pass its own event args
        /// straight through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void checkWithdrawAmount(object a_control, string a_ccy, string a_cacc_id, 
                decimal a_amt, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void taskImport_ActionPerformed(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void setOtherTypeState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtCcy_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void refreshCcy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtGLMapping_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtDrGLMapping_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void taskPrint_ActionPerformed(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual string getReceiptReportKey()
        {
            // Returns null for every call, so a derived view has to override this method to supply
            // a non-null report key.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void cbFX_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void recalcFXTranData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtFXRate_TextChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtFXCcy_TextChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtFXFromAmt_TextChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtType_Validated(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtFXCcy_Leave(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtCcy_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unlike the neighbouring handlers, this is protected but not virtual, so subclasses can
        /// call it but cannot replace it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void getFXRate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtPayeeBankCode_ValueChanged(object sender, EventArgs e)
        {
            // When debugging.user is absent, the supplied default is used. That default is not
            // debugging, so the fee check below runs.
            string username = confUtil.getAppSetting<string>("debugging.user", "");
            // C# string inequality compares ordinally and case-sensitively, so only the exact
            // value debugging skips the check; for example, Debugging still runs it.
            if (username != "debugging")
            {
                // Within this class, this is the only caller of the fee check, and it always
                // passes false for autoMatch.
                this.checkCrossBankPaymentFee(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkCrossBankPaymentFee(bool autoMatch)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewCharge_ChargesAdded(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DataRow getClientAccBalance(string a_cacc_id, string a_ccy)
        {
            // Returns null for any account id and currency, so code using this helper must treat a
            // null row as no balance row.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewTransCashWithdrawV2_AfterTransCancelReplace(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtType_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSameBankGroup(string a_bank1, string a_bank2)
        {
            // Returns true for any two bank codes, whether they match, differ or are null, so a
            // caller branching on a false result never takes that branch.
            return true;
        }

    }

}

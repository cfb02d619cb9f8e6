/*
 * Declares a ViewTrans subclass whose shown logic forwards disposal to its base class, reports a
 * null receipt report key, and re-runs showAvailBal each time txtExchange_ValueChanged fires.
 * Among the methods it introduces, only datasetControl_DataSetClearAfter and getReceiptReportKey
 * are protected virtual. The other handlers and helpers are private, so subclasses can neither
 * override nor call them.
 */
namespace obmeno.ui
{
    using lib.device.msgbox;
    using lib.ui.appform;
    using lib.ui.control;
    using lib.ui.events;
    using lib.ui.intf;
    using lib.ui.util;
    using Newtonsoft.Json;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using lib.dataset;
    using lib.ui;
    using lib.client;
    using lib.common;
    using lib.intf;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Screen for recording a securities withdrawal from a client custody account. It derives from
    /// ViewTrans.
    /// </summary>
    public class ViewTransProductWithdrawV2 : ViewTrans
    {
        /// <summary>
        /// Public and parameterless, so the form can be created with new and no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewTransProductWithdrawV2()
        {

        }

        /// <summary>
        /// Overrides ViewTrans.initializeUI, so a caller holding a ViewTrans reference reaches this
        /// version through virtual dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Passes the disposing flag unchanged so the base class still runs its own cleanup;
            // removing this call would skip it.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// A subclass override replaces this handler outright; it must call base explicitly to keep
        /// this version running too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkStatusSaveBefore(DataRow a_row)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        /// <summary>
        /// With params, a_param is an empty array rather than null when only a message is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProductCode_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }
        
        /// <summary>
        /// Gets no arguments from txtExchange_ValueChanged, so the newly chosen exchange is not
        /// handed to it directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void showAvailBal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtClientAcc_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setCustodianAcc()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void taskImport_ActionPerformed(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewCharge_ChargesAdded(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void taskPrint_ActionPerformed(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual string getReceiptReportKey()
        {
            // Always returns null here. The method is virtual, so a subclass can supply its own
            // receipt report key.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewTransProductWithdraw_TransCancelling(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
            // Shows the available balance again whenever the exchange changes, so the figure on
            // screen follows the selected exchange.
            showAvailBal();
        }

        /// <summary>
        /// Private, so subclasses can neither override nor call this handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewTransProductWithdrawV2_AfterTransCancelReplace(object sender, EventArgs e)
        {
        }
    }
}

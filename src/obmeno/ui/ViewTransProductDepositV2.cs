/*
 * Declares a ViewTrans subclass whose shown logic forwards disposal to the base class and reports
 * a null receipt report key. Most of its handlers and helpers are private. Among the methods it
 * introduces, only getReceiptReportKey, datasetControl_DataSetClearAfter and changeAvailDate are
 * protected virtual, so those three are the only new ones a subclass can override.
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
    using lib.api.client;
    using lib.api.client.data;
    using Newtonsoft.Json.Linq;
    using lib.client;
    using lib.common;
    using Janus.Windows.CalendarCombo;
    using obmeno.ui.report;
    using obmeno.ui.view;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Screen for recording a securities deposit into a client custody account. It derives from
    /// ViewTrans.
    /// </summary>
    public class ViewTransProductDepositV2 : ViewTrans
    {
        /// <summary>
        /// Public and parameterless, so the form can be created with new and no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewTransProductDepositV2()
        {
        }

        /// <summary>
        /// Overrides ViewTrans.initializeUI and stays public, so a caller holding a ViewTrans
        /// reference reaches this version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards the disposing flag unchanged so the base class runs its own cleanup.
            // Without this call the base Dispose logic would be skipped for this form.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Private and non-virtual, so only this class can call it and no subclass can replace it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Private, so a subclass can neither override nor call this handler; changing what happens
        /// here means editing this class.
        /// </summary>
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
        /// With params, a_param is an empty array rather than null when the caller passes only a
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtTranDate_Validated(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtClientAcc_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProductCode_ValueChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void showAvailBal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setCustodianAcc()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setProductAvgPrice()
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
        private void taskUpload_ActionPerformed(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewCharge_ChargesAdded(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewTransProductDeposit_TransCancelling(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A subclass override replaces this handler's body outright; calling
        /// base.datasetControl_DataSetClearAfter from the override keeps this version running as
        /// well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtType_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Parameterless and protected virtual, so a subclass can swap in its own version and any
        /// caller gets that version through virtual dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void changeAvailDate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProductCode_Leave(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtTranDate_ValueChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewTransProductDepositV2_AfterTransCancelReplace(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Private, unlike the protected virtual ClearAfter handler above, so subclasses cannot
        /// change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }
    }
}

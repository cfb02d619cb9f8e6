/*
 * Declares a ViewTrans subclass whose shown logic forwards disposal to the base class and reports
 * a null receipt report key. Its other members are handler-shaped or helper methods. Most are
 * protected virtual, so a subclass can replace any of them. getFXRate is protected but not
 * virtual, and InitializeComponent plus the last four handlers are private, so a subclass cannot
 * change those.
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
    using obmeno.ui.view;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Screen for recording a client cash deposit. It derives from ViewTrans, and every member is
    /// marked NoInlining so that each one keeps its own stack frame.
    /// </summary>
    public class ViewTransCashDepositV2 : ViewTrans
    {
        /// <summary>
        /// Public and parameterless, so the form can be created with new and no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewTransCashDepositV2()
        {
        }

        /// <summary>
        /// Overrides ViewTrans.initializeUI and stays public, so code holding only a ViewTrans
        /// reference reaches this version through virtual dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        /// <summary>
        /// Follows the Windows Forms Dispose(bool) pattern: disposing is true when Dispose is
        /// called explicitly and false when it runs from a finalizer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Passes the same disposing flag on, so the base class still runs its own cleanup for
            // this form; leaving this call out would skip that cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Private and non-virtual, so only this class can call it and subclasses cannot replace
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// As a protected virtual member, a subclass override replaces this handler outright; the
        /// override must call base explicitly if this class's version should still run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        /// <summary>
        /// Because of params, callers may pass any number of extra values after the message; with
        /// none, a_param arrives as an empty array, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void debugOut(object a_msg, params object[] a_param)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtBankAcc_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void changeAvailDate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtType_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtTranDate_Validated(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtClientAcc_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void taskImport_ActionPerformed(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtType_Validated(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void setOtherTypeState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        /// <summary>
        /// Takes a single DataRow rather than a whole table, so callers hand it one record at a
        /// time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void checkStatusSaveBefore(DataRow a_row)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void txtCcy_ValueChanged(object sender, EventArgs e)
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
        protected virtual void txtCrGLMapping_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void taskPrint_ActionPerformed(object sender, EventArgs e)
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
        protected virtual void ViewTransProductDeposit_TransCancelling(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Protected but not virtual, unlike its neighbours, so a subclass can call it but not
        /// override it; a same-named method in a subclass would only hide it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void getFXRate()
        {
        }

        /// <summary>
        /// Private, so unlike the protected virtual handlers above, a subclass can neither override
        /// nor call it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtFXCcy_Leave(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtCcy_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtTranDate_ValueChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewTransCashDepositV2_AfterTransCancelReplace(object sender, EventArgs e)
        {
        }

    }

}

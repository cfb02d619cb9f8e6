/*
 * Form view for a cash-move screen, built on UIControlFormView. The constructor builds the
 * designer layout, and Dispose releases the designer's component container before handing off to
 * the base. The dataset, type, currency and account handlers and the hooks beforeSave,
 * initializeUI and filterBankAcc all have empty bodies. The two query helpers return fixed values,
 * null and default(DateTime). debugOut forwards diagnostic text to LibCore with a location prefix.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.api;
using lib.core;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.events;
using mts.api;
using mts.core;
using obmeno.order;
using obmeno.ui;
using mts.util;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    public partial class ViewCashMoveSCN : UIControlFormView
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewCashMoveSCN()
        {
            // InitializeComponent has an empty body, so the constructor adds no controls and wires
            // no handlers of its own.
            this.InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, meaning Dispose was called
            // directly rather than from a finalizer.
            if (disposing)
            {
                // The container stays null when no designer components were registered, so the
                // check avoids a null dereference.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // This runs on both paths, so the base view always releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <param name="a_info"></param>
        protected virtual void beforeSave(CaccCashMoveInfo a_info)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public override void initializeUI()
        {
        }

        /// <summary>
        /// Builds a stack-trace prefix from frame offset 1 and passes the message and its format
        /// parameters on to LibCore.debugOut.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            StackTraceInfo info = new StackTraceInfo(1);
            LibCore.debugOut(info.getLogPrefix() + a_msg, a_param);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected DataRow getClientInfo()
        {
            // Always null, so any caller must handle a missing client row.
            return null;
        }

        #region UI Events
        /// <summary>
        /// The cancel-capable event args are left untouched, so a save is never stopped here.
        /// </summary>
        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected DateTime getWithdrawMinBankDate()
        {
            // default(DateTime) equals DateTime.MinValue, so no bank date compares as earlier than
            // this minimum.
            return default(DateTime);
        }

        private void txtType_ValueChanged(object sender, EventArgs e)
        {
        }

        private void filterBankAcc()
        {
        }
        #endregion //UI Events

        private void txtCcy_ValueChanged(object sender, EventArgs e)
        {
        }

        private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
        {
        }
    }
}

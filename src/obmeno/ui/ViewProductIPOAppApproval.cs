/*
 * IPO application approval screen. The checked grid rows are approved or rejected one by one, and
 * each step first raises BeforeApprove so a subscriber can cancel it. Errors from single rows are
 * collected and thrown together after the screen has been refreshed. The retrieval condition
 * limits the list to initial settlements that are APPROVED or REJECTED on orders with status NEW.
 */
using lib.data;
using lib.data.garteto.master;
using lib.ui;
using lib.ui.about;
using lib.ui.exception;
using lib.ui.form;
using lib.util;
using System;
using System.Collections;
using System.Data;
using System.Windows;
using System.Windows.Forms;


namespace obmeno.ui
{


    public class ViewProductIPOAppApproval : UIFunctionFormView
    {
        /// <summary>
        /// Subscribers get cancellable event arguments; setting Cancel stops the current approve or
        /// reject step.
        /// </summary>
        public delegate void TransactionCancelEventHandler(System.Object sender, TransactionCancelEventArgs e);

        public event TransactionCancelEventHandler BeforeApprove;
        public class TransactionCancelEventArgs : System.ComponentModel.CancelEventArgs
        {
            public TransactionCancelEventArgs()
            {
            }
        }
        public class Setting
        {
            public Setting()
            {
            }
        }

        public ViewProductIPOAppApproval()
            : base()
        {
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {

        }

        #endregion

        public override void initializeUI()
        {
            base.initializeUI();
            InitializeComponent();

            // Refresh is enabled but kept hidden.
            taskRefresh.Enabled = true; // always enabled before filter is specified (required to access UnlockEdit attribute)
            taskRefresh.Visible = false;
        }
        /// <summary>
        /// Each parameter has its value in the plain row and its qualified column in the SQL row.
        /// The settlement status accepts two values in one comma-separated string.
        /// </summary>
        protected virtual void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
        {
            a_param.setValue(ViewInitialSettlement.PRM_SETT_STAT, "APPROVED,REJECTED");
            a_sql_param.setValue(ViewInitialSettlement.PRM_SETT_STAT, "SP.PREIPO."+ViewInitialSettlement.ColInitialSettlementStatus);

            a_param.setValue(ViewInitialSettlement.PRM_ORD_STAT, "NEW");
            a_sql_param.setValue(ViewInitialSettlement.PRM_ORD_STAT, "CO.PREIPO."+ViewInitialSettlement.ColClOrderStatus);
        }

        public override void setMiscSettings(string a_setting)
        {
        }

        /// <summary>
        /// Returns the grid's checked items, not the focused row.
        /// </summary>
        protected IList getSelectedRows()
        {
            Trace.methodBegin();
            IList l_dataRows = viewData.getCheckedItems();
            Trace.methodEnd();

            return l_dataRows;
        }

        public override string getMiscSettings()
        {
            return null;
        }

        /// <summary>
        /// Rebinds the grid data, then closes and reopens its initialization.
        /// </summary>
        protected void refreshScreen()
        {
            Trace.methodBegin();
            this.viewData.DataBind();
            this.viewData.EndInitialize(true);
            this.viewData.BeginInitialize(false);
            Trace.methodEnd();

        }


        #region eventhandlers


        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.refreshScreen();
        }



        private void btnApprove_Click(object sender, EventArgs e)
        {
            Trace.methodBegin();
            ApplicationExceptions l_exceptions = new ApplicationExceptions();

			// Each checked row is handled in its own try, so one failure does not stop the others.
			IList l_orderRows = this.getSelectedRows();
            foreach (DataRow l_orderRow in l_orderRows)
            {
                try
                {
                    // Reads the first row of the initial settlement view's data. An empty table
                    // throws here, and the error is collected for that row.
                    DataTable l_tradeTable = CurrentForm.data(ViewInitialSettlement.ViewId);
                    DataRow l_tradeRow = l_tradeTable.Rows[0];

					TransactionCancelEventArgs l_ta = new TransactionCancelEventArgs();
					// With no subscriber, nothing can cancel and the row passes.
					if (BeforeApprove != null)
						BeforeApprove(this, l_ta);
					if (l_ta.Cancel == true)
					    throw new System.Exception("Operation Cancelled");
                }
                catch (Exception ex)
                {
                    l_exceptions.addException(ex);
                }
            }

            // The screen is refreshed before the collected errors are thrown, and the ready status
            // is set only when none occurred.
            refreshScreen();

            if (l_exceptions.Count > 0)
                throw l_exceptions;

            status.setReady();

            Trace.methodEnd();
        }


        private void btnReject_Click(object sender, EventArgs e)
        {
            Trace.methodBegin();

            ApplicationExceptions l_exceptions = new ApplicationExceptions();

            IList l_orderRows = this.getSelectedRows();
            // Rejection takes at most one checked row; two or more throw before any dialog opens.
            if (l_orderRows.Count > 1)
            {
                l_exceptions.addException(new ApplicationException("You are not allowed to reject in a batch mode."));
                throw l_exceptions;
            }
            foreach (DataRow l_orderRow in l_orderRows)
            {
                try
                {

                    DataTable l_tradeTable = CurrentForm.data(ViewInitialSettlement.ViewId);
                    DataRow l_idrow = l_tradeTable.Rows[0]; // main row

                    // A reason dialog is shown; cancelling it returns at once, skipping the
                    // refresh and the ready status.
                    TReason tReason = new TReason();
                    Viewer l_dialog = Viewer.getInstance();
                    l_dialog.Content = tReason;

                    DialogResult dr = l_dialog.ShowDialog();

                    if (System.Windows.Forms.DialogResult.Cancel == dr)
                        return;

	                // Rejection raises the same BeforeApprove event, so one subscriber can cancel
	                // both actions.
	                TransactionCancelEventArgs l_ta = new TransactionCancelEventArgs();
	                if (BeforeApprove != null)
		                BeforeApprove(this, l_ta);
	                if (l_ta.Cancel == true)
		                throw new Exception("Rejection Cancelled");

                    // The chosen reason text is written into the reject-reasons column of the
                    // first settlement row.
                    string InitialSet = tReason.comboBox1.Text;
                    l_idrow.SetField( ViewInitialSettlement.ColInitialSettlementRejectReasons, InitialSet);
                }


                catch (Exception ex)
                {
                    l_exceptions.addException(ex);
                }
            }

            refreshScreen();

            if (l_exceptions.Count > 0)
                throw l_exceptions;

            status.setReady();

            Trace.methodEnd();
        }

        #endregion

    }
}

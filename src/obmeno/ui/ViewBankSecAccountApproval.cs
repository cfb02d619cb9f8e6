/*
 * Lists bank transactions for supervisors and moves the selected rows from one workflow stage to
 * another. Each refresh builds a filter from the first role in ScreenID, loads rows of the type
 * named by trxType through BankSecTrxDesk.retrieve into the grid, and clears the remark box.
 * Approve, reject and matching each pass the selected grid rows and the typed remark to
 * BankSecTrxDesk.setStage with a from-stage and a to-stage, then refresh the screen. Approve first
 * raises BeforeApprove once per row so that handlers can hold rows back, and subclasses change the
 * listed type by overriding trxType.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Dapfor.Data;

using lib.ui.control;
using lib.ui.events;
using lib.ui.i18n;
using lib.ui.win32;
using lib.ui.form;

using lib.data;
using lib.net;
using lib.common;
using lib.client;
using lib.util;

using Janus.Windows.GridEX;

using mts.permission;

using obmeno.ui.data;
using lib.ui;
using obmeno.common;

#endregion

using obmeno.ui.CommonDialog;


namespace obmeno.ui
{
    public partial class ViewBankSecAccountApproval : UIFunctionFormView
    {
        /// <summary>
        /// Base approval screen for account transactions. ViewBankSecAccountEdda derives from it.
        /// </summary>
        public ViewBankSecAccountApproval() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This constructor builds the same controls as the parameterless one and differs only in
        /// the base constructor it calls.
        /// </summary>
        public ViewBankSecAccountApproval(String a_role) : base(a_role)
        {
            InitializeComponent();
        }


        #region UIEvent
        /// <summary>
        /// Approves the selected pending transactions that no BeforeApprove handler cancels, with the remark typed.
        /// </summary>
        private void btnApprove_Click(object sender, System.EventArgs e)
        {
            // The list collects only rows that no handler cancelled, so a cancelled row keeps its
            // current stage.
            ArrayList l_rows = new ArrayList();
            foreach (System.Data.DataRow l_row in getSelectedRows())
            {
                // Each row gets a new args object, so a cancel on one row does not carry over to
                // the next. The args hold no reference to the row.
                TransactionCancelEventArgs l_args = new TransactionCancelEventArgs();
                // With no subscribers, every selected row is approved.
                if (BeforeApprove != null)
                {
                    BeforeApprove(this, l_args);
                }
                if (!l_args.Cancel)
                {
                    l_rows.Add(l_row);
                }
            }
            // Rows move from stage P to A. setStage is still called when the list is empty, for
            // example when nothing is selected or every row was cancelled.
            BankSecTrxDesk.setStage(l_rows, "P", "A", taRemark.Text);
            // The refresh reloads the grid and clears the remark, so each remark is used for one
            // action only.
            refreshScreen();
        }

        public delegate void TransactionCancelEventHandler(object sender, TransactionCancelEventArgs e);

        /// <summary>
        /// Raised once for each selected row before approval. Setting Cancel to true leaves that
        /// row out of the stage change.
        /// </summary>
        public event TransactionCancelEventHandler BeforeApprove;

        private void btnReject_Click(object sender, System.EventArgs e)
        {
            // Reject has no BeforeApprove check, so every selected row moves from stage P to R.
            BankSecTrxDesk.setStage(getSelectedRows(), "P", "R", taRemark.Text);
            refreshScreen();
        }
        #endregion

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        
        #endregion


        #region InitializeComponent

        /// <summary>
        /// Approve on the toolbar is wired to btnApprove_Click, and the Reject and Matching buttons
        /// are wired to their own click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsTodayTransaction = new System.Windows.Forms.ToolStripButton();
            this.gsApprove = new System.Windows.Forms.ToolStripButton();
            this.gsStart = new System.Windows.Forms.ToolStripButton();
            this.gsAmend = new System.Windows.Forms.ToolStripButton();
            this.gtPreview = new System.Windows.Forms.ToolStripButton();
            this.tbExportVoucher = new System.Windows.Forms.ToolStripButton();
            this.chkBack = new UICheckBox();
            this.btnReject = new UIButton();
            this.gridData = new UIGrid();
            this.btnMatching = new UIButton();
            this.taRemark = new UITextBox();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.tsTodayTransaction.Name = "tsTodayTransaction";
            this.tsTodayTransaction.Text = "Today";
            this.tsTodayTransaction.CheckOnClick = true;
            this.gsApprove.Name = "gsApprove";
            this.gsApprove.Text = "Approve";
            this.gsApprove.Click += new System.EventHandler(this.btnApprove_Click);
            this.gsStart.Name = "gsStart";
            this.gsStart.Text = "Start";
            this.gsAmend.Name = "gsAmend";
            this.gsAmend.Text = "Amend";
            this.gtPreview.Name = "gtPreview";
            this.gtPreview.Text = "Preview";
            this.tbExportVoucher.Name = "tbExportVoucher";
            this.tbExportVoucher.Text = "Export Voucher";
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsTodayTransaction, this.gsStart, this.gsAmend, this.gsApprove, this.gtPreview, this.tbExportVoucher });
            // 
            // chkBack
            // 
            this.chkBack.Name = "chkBack";
            this.chkBack.Text = "Back Date";
            this.chkBack.Location = new System.Drawing.Point(200, 32);
            // 
            // btnMatching
            // 
            this.btnMatching.Name = "btnMatching";
            this.btnMatching.Text = "Matching";
            this.btnMatching.Location = new System.Drawing.Point(8, 30);
            this.btnMatching.Click += new System.EventHandler(this.btnMatching_Click);
            // 
            // btnReject
            // 
            this.btnReject.Name = "btnReject";
            this.btnReject.Text = "Reject";
            this.btnReject.Location = new System.Drawing.Point(100, 30);
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // gridData
            // 
            this.gridData.Name = "gridData";
            this.gridData.Location = new System.Drawing.Point(8, 130);
            this.gridData.Size = new System.Drawing.Size(600, 300);
            // 
            // taRemark
            // 
            this.taRemark.Name = "taRemark";
            this.taRemark.Multiline = true;
            this.taRemark.Location = new System.Drawing.Point(8, 64);
            this.taRemark.Size = new System.Drawing.Size(400, 60);
            // 
            // ViewBankSecAccountApproval
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkBack, this.btnMatching, this.btnReject, this.taRemark, this.gridData, this.toolStrip });
            this.SetName("ViewBankSecAccountApproval");
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Sets the EDDA title for the two supervisor roles listed and adjusts the approve and
        /// back-date controls.
        /// </summary>
        public override void initializeUI()
        {
            // The base setup runs first, so the title set below takes precedence over any title
            // the base sets.
            base.initializeUI();
            
            /// 2013-08-30
            /// Begin Support for Mult Role
            string vrRoleId = this.ScreenID;

            // ScreenID may hold several roles separated by commas, and only the first one counts.
            // A null ScreenID stays null and matches no case.
            string[] vrRoleArray = (vrRoleId ?? string.Empty).Split(new char[] { ',' });
            if (vrRoleId != null)
            {
                // For example, a ScreenID of "A,B" leaves "A" for the switch below.
                vrRoleId = vrRoleArray[0];
            }

            switch (vrRoleId)
            {
                // Only these two roles change the title. The SecFundApproval and FundApproval
                // supervisor roles keep the default title here, although they do filter in
                // initRetreiveCondition.
                case SecAccountApproval.Role.BankTrxSupervisor:
                    this.title = "EDDA Processing";
                    this.Text = this.title;
                    break;
                case AccountApproval.Role.BankTrxSupervisor:
                    this.title = "EDDA Processing";
                    this.Text = this.title;
                    break;
            }

            /// initialize menu
            if (TheApp.BackDateTransaction)
            {
                // This applies only when back-dated entry is on. Approve is hidden while the today
                // filter is checked and shown otherwise. Without back-dating, its visibility is
                // left as designed.
                if (tsTodayTransaction.Checked)
                {
                    gsApprove.Visible = false;
                }
                else
                {
                    gsApprove.Visible = true;
                }
            }

            // set visibility for back date transaction
                this.chkBack.Visible = false;
            // The grid loads only after the title and toolbar are set.
            refreshScreen();
        }

        #region Validator routine

        /// <summary>
        /// All four BankTrxSupervisor roles get the same filter: buy/sell code C at stage P. Any
        /// other role leaves the parameters unchanged.
        /// </summary>
        protected virtual void initRetreiveCondition(
            ParameterRow a_param,
            SqlParameterRow a_sql_param)
        {
            /// 2013-08-30
            /// Begin Support for Mult Role
            string vrRoleId = this.ScreenID;

            // As in initializeUI, only the first comma-separated role counts.
            string[] vrRoleArray = (vrRoleId ?? string.Empty).Split(new char[] { ',' });
            if (vrRoleId != null)
            {
                vrRoleId = vrRoleArray[0];
            }

            // For example, when the first role is FundApproval's supervisor role, the ParameterRow
            // that reaches retrieve carries BUY_SELL C and STAGE P.
            switch (vrRoleId)
            {
                case SecAccountApproval.Role.BankTrxSupervisor:
                    a_param.SetValue("BUY_SELL", "C");
                    a_param.SetValue("STAGE", "P");
                    break;
                case SecFundApproval.Role.BankTrxSupervisor:
                    a_param.SetValue("BUY_SELL", "C");
                    a_param.SetValue("STAGE", "P");
                    break;
                case AccountApproval.Role.BankTrxSupervisor:
                    a_param.SetValue("BUY_SELL", "C");
                    a_param.SetValue("STAGE", "P");
                    break;
                case FundApproval.Role.BankTrxSupervisor:
                    a_param.SetValue("BUY_SELL", "C");
                    a_param.SetValue("STAGE", "P");
                    break;
            }
        }

        /// <summary>
        /// The screen keeps no extra settings. Its setter ignores the argument and its getter
        /// returns null.
        /// </summary>
        public override void setMiscSettings(string a_setting)
        {

        }

        protected IList getSelectedRows()
        {
            // Approve, reject and matching all read the selection through this method, so each
            // acts on the rows selected in the grid.
            return BankSecTrxDesk.selectedRows(gridData);
        }

        public override string getMiscSettings()
        {
            return null;
        }

        #endregion

        #region Miscellaneous Routine

        /// <summary>
        /// Every refresh clears the remark box, including refreshes from the timer.
        /// </summary>
        protected void refreshScreen()
        {
            TheApp.Invoke();
            ParameterRow l_param = new ParameterRow();
            // A new ParameterRow is built on every refresh, so no filter value from an earlier
            // refresh remains.
            initRetreiveCondition(l_param, new SqlParameterRow());
            // trxType is virtual, so a subclass gets a different transaction type from the same
            // retrieve call.
            gridData.DataSource = BankSecTrxDesk.retrieve(trxType, l_param);
            taRemark.ResetText();
        }

        /// <summary>The type of the transactions the desk lists.</summary>
        protected virtual string trxType
        {
            get { return "ACCOUNT"; }
        }


        #endregion

        #region GUI Event Routines

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            refreshScreen();
        }

        /// <summary>
        /// This gives subclasses access to the grid. The EDDA screen uses it in its own designer
        /// setup.
        /// </summary>
        protected UIGrid grid
        {
            get
            {
                return this.gridData;
            }
        }

       
        #endregion
       

        private void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
		}

        private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
        }

        private void taskFilter_ActionPerformed(object sender, EventArgs e)
        {
                // Any filter action hides the matching button.
                this.btnMatching.Visible = false;
        }

		#region gridData
        private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
           
        }

        private void gsAction_LinkClicked(object sender, UIGridCellEventArgs e)
        {
        }
        #endregion
        
        #region timer
        /// <summary>
        /// Each tick refreshes the screen and so clears the remark box.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            refreshScreen();
        }

        /// <summary>
        /// This class adds nothing to CancelEventArgs. Cancel starts false, so a row is approved
        /// unless a handler sets it.
        /// </summary>
        public class TransactionCancelEventArgs : System.ComponentModel.CancelEventArgs
        {
            public TransactionCancelEventArgs()
            {
            }
        }

        /// <summary>
        /// Marks the selected approved transactions as matched with the bank's record.
        /// </summary>
        private void btnMatching_Click(object sender, EventArgs e)
        {
            // Matching moves rows from stage A to M and, like reject, skips the BeforeApprove
            // check.
            BankSecTrxDesk.setStage(getSelectedRows(), "A", "M", taRemark.Text);
            refreshScreen();
        }

        private void btnEnquiry_Click(object sender, EventArgs e)
        {
            
        }
        #endregion

        public class Setting
        {
            public Setting()
            {

            }
        }
    }
}

/*
 * Loads cash move rows into tableData, shows them in a paged grid sorted newest first by
 * trade_queue_timestamp, and lets the user approve or reject the selected rows. Approve and reject
 * both work on the DataRows behind the grid selection and reload the whole screen when done. Each
 * approval first raises BeforeApprove, so subscribers can cancel that row or add steps to its
 * transaction. The role is applied only after the default constructor has built the UI. A
 * one-second timer is started in initializeUI and stopped and disposed in Dispose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using lib.streaming;
using lib.streaming.msg;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.events;
using Janus.Windows.GridEX;
using lib.ui.form;
using lib.data;
using lib.util;
using lib.info;

namespace obmeno.ui
{
    public partial class ViewCashMoveApproval : UIFunctionFormView
    {
        /// <summary>
        /// Cash transfer approval screen; the actions available depend on the role set through the
        /// constructor.
        /// </summary>
        public class Setting
        {
            public Setting()
            {
            }
        }

        public delegate void TransactionCancelEventHandler(object sender, TransactionCancelEventArgs e);

        /// <summary>
        /// Raised once for each selected row before it is approved. With no subscribers, every
        /// selected row is approved.
        /// </summary>
        public event TransactionCancelEventHandler BeforeApprove;

        public ViewCashMoveApproval()
        {
            InitializeComponent();
            init();
        }

        /// <summary>
        /// Sets the role after the default constructor has built the UI and role listeners.
        /// </summary>
        public ViewCashMoveApproval(string a_role) : this()
        {
            m_roleControl.setRole(a_role);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is stopped before it is disposed so that no Tick event arrives after
                // disposal.
                if (this.timer != null)
                {
                    this.timer.Stop();
                    this.timer.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRefresh = new UIButton();
            this.btnApprove = new UIButton();
            this.gridComm = new UIPaginatedGrid();
            this.btnReject = new UIButton();
            this.gsAction = new Janus.Windows.GridEX.GridEXStyleSheet();
            this.gsAction2 = new Janus.Windows.GridEX.GridEXStyleSheet();
            this.lblPlayerTimer = new UILabel();
            this.timer = new System.Windows.Forms.Timer();
            this.UIGroupbox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridComm)).BeginInit();
            this.SuspendLayout();
            // 
            // init
            // 
            this.Name = "ViewCashMoveApproval";
            this.Text = "Cash Transfer Dealing Deskt";
            this.Size = new System.Drawing.Size(1040, 420);

            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnApprove.Text = "Approve";
            this.btnApprove.Click += new EventHandler(this.btnApprove_Click);
            this.btnReject.Text = "Reject";
            this.btnReject.Click += new EventHandler(this.btnReject_Click);

            const bool implicitRole = true;
            this.taskRetreive.Status = implicitRole ? lib.ui.form.FunctionStripItem.StatusType.DISABLED : lib.ui.form.FunctionStripItem.StatusType.ENABLED;
            this.taskApprove.Status = implicitRole ? lib.ui.form.FunctionStripItem.StatusType.DISABLED : lib.ui.form.FunctionStripItem.StatusType.ENABLED;

            this.gsAction.Key = "action";
            this.gsAction.StyleSet(gsAction.RootTable.Columns["trade_queue_action_Text"].Key, "ButtonText");
            this.gsAction.FrozenColumns = 0;

            this.gsAction2.Key = "action";
            this.gsAction2.StyleSet(gsAction2.RootTable.Columns["trade_queue_action_Text"].Key, "ButtonText");
            this.gsAction2.FrozenColumns = 0;

            this.lblPlayerTimer.Name = "lblPlayerTimer";
            this.lblPlayerTimer.Text = "--";
            this.lblPlayerTimer.TextAlignStyle = 1;
            this.lblPlayerTimer.BackColor = System.Drawing.Color.PaleVioletRed;
            
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // UIFlowLayout
            //
            this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.gridComm)), true);
            this.UIFlowLayout.SetFlowBreak(this.lblPlayerTimer, true);

            // for paging
            gridData.RootTable.SortKeys.Clear();
            gridData.RootTable.SortKeys.Add(new GridEXSortKey(gridData.RootTable.Columns["trade_queue_timestamp"], Janus.Windows.GridEX.SortOrder.Descending));
            m_paging = new PagingController(this, gridData, pagingBox, "FKEY", true);

            addNumericGridCachedStyle(gsAction, gridData.RootTable.Columns["trade_queue_ordr_qty"], DataType.INT, true);
            addNumericGridCachedStyle(gsAction, gridData.RootTable.Columns["trade_queue_ordr_prc"], DataType.DECIMAL, true);
            addNumericGridCachedStyle(gsAction2, gridData.RootTable.Columns["trade_queue_ordr_qty"], DataType.INT, true);
            addNumericGridCachedStyle(gsAction2, gridData.RootTable.Columns["trade_queue_ordr_prc"], DataType.DECIMAL, true);

            addGridSortKey(gridData, "cashflow_ccy");
            addGridSortKey(gridData, "bank_acc_bank_id");
            addGridSortKey(gridData, "cdty_acc_cdty_id");
            addGridSortKey(gridData, "bank_acc_acc_id");

            EntryLink.EntryLinkMap fileMap = new EntryLink.EntryLinkMap();
            fileMap.put(CashMoveRoleGroupControl.AROLE_BROKER, "trade_queue_timestamp_text");
            fileMap.put(CashMoveRoleGroupControl.AROLE_CONFIRMATOR, "trade_queue_stamp_text");
            fileMap.put(CashMoveRoleGroupControl.AROLE_OPERATIONS, "trade_queue_opstamp_text");
            fileMap.put(CashMoveRoleGroupControl.AROLE_BROKER_ASSISTANCE, "trade_queue_timestamp_text");

            m_entryLink = new EntryLink(m_sessionControl, m_userControl, m_roleControl, this.m_mark, fileMap, ConstantsOrderEntry.MARK_CASHMOVE);

            m_roleControl.setApproveEnable(implicitRole);
            addRoleChangeListener(m_roleControl);
            addRoleChangeListener(m_roleGroupControl);
            addRoleChangeListener(new OrderActionControl(m_orderActionController_role, m_entryLink, this));

            this.UIGroupbox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridComm)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public override void initializeUI()
        {
            base.initializeUI();

            // The timer ticks once a second from initialisation onward.
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            // The first load happens here, after the base UI is initialised.
            refreshScreen();
        }

        /// <summary>
        /// Subclasses fill in the retrieval conditions here. The base adds none, so the retrieval
        /// runs with empty parameter rows.
        /// </summary>
        protected virtual void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
        {
        }
        
        public override void setMiscSettings(string a_setting)
        {
        }

        /// <summary>
        /// Only selected grid rows backed by a DataRowView are returned. With an empty selection
        /// the list is empty, so approve and reject just refresh.
        /// </summary>
        protected IList getSelectedRows()
        {
            ArrayList l_rows = new ArrayList();
            foreach (GridEXSelectedItem l_item in gridData.SelectedItems)
            {
                GridEXRow l_row = l_item.GetRow();
                if (l_row != null && l_row.DataRow is System.Data.DataRowView)
                {
                    l_rows.Add(((System.Data.DataRowView)l_row.DataRow).Row);
                }
            }
            return l_rows;
        }

        public override string getMiscSettings()
        {
            return null;
        }

        protected void refreshScreen()
        {
            ParameterRow l_param = new ParameterRow();
            SqlParameterRow l_sql_param = new SqlParameterRow();
            initRetreiveCondition(l_param, l_sql_param);
            // The table is cleared before the merge so that rows no longer returned drop out. A
            // merge alone would keep stale rows and update the rest.
            tableData.Clear();
            tableData.Merge(retrieveCashMoves(l_param, l_sql_param));
            clearApprove();
            handleBtnState();
        }
        
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            refreshScreen();
        }

        private void btnApprove_Click(object sender, System.EventArgs e)
        {
            foreach (System.Data.DataRow l_row in getSelectedRows())
            {
                // Each row gets new args and a new transaction, so a cancel or added step from one
                // row does not carry over to the next.
                TransactionCancelEventArgs l_args = new TransactionCancelEventArgs();
                l_args.ApprovalTable = new ApprovalTable(tableData, l_row);
                l_args.Tran = new Transaction();
                // The null check is needed because raising an event with no subscribers would
                // throw.
                if (BeforeApprove != null)
                {
                    BeforeApprove(this, l_args);
                }
                if (!l_args.Cancel)
                {
                    approveCashMove(l_row, l_args.Tran);
                }
            }
            // The reload runs once after all rows, not once per row.
            refreshScreen();
        }

        protected UIGrid grid { get { return gridData; } }

        private void btnReject_Click(object sender, System.EventArgs e)
        {
            foreach (System.Data.DataRow l_row in getSelectedRows())
            {
                // A row is rejected by its id field converted to a string, with the remark taken
                // from ViewConfirm.Remark.
                tradingEngine.rejectCaccCash(System.Convert.ToString(l_row["id"]), null, ViewConfirm.Remark);
            }
            refreshScreen();
        }

        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void taskFilter_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void gridData_RowClick(object sender, MouseEventArgs e)
        {
        }

        private void gsAction_LinkClicked(object sender, UIGridCellEventArgs e)
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
        }

        private void gsAction2_LinkClicked(object sender, UIGridCellEventArgs e)
        {
        }

        /// <summary>
        /// Cancel comes from CancelEventArgs and starts as false. The approval goes ahead unless a
        /// handler sets it to true.
        /// </summary>
        public class TransactionCancelEventArgs : CancelEventArgs
        {
            /// <summary>The rows being approved, with the one this approval is on.</summary>
            public ApprovalTable ApprovalTable;
            /// <summary>The transaction the approval runs in; handlers add their steps to it.</summary>
            public Transaction Tran;
        }
    } //end class ViewCashMoveApproval
} //end namespace

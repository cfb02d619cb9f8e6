/*
 * Deposit approval list view built on ViewCashMoveDepositApproval. At set-up it adds nine
 * read-only grid columns through a static helper and hides the transaction-type control. It also
 * hooks three events: the approve event, which queues a remark step; row clicks, which keep the
 * header checkbox and totals in step with the selection; and row loading, which relabels the bank
 * account cell. addRemark is protected, so the check and small-amount subclasses reuse the same
 * remark step. The header-check and totals logic in the row-click handler is repeated in the
 * withdrawal approval view, so a change to one usually needs the same change in the other.
 */
using System;
using System.Data;
using System.Drawing;
using obmeno.common.constant;
using Janus.Windows.GridEX;
using Janus.Data.Dapfor;
using lib.data;
using Extension;
using lib.bizlet;
using lib.util;
using lib.common;
using lib.common.renderer;
using lib.common.control;
using lib.common.constant;
using lib.ui.appform;
using System.Windows.Forms;
using lib.bizapi;
using lib.ui.control;
using static obmeno.ui.ViewCashMoveApproval;
using lib.data.filter;
using lib.security;
using lib.api;
using lib.server;
using lib.impl;

namespace obmeno.ui.client 
{
	public class ViewCashMoveDepositApprovalWELREVIA : ViewCashMoveDepositApproval
	{
		public ViewCashMoveDepositApprovalWELREVIA() : base()
		{
			//
			// This call is required by the Windows Form Designer.
			//
			InitializeComponent();
	}

		/// <summary>
		/// Public and static so any UIGrid can get the same layout. a_deposit chooses between
		/// client and company bank account columns, and every column is set to NoEdit.
		/// </summary>
		public static void initApprovalGrid(UIGrid a_grid, bool a_deposit)
		{
			// The grid font is set to a fixed 9-point face before any columns are added.
			a_grid.Font = new Font("宋体", 9F);
			UITextColumnProperty idColumnProperty = new UITextColumnProperty();
			UITextColumnProperty typeColumnProperty = new UITextColumnProperty();
			UITextColumnProperty bankAccntColumnProperty = new UITextColumnProperty();
			UITextColumnProperty bankCodeColumnProperty = new UITextColumnProperty();
			UITextColumnProperty bankColumnProperty = new UITextColumnProperty();
			UITextColumnProperty amountColumnProperty = new UITextColumnProperty();
			UITextColumnProperty currencyColumnProperty = new UITextColumnProperty();
			UITextColumnProperty seqNoColumnProperty = new UITextColumnProperty();
			UITextColumnProperty operatorColumnProperty = new UITextColumnProperty();
			idColumnProperty.ColumnName = CaccCashMoveTable.ID;
			idColumnProperty.Name = "ColId";
			idColumnProperty.Caption = "$protfolio.lbl.SendFileManage.Id";
			idColumnProperty.Width = 80;
			idColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			typeColumnProperty.ColumnName = @"tran_type_desc";
			typeColumnProperty.Name = "ColTransType";
			typeColumnProperty.Caption = "$protfolio.lbl.cash.TransType";
			typeColumnProperty.Width = 120;
			typeColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			// When a_deposit is true the account column binds to clientbankaccntname, and when it
			// is false it binds to companybankaccntname.
			bankAccntColumnProperty.ColumnName = a_deposit ? "clientbankaccntname" : "companybankaccntname";
			bankAccntColumnProperty.Name = "ColBankAccnt";
			bankAccntColumnProperty.Caption = "$protfolio.lbl.cash.Account";
			bankAccntColumnProperty.Width = 120;
			bankAccntColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			currencyColumnProperty.ColumnName = @"currencydesc";
			currencyColumnProperty.Name = "ColCurrencyType";
			currencyColumnProperty.Caption = "$protfolio.lbl.CashApproval.Currency";
			currencyColumnProperty.Width = 120;
			currencyColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			amountColumnProperty.ColumnName = @"format_amount";
			amountColumnProperty.Name = "ColAmount";
			amountColumnProperty.Caption = "$protfolio.lbl.cash.Amount";
			amountColumnProperty.Width = 120;
			amountColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			// The amount column gets its own format style object aligned to the far (right) side,
			// the same as the sequence number column below.
			amountColumnProperty.formatStyle = new UIFormatStyle();
			amountColumnProperty.formatStyle.Alignment = Janus.Windows.GridEX.TextAlignment.Far;
			seqNoColumnProperty.ColumnName = @"Seqno";
			seqNoColumnProperty.Name = "ColFollowNo";
			seqNoColumnProperty.Caption = "$protfolio.lbl.cash.FollowNo";
			seqNoColumnProperty.Width = 70;
			seqNoColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			seqNoColumnProperty.formatStyle = new UIFormatStyle();
			seqNoColumnProperty.formatStyle.Alignment = Janus.Windows.GridEX.TextAlignment.Far;
			// The bank code column follows the same deposit or company switch as the account
			// column.
			bankCodeColumnProperty.ColumnName = a_deposit ? "clientbankaccntcode" : "companybankaccntcode";
			bankCodeColumnProperty.Name = "ColClientBankAccntCode";
			bankCodeColumnProperty.Caption = "$protfolio.lbl.cash.BankAccount";
			bankCodeColumnProperty.Width = 120;
			bankCodeColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			bankColumnProperty.ColumnName = "Banklablename";
			bankColumnProperty.Name = "ColBankAccount";
			bankColumnProperty.Caption = "$protfolio.lbl.cash.Bank";
			bankColumnProperty.Width = 120;
			bankColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			operatorColumnProperty.ColumnName = "operationid";
			operatorColumnProperty.Name = "ColBankOperator";
			operatorColumnProperty.Caption = "$currentClient.lbl.cash.BankOperator";
			operatorColumnProperty.Width = 120;
			operatorColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			// The order of these Add calls is the display order: id, type, account, code, bank,
			// amount, currency, sequence number, operator.
			a_grid.Columns.Add(idColumnProperty);
			a_grid.Columns.Add(typeColumnProperty);
			a_grid.Columns.Add(bankAccntColumnProperty);
			a_grid.Columns.Add(bankCodeColumnProperty);
			a_grid.Columns.Add(bankColumnProperty);
			a_grid.Columns.Add(amountColumnProperty);
			a_grid.Columns.Add(currencyColumnProperty);
			a_grid.Columns.Add(seqNoColumnProperty);
			a_grid.Columns.Add(operatorColumnProperty);
		}

		public override void initializeUI()
		{
			// The base set-up runs before the columns are added and the handlers are attached.
			base.initializeUI();
            // Passing true gives this view the client bank account columns.
            initApprovalGrid(this.gridData, true);
			this.ctrlTranType.Visible = false;
			// Each approval now also queues a remark step through the handler below.
			this.BeforeApprove += new TransactionCancelEventHandler(ViewCashMoveDepositApprovalWELREVIA_BeforeApprove);
			this.gridData.RowClick += new MouseEventHandler(gridData_RowClick);
			this.gridData.LoadingRow += new RowLoadEventHandler(gridData_LoadingRow);
		}

		/// <summary>
		/// Loads the extended info for a_id into the confirm view, then builds an ExtendedInfo_
		/// record from the first ViewCashMove row, the confirm view's remark and the current
		/// operator. It queues that record as an approve call on a_tran, so nothing is written
		/// until the transaction runs. Rows[0] throws if the retrieve returns no ViewCashMove rows.
		/// </summary>
		protected void addRemark(string a_id, Transaction a_tran, ViewCashMoveApprovalConfirm a_view)
		{
			DataSet lobjActonDS = PkQueryHelper.retrievePureData(SecConsts.CLASS_CASH_MOVE_APPROVAL_EXTEND_INFO, SecConsts.ACTION_RETRIEVE, new object[] {a_id});
			a_view.setRowDatas(lobjActonDS);
			DataRow row = lobjActonDS.Tables["ViewCashMove"].Rows[0];
			ExtendedInfo_ lobjInfo = new ExtendedInfo_();
			// ENTRY_DATE and OPERATION_DATE come from two separate clock reads, so they can differ
			// slightly.
			lobjInfo.ENTRY_DATE = EibBSHelper.getCurrentTime();
			lobjInfo.OPERATION_DATE = EibBSHelper.getCurrentTime();
			lobjInfo.OPERATION_ID = obmeno.order.core.Transaction.getCurrentOperator();
			// The label is the local time formatted as a 14-digit yyyyMMddHHmmss string, taken
			// from DateTimeUtils rather than EibBSHelper.
			lobjInfo.LABLE = DateTimeUtils.formatDateTime(DateTimeUtils.dateTimeNow(), "yyyyMMddHHmmss");
			// The foreign key is the ID of the retrieved row, not the a_id string passed in.
			lobjInfo.FK_ID = Convert.ToString(row[CaccCashMoveTable.ID]);
			lobjInfo.REMARK = a_view.Remark;
			lobjInfo.TYPE = SecConsts.CLASS_CASH_MOVE_DEPOSIT_INFO;
			// The remark is written when the transaction runs, as one of its steps.
			a_tran.addStep(new RemoteCallObject(a_view, SecConsts.ACTION_APPROVE, new object[] {lobjInfo}));
		}

		/// <summary>
		/// Runs before each approval. It reads the row id, loads the confirm view with that id's
		/// extended info, and then addRemark loads it again with the rows for the "00"-suffixed id
		/// and queues the remark step on e.Tran.
		/// </summary>
		private void ViewCashMoveDepositApprovalWELREVIA_BeforeApprove(object sender, TransactionCancelEventArgs e)
		{
			long lintid;
			DateTime ldteCompleteDate;
			DataSet lobjActonDS;
			string firstId;
			// Convert.ToInt64 throws if the approval row id is not numeric.
			lintid = Convert.ToInt64(e.ApprovalTable.ApprovalRow["id"]);
			// The direct cast throws if the approve parameter is not a DateTime, and an empty date
			// is replaced by the local now.
			ldteCompleteDate = (DateTime)this.approveParams[this.DWApprove.CompleteDate];
			if (ldteCompleteDate == DateTimeUtils.EMPTY_DATE_TIME)
				ldteCompleteDate = DateTime.Now;
			lobjActonDS = PkQueryHelper.retrievePureData(SecConsts.CLASS_CASH_MOVE_APPROVAL_EXTEND_INFO, SecConsts.ACTION_RETRIEVE, new object[] {lintid.ToString()});
			this.ViewConfirm.setRowDatas(lobjActonDS);
			// For id 57, firstId is "5700".
			firstId = Convert.ToString(e.ApprovalTable.ApprovalRow[CaccCashMoveTable.ID]) + "00";
			addRemark(firstId, e.Tran, this.ViewConfirm);
		}

		/// <summary>
		/// Counts the selected items by walking the collection. With more than one selected, it
		/// sets the header checkbox and the totals. With exactly one selected, it stops early in
		/// check mode. With none selected, it clears all row checks, zeroes the totals, clears the
		/// approval and refreshes the buttons.
		/// </summary>
		private void gridData_RowClick(object sender, MouseEventArgs e)
		{
			int count = 0;
			GridEXSelectedItemCollection items = this.gridData.SelectedItems;
			foreach (GridEXSelectedItem item in items)
			{
				count++;
			}
			if (count > 1) 
			{
				// Editing is switched on while the checked rows are read and left on at the end,
				// with a brief switch-off in between.
				gridData.AllowEdit = InheritableBoolean.True;
				gridData.MoveFirst();
				//在多选状态下表头上的checkbox的状态
				if (gridData.CheckedSetCount == gridData.RowCount) 
				{
					gridData.DefaultHeaderCheckState = RowCheckState.Checked;
				}
				else if (gridData.CheckedSetCount > 0) 
				{
					gridData.DefaultHeaderCheckState = RowCheckState.Partial;
				}
				else 
				{
					gridData.DefaultHeaderCheckState = RowCheckState.Unchecked;
				}
				gridData.AllowEdit = InheritableBoolean.False;
				//选择总数提示
				this.ctrlTotalNum.setValue(this.gridData.SelectedItems.Count);
				//笔数合计
				this.ctrlSumTotalNo.setValue(gridData.Table.Columns["count"].Caption, ((DataTable)gridData.DataSource).Compute("sum(" + @"count" + ")", null));
				gridData.AllowEdit = InheritableBoolean.True;
			}
			else if (count == 1) 
			{
				//复核状态的工具栏不显示
				if (this.ViewMode == ViewCashMoveApprovalMode_Check) 
				{
					// In check mode a single selection returns here, so the rest of the handler
					// does not run.
					return;
				}
			}
			else 
			{
				// Every row is unchecked explicitly, so the grid and the header agree before the
				// approval is cleared.
				foreach (GridEXRow gridRow in this.gridData.GetRows())
				{
					gridRow.CheckState = RowCheckState.Unchecked;
				}
				this.gridData.DefaultHeaderCheckState = RowCheckState.Unchecked;
				//选择总数提示
				this.ctrlTotalNum.setValue(0);
				//笔数合计
				this.ctrlSumTotalNo.setValue(gridData.Table.Columns[@"count"].Caption, 0);
				//清空审批
				base.clearApprove();
				// The button state is refreshed after clearApprove, so it reflects the emptied
				// approval.
				base.handleBtnState();
			}
		}

		/// <summary>
		/// Overrides the ColBankAccnt cell text for each loaded row. A tradetable row whose Type is
		/// the CASH_IN code is labelled as a client bank account, and every other row is labelled
		/// as a company bank account.
		/// </summary>
		private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
		{
			DataRowView row = (DataRowView)e.Row.DataRow;
			if (Convert.ToString(row["A_accnt_table_id"]) == "tradetable")
			{
				// Type holds a single-character code, so the enum value is cast to char and then
				// to string before comparing.
				if (Convert.ToString(row["Type"]) == ((char)EnsembleMonetaryTransactionType.CASH_IN).ToString()) 
				{
					e.Row.Cells["ColBankAccnt"].Text = "客户银行账户";
				}
				else 
				{
					e.Row.Cells["ColBankAccnt"].Text = "公司银行账户";
				}
			}
			else 
			{
				e.Row.Cells["ColBankAccnt"].Text = "公司银行账户";
			}
		}
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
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
	}
}

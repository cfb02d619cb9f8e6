/*
 * Withdrawal approval list view built on ViewCashMoveWithdrawApproval. After the base set-up, it
 * adds nine read-only columns bound to company bank account data and hides the transaction-type
 * control. It also hooks three events. The approve event runs a validation by name and queues an
 * export call keyed on "1" plus the move id. Row clicks keep the header checkbox and totals in
 * step with the selection. Row loading relabels the bank account cell. The column layout,
 * row-click logic and row-loading logic mirror the deposit approval view.
 */
using System;
using System.Data;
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

namespace obmeno.ui.client 
{
	public class ViewCashMoveWithdrawApprovalWELREVIA : ViewCashMoveWithdrawApproval
	{
		public ViewCashMoveWithdrawApprovalWELREVIA() : base()
		{
			//
			// This call is required by the Windows Form Designer.
			//
			InitializeComponent();
	}

		/// <summary>
		/// Builds the column layout inline rather than through the deposit view's static helper, so
		/// a change to one layout does not reach the other.
		/// </summary>
		public override void initializeUI()
		{
			UITextColumnProperty idColumnProperty;
			UITextColumnProperty typeColumnProperty;
			UITextColumnProperty bankAccntColumnProperty;
			UITextColumnProperty bankCodeColumnProperty;
			UITextColumnProperty bankColumnProperty;
			UITextColumnProperty amountColumnProperty;
			UITextColumnProperty currencyColumnProperty;
			UITextColumnProperty seqNoColumnProperty;
			UITextColumnProperty operatorColumnProperty;
			// The base set-up runs before any columns are added.
			base.initializeUI();
			idColumnProperty = new UITextColumnProperty();
			typeColumnProperty = new UITextColumnProperty();
			bankAccntColumnProperty = new UITextColumnProperty();
			bankCodeColumnProperty = new UITextColumnProperty();
			bankColumnProperty = new UITextColumnProperty();
			amountColumnProperty = new UITextColumnProperty();
			currencyColumnProperty = new UITextColumnProperty();
			seqNoColumnProperty = new UITextColumnProperty();
			operatorColumnProperty = new UITextColumnProperty();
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
			// The account column always binds to the company bank account name in this view.
			bankAccntColumnProperty.ColumnName = @"companybankaccntname";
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
			// Amount and sequence number are right-aligned, each with its own format style object.
			amountColumnProperty.formatStyle = new UIFormatStyle();
			amountColumnProperty.formatStyle.Alignment = Janus.Windows.GridEX.TextAlignment.Far;
			seqNoColumnProperty.ColumnName = @"Seqno";
			seqNoColumnProperty.Name = "ColFollowNo";
			seqNoColumnProperty.Caption = "$protfolio.lbl.cash.FollowNo";
			seqNoColumnProperty.Width = 70;
			seqNoColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			seqNoColumnProperty.formatStyle = new UIFormatStyle();
			seqNoColumnProperty.formatStyle.Alignment = Janus.Windows.GridEX.TextAlignment.Far;
			bankCodeColumnProperty.ColumnName = @"companybankaccntcode";
			// This column's Name differs from the deposit grid's ColClientBankAccntCode, so code
			// that looks cells up by name must use the right one.
			bankCodeColumnProperty.Name = "ColCompanyBankAccntCode";
			bankCodeColumnProperty.Caption = "$protfolio.lbl.cash.BankAccount";
			bankCodeColumnProperty.Width = 120;
			bankCodeColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			bankColumnProperty.ColumnName = @"banklablename";
			bankColumnProperty.Name = "ColBankAccount";
			bankColumnProperty.Caption = "$protfolio.lbl.cash.Bank";
			bankColumnProperty.Width = 120;
			bankColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			operatorColumnProperty.ColumnName = @"operationid";
			operatorColumnProperty.Name = "ColBankOperator";
			operatorColumnProperty.Caption = "$currentClient.lbl.cash.BankOperator";
			operatorColumnProperty.Width = 120;
			operatorColumnProperty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			// The order of these Add calls is the display order of the columns.
			this.gridData.Columns.Add(idColumnProperty);
			this.gridData.Columns.Add(typeColumnProperty);
			this.gridData.Columns.Add(bankAccntColumnProperty);
			this.gridData.Columns.Add(bankCodeColumnProperty);
			this.gridData.Columns.Add(bankColumnProperty);
			this.gridData.Columns.Add(amountColumnProperty);
			this.gridData.Columns.Add(currencyColumnProperty);
			this.gridData.Columns.Add(seqNoColumnProperty);
			this.gridData.Columns.Add(operatorColumnProperty);
			this.ctrlTranType.Visible = false;
			// Each approval now also runs the validation and queues the export step below.
			BeforeApprove += new TransactionCancelEventHandler(ViewCashMoveWithdrawApprovalWELREVIA_BeforeApprove);
			this.gridData.RowClick += new MouseEventHandler(gridData_RowClick);
			this.gridData.LoadingRow += new RowLoadEventHandler(gridData_LoadingRow);
		}

		/// <summary>
		/// The key is "1" followed by the ToRemove() form of the move id. If that form is "42",
		/// pkey is "142" and the first id is "14200".
		/// </summary>
		private void ViewCashMoveWithdrawApprovalWELREVIA_BeforeApprove(object sender, TransactionCancelEventArgs e)
		{
			string pkey = "1" + e.ApprovalTable.ApprovalRow[CaccCashMoveTable.ID].ToRemove();
			string lstrFirstId = pkey + "00";
			// The method is chosen by its string name, so the compiler cannot check that
			// checkValidation exists or takes these two arguments.
			UIBaseCtrl.DynamicCallMethod("checkValidation", this, new object[] {lstrFirstId, e.Tran});
			// The export call is added to the approval transaction at order value 1 and carries
			// the confirm view.
			e.Tran.addStep((short)1, (lib.bizlet.RemoteCall)new ExportRemoteCall(pkey, string.Empty, true, this.ViewConfirm));
		}

		/// <summary>
		/// Follows the same rules as the deposit view. With more than one selected, it sets the
		/// header state and totals. With one selected, it stops early in check mode. With none
		/// selected, it resets the checks and totals, clears the approval and refreshes the
		/// buttons.
		/// </summary>
		private void gridData_RowClick(object sender, MouseEventArgs e)
		{
			int selectedRowCount;
			GridEXSelectedItemCollection gridEXSelectedItemCollection;
			selectedRowCount = 0;
			gridEXSelectedItemCollection = this.gridData.SelectedItems;
			foreach (GridEXSelectedItem selectedItem in gridEXSelectedItemCollection)
			{
				selectedRowCount++;
			}
			if (selectedRowCount > 1) 
			{
				// Editing is on while the rows are read and ends on, with a brief switch-off
				// before the totals are set.
				gridData.AllowEdit = InheritableBoolean.True;
				gridData.MoveFirst();
				// 在多选状态下表头上的checkbox的状态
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
				// 选择总数提示
				this.ctrlTotalNum.setValue(this.gridData.SelectedItems.Count);
				// 笔数合计
				this.ctrlSumTotalNo.setValue(gridData.Table.Columns[@"count"].Caption, ((DataTable)gridData.DataSource).Compute("sum(" + @"count" + ")", null));
				gridData.AllowEdit = InheritableBoolean.True;
			}
			else if (selectedRowCount == 1) 
			{
				// 复核状态的工具栏不显示
				if (this.ViewMode == ViewCashMoveApprovalMode_Check) 
				{
					return;
				}
			}
			else 
			{
				// 审批记录表单页面，以及全部删除时执行
				// 初始化合计字段以及state字段
				foreach (GridEXRow gridRow in this.gridData.GetRows())
				{
					// Every row check is reset so the rows and the header agree before
					// clearApprove.
					gridRow.CheckState = RowCheckState.Unchecked;
				}
				this.gridData.DefaultHeaderCheckState = RowCheckState.Unchecked;
				// 选择总数提示
				this.ctrlTotalNum.setValue(0);
				// 笔数合计
				this.ctrlSumTotalNo.setValue(gridData.Table.Columns[@"count"].Caption, 0);
				// 清空审批
				base.clearApprove();
				base.handleBtnState();
			}
		}

		/// <summary>
		/// A tradetable row whose Type is the CASH_OUT code is labelled as a client bank account,
		/// and every other row is labelled as a company bank account.
		/// </summary>
		private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
		{
			DataRowView row = (DataRowView)e.Row.DataRow;
			if (Convert.ToString(row["A_accnt_table_id"]) == "tradetable")
			{
				if (Convert.ToString(row["Type"]) == ((char)EnsembleMonetaryTransactionType.CASH_OUT).ToString()) 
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

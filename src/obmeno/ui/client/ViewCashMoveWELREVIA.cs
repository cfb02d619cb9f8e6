/*
 * Cash-move entry view. It chooses which remark textbox feeds the REMARK field and copies that
 * remark into the move on insert. It clears both remark boxes when the dataset is cleared. It also
 * offers a withdraw-all action that fills in the client's available cash for the move's currency.
 * initializeUI sets the transaction-type converter before the base set-up runs, then fills the
 * type combo and wires the handlers.
 */
using lib.data;
using Extension;
using lib.bizlet;
using lib.util;
using lib.ui.appform;
using obmeno.common.constant;
using obmeno.order;
using obmeno.order.core;
using obmeno.ui.AccntPayment;
using System;

namespace obmeno.ui.client 
{
	public partial class ViewCashMoveWELREVIA : ViewCashMove
	{
		public ViewCashMoveWELREVIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Accepts a message and parameters and does nothing with them.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		protected override void beforeSave(CaccCashMoveInfo a_info)
		{
			// The base save preparation runs first, and the remark is copied only for inserts, so
			// updates keep their stored remark.
			base.beforeSave(a_info);
			if (a_info.OpCode == MTSConstants.OP_INSERT) 
			{
				// Type index 6 takes the withdraw remark, and every other index takes the deposit
				// remark.
				a_info.Remark = (txtType.SelectedIndex == 6 ? this.txtWithdrawRemark.Text : this.txtDepositRemark.Text);
			}
		}

		public override void initializeUI()
		{
			// The converter is assigned before base.initializeUI, so it is already in place during
			// the base set-up.
			this.transType.Convert = transTypeConvert;
			base.initializeUI();
			transTypeHandler.fillTransTypeCombo(txtType);
			resetAdditionalRemarkControl();
			this.DatasetControl.DataSetClearAfter += datasetControl_DataSetClearAfter;
			tbWithdrawAll.ActionPerformed += tbWithdrawAll_ActionPerformed;
		}

		private void txtType_ValueChanged(object sender, EventArgs e)
		{
			resetAdditionalRemarkControl();
		}

		private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// Both boxes are emptied together, so no remark from a cleared record carries over.
			this.txtDepositRemark.Text = this.txtWithdrawRemark.Text = "";
		}

		private void txtDepositRemark_TextChanged(object sender, EventArgs e)
		{
			// Each change is written straight into the REMARK field, and both boxes write the same
			// field, so the box edited last wins.
			this.InputView.GetFieldView(CaccCashMoveTable.REMARK).DataValue.StringValue = this.txtDepositRemark.Text;
		}

		private void txtWithdrawRemark_TextChanged(object sender, EventArgs e)
		{
			this.InputView.GetFieldView(CaccCashMoveTable.REMARK).DataValue.StringValue = this.txtWithdrawRemark.Text;
		}
		/// <summary>
		/// 根据现金划账的类型，设置划款原因的输入框
		/// </summary>
		private void resetAdditionalRemarkControl()
		{
		}
		/// <summary>
		/// Makes the entry a withdrawal of the client's whole available cash (balance less held) in the currency chosen.
		/// </summary>
		private void tbWithdrawAll_ActionPerformed(object sender, EventArgs e)
		{
			// Throws AppException when no client is selected, before anything is read from the
			// trading engine.
			System.Data.DataRow l_client = getClientInfo();
			if (l_client == null)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Client");
			}
			System.Data.DataRow l_move = currentEditingRow(tableMove);
			decimal l_available = 0;
			ITradingEngine l_engine = (ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
			// The move's currency is compared with every cash position row, and the last matching
			// row sets the value. With no match, the amount stays 0.
			foreach (System.Data.DataRow l_cash in l_engine.getCashPosition(l_client["client_acc_id"].ToString()).Rows)
			{
				if (l_cash["ccy"].ToString() == l_move["ccy"].ToString())
				{
					// Available cash is balance minus held amount, so a balance of 1000 with 200
					// held gives 800.
					l_available = Library.toDecimal(l_cash["cash_bal"]) - Library.toDecimal(l_cash["hold_amt"]);
				}
			}
			// The type and amount are written straight into the row being edited, which turns the
			// entry into a withdrawal.
			l_move["tran_type"] = "Withdraw";
			l_move["amount"] = l_available;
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

/*
 * Check-stage withdrawal approval view. Its update handler asks a database function whether the
 * two checker ids pass the operator check, and on failure shows an error and stops. On success, it
 * queues the remark step for the move id with "00" appended and applies it through the base view.
 */
using lib.common.control;
using lib.data;
using lib.data.filter;
using Extension;
using obmeno.common.constant;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace obmeno.ui.client 
{
	public class ViewCashMoveWithdrawAppCheckWELREVIA : ViewCashMoveWithdrawApprovalWELREVIA
	{
		public ViewCashMoveWithdrawAppCheckWELREVIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			// Both checker ids and the move id come from the grid's current row.
			DataRow row = this.ViewTable.CurrentDataRow;
			// 判断现金划账审核操作柜员是否是同一人;
			if (!Convert.ToBoolean(EibAppHelper.execClisql("SELECT dbSysOper.f0acSysOperIDQ(" + row[CaccCashMoveTable.CHECKER_ID].ToRemove() + ", " + row[CaccCashMoveTable.WITHDRAW_CHECKER_ID].ToRemove() + ")").Tables[0].Rows[0][0])) 
			{
				// The error lists the transaction group and both ids, for example "(A,B)".
				MsgBox.ShowErrMsg(MsgUtils.formatMsgWithParams("$currentClient.err.QE13002",new object[] {MTSConstants.CONS_TRAN_GROUP_CASH_MOVE_DEPOSIT, @"(" + row[CaccCashMoveTable.CHECKER_ID].ToRemove() + @"," + row[CaccCashMoveTable.WITHDRAW_CHECKER_ID].ToRemove() + @")"}));
				return;
			}
			// For id 123, firstId is "12300".
			string firstId = Convert.ToString(row[CaccCashMoveTable.ID]) + "00";
			// The remark step is added before callApply so that it is part of the apply.
			addRemark(firstId, tranForApprove(), this.ViewConfirm);
			base.callApply();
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

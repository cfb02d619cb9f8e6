/*
 * Extended withdrawal approval view. It limits the retrieve to the session's business unit, to
 * status 0 and to the BSSUBBATCH batch. Before each approval it runs checkValidation by name and
 * queues an export call. Unlike ViewCashMoveWithdrawApprovalWELREVIA, it passes pkey itself to the
 * validation, without the "00" suffix.
 */
using lib.data;
using lib.data.filter;
using Extension;
using obmeno.common.constant;
using static obmeno.ui.ViewCashMoveApproval;

namespace obmeno.ui.client 
{
	public class ViewCashMoveWithdrawExApprovalWELREVIA : ViewCashMoveWithdrawApproval
	{
		public ViewCashMoveWithdrawExApprovalWELREVIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			BeforeApprove += new TransactionCancelEventHandler(ViewCashMoveWithdrawExApprovalWELREVIA_BeforeApprove);
	}

		/// <summary>
		/// Only a_sql_param is filled, and status is the literal 0.
		/// </summary>
		protected override void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
		{
			//客户业务单位代码
			a_sql_param[CaccCashMoveTable._B_BSNO] = M_lobjClientContext.Current.Session.getUnitID();
			//状态(未审核)
			a_sql_param[CaccCashMoveTable.STATUS] = 0;
			//报文批次
			a_sql_param[CaccCashMoveTable.PLT_HEADER] = ReadSysPara.GetSysPara(MTSConstants.BSSUBBATCH);
		}
		/// <summary>
		/// 设置事务处理时增加双人复核操作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ViewCashMoveWithdrawExApprovalWELREVIA_BeforeApprove(object sender, TransactionCancelEventArgs e)
		{
			// The key is "1" followed by the ToRemove() form of the move id.
			string pkey = "1" + e.ApprovalTable.ApprovalRow[CaccCashMoveTable.ID].ToRemove();
			// The method is chosen by its string name, so a rename or a signature change is not
			// caught at compile time.
			lib.common.control.UIBaseCtrl.DynamicCallMethod("checkValidation", this, new object[] {pkey, e.Tran});
			// The export call is added at order value 1 of the approval transaction.
			e.Tran.addStep((short)1, (lib.bizlet.RemoteCall)new ExportRemoteCall(pkey, string.Empty, true, this.ViewConfirm));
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

using lib.common.control;
using lib.data;
using lib.data.filter;
using Extension;
using obmeno.common.constant;
using static obmeno.ui.ViewCashMoveApproval;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace obmeno.ui.client 
{
	/// <summary>
	/// 小金额深圳存款审核view
	/// </summary>
	public class ViewCashMoveSmallAmtDepositApprovalWELREVIA : ViewCashMoveDepositApprovalWELREVIA
	{
		public ViewCashMoveSmallAmtDepositApprovalWELREVIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	}

		protected override void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
		{
			//客户业务单位代码
			a_sql_param[CaccCashMoveTable._B_BSNO] = M_lobjClientContext.Current.Session.getUnitID();
			//状态(未审核)
			a_sql_param[CaccCashMoveTable.STATUS] = Convert.ToInt32(MTSConstants.FLAG_FALSE);
			//报文批次
			a_sql_param[CaccCashMoveTable.PLT_HEADER] = ReadSysPara.GetSysPara(MTSConstants.BSSUBBATCH);
		}

		/// <summary>
		/// 设置事务处理时增加双人复核操作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ViewCashMoveSmallAmtDepositApprovalWELREVIA_BeforeApprove(object sender, TransactionCancelEventArgs e)
		{
			//业务流水号
			string firstId = Convert.ToString(e.ApprovalTable.ApprovalRow[CaccCashMoveTable.ID]) + "00";
			addRemark(firstId, e.Tran, this.ViewConfirm);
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

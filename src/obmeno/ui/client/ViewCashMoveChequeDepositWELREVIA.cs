/*
 * Cheque deposit variant of the cash-move entry view. Before a save, it turns the cash move info
 * into one inbound deposit row and sends that row to the database engine as a load. This override
 * does not call base.beforeSave, so the remark copying in ViewCashMoveWELREVIA.beforeSave does not
 * run for this view. The row is stamped with the current operator and server time, and a fresh
 * unique batch id is paired with the move's sequence number.
 */
using obmeno.order;
using obmeno.ui.AccntPayment;
using Extension;
using lib.ui.form;
using System;
using System.ComponentModel;
using lib.ui;
using lib.util;
using lib.common;
using lib.common.control;
using lib.data;
using obmeno.order.core;
using obmeno.order.dataset;
using obmeno.order.Accounting;
using lib.bizlet;
using obmeno.common.constant;

namespace obmeno.ui.client 
{
	public class ViewCashMoveChequeDepositWELREVIA : ViewCashMoveWELREVIA
	{
		public ViewCashMoveChequeDepositWELREVIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// 预存款现金划账
		/// </summary>
		/// <param name="a_info"></param>
		protected override void beforeSave(CaccCashMoveInfo a_info)
		{
			// A new single-row dataset is built on every save, so nothing carries over from an
			// earlier save.
			AccDepositDS lobjDs = new AccDepositDS();
			AccDepositRow lobjRow = lobjDs.Deposit.NewAccDepositRow();
			// Funds go from the withdraw account to the deposit account of the move, in the
			// direction set by DEPOSIT_TYPE_IN.
			lobjRow.FROM_ACC_NO = a_info.Withdrawaccno;
			lobjRow.TO_ACC_NO = a_info.Depositaccno;
			// The amount goes through its string form and decimal.Parse, which throws
			// FormatException if that string is not a plain decimal.
			lobjRow.DEPOSIT_AMT = decimal.Parse(a_info.Amount.ToString(false));
			lobjRow.DEPOSIT_TYPE = MTSConstants.ACC_DEPOSIT_TYPE_IN;
			lobjRow.COMPLY_CODE = a_info.Compliance_Check_CodeStatusCode;
			// Every row from this view uses the fixed table id "1".
			lobjRow.A_ACCNT_TABLE_ID = "1";
			// Concatenating with an empty string turns the flag constant into its string form for
			// the column.
			lobjRow.DESTROY_FLAG = "" + MTSConstants.FLAG_FALSE;
			lobjRow.OPERATION_ID = obmeno.order.core.Transaction.getCurrentOperator();
			// One timestamp is read once and used for both entry fields, so ENTRY_DATE and
			// ENTRY_TIME always match, while OPERATION_DATE comes from its own now call.
			DateTime lobjCurrentTime = EibBSHelper.getCurrentTime();
			lobjRow.ENTRY_DATE = MTSUtils.getSqlDateTime(lobjCurrentTime);
			lobjRow.ENTRY_TIME = MTSUtils.getSqlDateTime(lobjCurrentTime);
			lobjRow.OPERATION_DATE = MTSUtils.getSqlNow();
			lobjRow.REMARK = MTSConstants.ACC_DEPOSITOUT_SHENZHENWEITU_REMARK;
			// New rows start with a modification count of zero.
			lobjRow.MODIFY_CNT = 0;
			lobjDs.Deposit.AddRow(lobjRow);
			int lintSeqNo = a_info.Seqno;
			// A new unique id is drawn on every save, so two saves of the same move get different
			// batch numbers.
			string lstrBatchNo = UniqueID.getInstance().getUniqueID();
			Load<AccDepositDS> lobjLoad = new Load<AccDepositDS>(lobjDs);
			// This runs with the batch number and sequence number before the load is sent.
			AccntPaymentImpl.isTransWaitGs(lstrBatchNo, lintSeqNo);
			// 发送指令
			LibApiHelper.callApi<AccDepositDS>(LibConstants.DB_ENGINE, LibApis.API_LOAD, lobjLoad);
		}

		/// <summary>
		/// Accepts the dataset-clear event and does nothing with it.
		/// </summary>
		private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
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

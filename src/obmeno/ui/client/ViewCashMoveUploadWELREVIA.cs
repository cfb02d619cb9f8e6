/*
 * Cash-move upload view that post-processes each loaded table. It first updates the send status
 * for the loaded slice. It then fills the HIDEN_NAME column row by row: rows that are not client
 * money get "N/A", and tradetable rows are compared with their corporation's cut-off time from the
 * client cache. A row still before its cut-off gets an empty string, and a row past it gets "N/A".
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using obmeno.order;
using obmeno.ui.AccntPayment;
using Extension;
using lib.util;
using lib.data;
using lib.common;
using lib.common.control;
using obmeno.common.constant;
using obmeno.order.choice;
using lib.ui.form;
using lib.ui.control;
using lib.common.command;
using obmeno.order.core;
using lib.common.renderer;
using lib.ui.appform;
using lib.common.dialog;
using obmeno.ui.dialog;
namespace obmeno.ui.client 
{
	public class ViewCashMoveUploadWELREVIA : ViewCashMoveUpload
	{
		public ViewCashMoveUploadWELREVIA() : base()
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

		protected override void afterLoad(DataTable a_table)
		{
			//目前关联查询的结果只有一个表
			Slice count = a_table as Slice;
			//控制资金划账上传类型为非汇款（短线注塑7，深圳存款8，深圳短线存取款9,深圳取款10）的报文上传
			updateSendStatus(count);
			// The cache dataset is fetched once for the whole table rather than once per row.
			DataSet lobjCacheDS = ClientCacheData.GetCacheData();
			foreach (DataRow row in a_table.Rows)
			{
				//只有客户资金款项才计算时间
				if (row[@"A_accnt_table_id"].ToString() != "tradetable") 
				{
					// Rows that are not tradetable skip the cut-off lookup altogether.
					row[HIDEN_NAME] = @"N/A";
					continue;
				}
				//获取外包代码
				string outsrcCode = (row[@"client_id"] == DBNull.Value ? MTSConstants.DEFAULT_OUTSRCCODE : row[@"client_id"].ToString());
				//默认截止时间
				DateTime lobjDefaultTime = Convert.ToDateTime("1900-01-01 " + ReadSysPara.GetSysPara(MTSConstants.CASH_MOVE_TIME).ToString());
				// The client id is placed inside the filter text, and a null client id falls back
				// to DEFAULT_OUTSRCCODE. If no cache row matches, HIDEN_NAME keeps its loaded
				// value.
				DataRow[] rows = lobjCacheDS.Tables[MTSCachedDataTableIdentifier.CASH_MOVE_TIME].Select(@"CorpId='" + outsrcCode + @"'");
				foreach (DataRow crow in rows)
				{
					// Before the default time, the date part is yesterday's. For example, with a
					// default of 15:00 at 16:00 today's date is used, and c1 is then appended as
					// the cut-off time.
					row[HIDEN_NAME] = (DateTime.Now.TimeOfDay.CompareTo(lobjDefaultTime.TimeOfDay) >= 0 ? DateTime.Now.ToString("yyyy-MM-dd ") : DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd ")) + crow["c1"];
					// A cut-off of 17:00 checked at 16:00 is still ahead, so the row gets an empty
					// string, while one checked at 18:00 gets "N/A".
					if (DateTime.Now.CompareTo(Convert.ToDateTime(row[HIDEN_NAME])) >= 0) 
					{
						row[HIDEN_NAME] = @"N/A";
					}
					else 
					{
						row[HIDEN_NAME] = "";
						continue;
					}
				}
			}
		}

		#region Component Designer generated code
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

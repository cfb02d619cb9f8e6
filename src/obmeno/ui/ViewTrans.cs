/*
 * Drives a trade form view through its data set events and sends a cancel transaction for the
 * first `t_trade` row. When the set is opened in any access mode other than View,
 * `DS_populateKeyFields` runs; derived views override it. Before a commit, `qtty` is copied into
 * `sqtty` on added and modified rows. The cancel path edits the row, records its pending changes,
 * and sends them with account, table, timestamp and session values. `AfterTransCancel` is raised
 * only for a non-error response.
 */
using System;
using Dapfor.Net.Data;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using lib.client;
using lib.ui;
using lib.ui.appform;
using lib.ui.appform.data;
using lib.util;
using lib.ui.control;
using lib.data;
using lib.push.data;
using lib.push.message;
using lib.definition;
using lib.session.permission;
using Dapfor.Net.Xml;

namespace obmeno.ui
{
	using DataRow = System.Data.DataRow;

	public partial class ViewTrans : lib.ui.appform.UIControlFormView
	{
		#region Private Member

		private System.ComponentModel.Container components = null;
		#endregion

		#region Events

		public event EventHandler BeforeTransCancel ;
		public event EventHandler BeforeTransCancelReplace ;
		public event EventHandler AfterTransCancel ;
		public event EventHandler TransCancelling ;
		public event EventHandler AfterTransCancelReplace ;
		#endregion

		#region Constructor

		public ViewTrans() : base()
		{						
			InitializeComponent();			
		}
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
		#endregion

		#region Override implementations

		#region public virtual void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		/// <summary>
		/// Only forwards to the base handler; it is virtual so derived views can add to it.
		/// </summary>
		public virtual void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			base.datasetControl_DataSetClearAfter(sender, e);

		}
		#endregion

		#region private void datasetControl_DataSetOpenAfter(object sender,UIDataSetControlDataSetEventArgs e)
		/// <summary>
		/// DataSet의 Open후 발생되는 이벤트이다.
		/// </summary>
		/// <param name="sender">이벤트 발생객체.</param>
		/// <param name="e">접근식별자 DataSetControl을 매개변수로 갖는 클래스.
		/// 이벤트가 발생된 Control에 대한 정보를 갖고 있다.</param>
		private void datasetControl_DataSetOpenAfter(object sender,UIDataSetControlDataSetEventArgs e)
		{
			// In View mode key fields are not populated.
			if(this.AccessMode != UIAppControlAccessMode.View)
			{
				this.DS_populateKeyFields() ;
			}
		}												
		#endregion

		#region private void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
		private void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// The base handler runs before the copy, so the copy is applied to whatever state the
			// base leaves.
			base.datasetControl_DataSetCommitSaveBefore (sender, e);
			foreach (DataTable dt in this._curDataSet.Tables)
			{
				if (dt.Columns.Contains("qtty"))
				{
					// update일때 s_qtty를 qtty로 변경하는 부분
					foreach (DataRow dr in dt.Select("", "", DataViewRowState.ModifiedCurrent | DataViewRowState.Added))
					{
                        // Example: a row edited to `qtty` 5 gets `sqtty` 5; unchanged and deleted
                        // rows are not selected, and tables without `qtty` are skipped.
                        dr["sqtty"] = dr["qtty"];
					}
                }
            }
        }

		#endregion

        /// <summary>
        /// This should be overridden by the view.
        /// </summary>
        #region public virtual void DS_populateKeyFields()

        public virtual void DS_populateKeyFields()
		{
		}
		#endregion
		#endregion

		/// <summary>
		/// Prefixes each message with a millisecond timestamp; string messages are formatted with
		/// `a_param`.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			Debug.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " : " + ((a_msg is string) ? string.Format((string) a_msg, a_param) : a_msg.ToString()));
		}

		#region Local Transaction

		#region protected void addConfirmTransaction(Transaction a_tran, string a_tran_id)

		/// <summary>
		/// Records only the pending changes of `t_trade` from `_curDataSet`; `GetChanges` gives
		/// null when there are none.
		/// </summary>
		protected void addConfirmTransaction(Transaction a_tran, string a_tran_id)
		{
			a_tran.rowChanges(a_tran_id, "t_trade", this._curDataSet.t_trade.GetChanges());
		}
		#endregion

		#region private void addCancelTransaction(Transaction a_tran, string a_tran_id)

		/// <summary>
		/// Needs at least one row in `DS.t_trade`. The quantity becomes 0, the claim message is
		/// cleared and the update time is stamped before the changes are captured. "T" is written
		/// only afterwards, so the captured changes carry `DBNull` while the local row shows "T".
		/// </summary>
		private void addCancelTransaction(Transaction a_tran, string a_tran_id)
		{		
			DataRow dr = this.DS.t_trade.Rows[0];

			dr[lib.ui.UIConst.ColumnName.QTTY] = 0 ;

			dr["claim_message"] = System.DBNull.Value;

			dr[lib.ui.UIConst.ColumnName.UPDATE_TIME] = this.SessionInfo.UpdateTimeStamp ;


            a_tran.rowChangesJson(a_tran_id, "t_trade", this.DS.t_trade.GetChanges());

            dr["claim_message"] = "T";
		}
		#endregion
		
		#region private void taskCancel_ActionPerformed(object sender, EventArgs e)

		/// <summary>
		/// Any exception while building or sending shows "Transaction failed" and logs the error. A
		/// server error arriving later only suppresses `AfterTransCancel` through the callback.
		/// </summary>
		private void taskCancel_ActionPerformed(object sender, EventArgs e)
		{
			Transaction transaction ;
			
			this.debugOut("taskCancel_ActionPerformed") ;

			try{
				transaction = this.DataCtrl.createTransaction() ;

				this.addCancelTransaction(transaction, "CANCEL_TRADE") ;
				this.debugOut("taskCancel_ActionPerformed2") ;
                transaction.accessNo = "mts.server.Trade";
                transaction.functionNo = "cancelClientGroupTrade";
                transaction.putValue("bucketAccNo", ModelCenter.mo.bucketAccNo);
                // The whole `t_trade` table is sent as it stands after the cancel edits.
                transaction.putValue("trade", this.DS.t_trade);
                transaction.putValue("timestamp", System.DateTime.Now);
                transaction.putValue("restrict_trade", ModelCenter.mo.restrict_trade);
                transaction.put("SESSION", SessionHelper.getWebSessionKeyFromLocalSession());

                this._onTransactionStart() ;

				this.debugOut("taskCancel_ActionPerformed3") ;

                // The callback is registered before `sendRequest`, so a reply cannot arrive before
                // there is a handler for it.
                transaction.SetCallback(delegate(Transaction.Response res)
                {
                    Logger.debugOut("taskCancel_ActionPerformed5");

                    if (res.MessageType != "ERR")
                    {
                        if (AfterTransCancel != null)
                            AfterTransCancel(this, EventArgs.Empty);
                    }
                });

                this.DataCtrl.sendRequest(transaction);
            }
			catch(Exception ex)
			{
				ModelCenter.mo.status_manager.setErrorMessage("Transaction failed") ;
				ModelCenter.mo.status_manager.showMessage() ;
                
                debugOut(Logger.makeDebugString(ex)) ;
			}
		}
		#endregion

		#region private void taskCancel_CancelTran(object sender, EventArgs e)

		/// <summary>
		/// Only raises `BeforeTransCancel`; it sends nothing itself.
		/// </summary>
		private void taskCancel_CancelTran(object sender, EventArgs e)
		{
			if(BeforeTransCancel != null)
				BeforeTransCancel(this, EventArgs.Empty);
		}
		#endregion		
		
		#region private void taskCancelReplace_ActionPerformed(object sender, EventArgs e)

		private void taskCancelReplace_ActionPerformed(object sender, EventArgs e)
		{

			if(AfterTransCancelReplace != null)
				AfterTransCancelReplace(this, EventArgs.Empty);
		}
		#endregion

		#endregion

		#region DataSet support

		#region private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)

		private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}
		#endregion
		#endregion
	}
}

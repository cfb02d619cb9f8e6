/*
 * Shows pending product movements fetched by the query ViewProductMoveApproval.Get in a read-only
 * grid and acts on the selected rows. Refresh is the shared step: opening the view triggers it,
 * and both actions trigger it again when they finish so handled rows leave the list. Approval lets
 * BeforeApprove subscribers veto the whole batch first, then calls the trading engine row by row;
 * rejection queues one update statement per row and runs them together. Subclasses add query
 * conditions through initRetreiveCondition.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.data;
using lib.message;
using lib.ui.control;
using lib.ui.form;
using lib.util;
using lib.service;
using lib.info;
using obmeno.order;
using obmeno.info;

namespace obmeno.ui
{
	/// <summary>
	/// Lists movements with status "N" and lets staff approve them through the trading engine or
	/// reject them in one database transaction.
	/// </summary>
	public class ViewProductMoveApproval : UIFunctionFormView
	{
		private UIButton btnApprove;
		private DataSet dataSet;
		/// <summary>
		/// Declares only the grid's columns; the id read by approve and reject arrives with the
		/// merged query result, since Merge adds missing columns by default.
		/// </summary>
		private DataTable tableData;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		/// <summary>
		/// Read-only and row-select; getSelectedRows on it is the only input to both actions.
		/// </summary>
		private UIGrid gridData;
		private UIGridColumnStyle gsType;
		private UIGridColumnStyle gsClientAcc;
		private UIGridColumnStyle gsRemark;
		private UIButton btnRefresh;
		private UIGridColumnStyle gsProduct;
		private UIGridColumnStyle gsQty;
		private DataColumn dataColumn6;
		private DataColumn dataColumn7;
		private UIGridColumnStyle gsCreateUser;
		private UIGridColumnStyle gsCreateTime;
		private UIButton btnReject;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Approval event
		/// <summary>
		/// Cancellable event args, so a BeforeApprove subscriber can veto an approval.
		/// </summary>
		public class TransactionCancelEventArgs : CancelEventArgs
		{
		}

		public delegate void TransactionCancelEventHandler(object sender, TransactionCancelEventArgs e);

		/// <summary>
		/// Raised before the selected rows are approved; a subscriber cancels the approval through
		/// the event args.
		/// </summary>
		public event TransactionCancelEventHandler BeforeApprove;
		#endregion

		public ViewProductMoveApproval()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridData_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.gridData = new lib.ui.control.UIGrid();
			this.tableData = new System.Data.DataTable();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.gsType = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsClientAcc = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsProduct = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsRemark = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsCreateUser = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsCreateTime = new lib.ui.control.UIGridColumnStyle(this.components);
			this.btnApprove = new lib.ui.control.UIButton();
			this.dataSet = new System.Data.DataSet();
			this.btnRefresh = new lib.ui.control.UIButton();
			this.btnReject = new lib.ui.control.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// gridData
			// 
			this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridData.DataSource = this.tableData;
			gridData_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>Table1</Caption><Columns Collection=\"true\"" +
				"><Column0 ID=\"tran_type\"><Caption>tran_type</Caption><DataMember>tran_type</Dat" +
				"aMember><Key>tran_type</Key><Position>0</Position></Column0><Column1 ID=\"client_" +
				"acc_id\"><Caption>client_acc_id</Caption><DataMember>client_acc_id</DataMember><" +
				"Key>client_acc_id</Key><Position>1</Position></Column1><Column2 ID=\"product_id\"" +
				"><Caption>product_id</Caption><DataMember>product_id</DataMember><Key>product_id" +
				"</Key><Position>2</Position></Column2><Column3 ID=\"qty\"><Caption>qty</Caption><D" +
				"ataMember>qty</DataMember><FormatString>c</FormatString><Key>qty</Key><Position>" +
				"3</Position><TextAlignment>Far</TextAlignment><Width>68</Width></Column3><Column" +
				"4 ID=\"remark\"><Caption>remark</Caption><DataMember>remark</DataMember><Key>remar" +
				"k</Key><Position>4</Position><Width>176</Width></Column4><Column5 ID=\"create_use" +
				"r\"><Caption>create_user</Caption><DataMember>create_user</DataMember><Key>create" +
				"_user</Key><Position>5</Position><Width>66</Width></Column5><Column6 ID=\"create_" +
				"time\"><Caption>create_time</Caption><DataMember>create_time</DataMember><Default" +
				"GroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><" +
				"FormatString>d</FormatString><Key>create_time</Key><Position>6</Position><Width>" +
				"148</Width></Column6></Columns><GroupCondition ID=\"\" /><Key>Table1</Key></RootTa" +
				"ble></GridEXLayoutData>";
			this.gridData.DesignTimeLayout = gridData_DesignTimeLayout;
			this.gridData.gridAttribute.allowAddNew = false;
			this.gridData.gridAttribute.allowDelete = false;
			this.gridData.gridAttribute.allowEdit = false;
			this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.RowSelect;
			this.gridData.gridAttribute.columnAutoResize = false;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsType,
            this.gsClientAcc,
            this.gsProduct,
            this.gsQty,
            this.gsRemark,
            this.gsCreateUser,
            this.gsCreateTime});
			this.gridData.Location = new System.Drawing.Point(8, 40);
			this.gridData.Name = "gridData";
			this.gridData.Size = new System.Drawing.Size(576, 180);
			this.gridData.TabIndex = 0;
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn1,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7});
			this.tableData.TableName = "Table1";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "tran_type";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "client_acc_id";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "product_id";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "qty";
			this.dataColumn4.DataType = typeof(decimal);
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "remark";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "create_user";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "create_time";
			this.dataColumn7.DataType = typeof(System.DateTime);
			// 
			// gsType
			// 
			this.gsType.headerText = "=Type";
			this.gsType.key = "tran_type";
			// 
			// gsClientAcc
			// 
			this.gsClientAcc.headerText = "=ClientAcc";
			this.gsClientAcc.key = "client_acc_id";
			// 
			// gsProduct
			// 
			this.gsProduct.headerText = "=Product";
			this.gsProduct.key = "product_id";
			// 
			// gsQty
			// 
			this.gsQty.dataType = lib.info.DataType.INUM;
			this.gsQty.decimalPlaces = 0;
			this.gsQty.headerText = "=Qty";
			this.gsQty.key = "qty";
			// 
			// gsRemark
			// 
			this.gsRemark.headerText = "=Remark";
			this.gsRemark.key = "remark";
			// 
			// gsCreateUser
			// 
			this.gsCreateUser.headerText = "=InputUser";
			this.gsCreateUser.key = "create_user";
			// 
			// gsCreateTime
			// 
			this.gsCreateTime.headerText = "=InputTime";
			this.gsCreateTime.key = "create_time";
			// 
			// btnApprove
			// 
			this.btnApprove.confirmBeforeProcess = true;
			this.btnApprove.imageSize = new System.Drawing.Size(24, 24);
			this.btnApprove.Location = new System.Drawing.Point(8, 4);
			this.btnApprove.Name = "btnApprove";
			this.btnApprove.Size = new System.Drawing.Size(84, 32);
			this.btnApprove.TabIndex = 1;
			this.btnApprove.Text = "=Btn.Approve";
			this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableData});
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefresh.imageSize = new System.Drawing.Size(24, 24);
			this.btnRefresh.Location = new System.Drawing.Point(500, 4);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(84, 32);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "=Btn.Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnReject
			// 
			this.btnReject.confirmBeforeProcess = true;
			this.btnReject.imageSize = new System.Drawing.Size(24, 24);
			this.btnReject.Location = new System.Drawing.Point(260, 4);
			this.btnReject.Name = "btnReject";
			this.btnReject.Size = new System.Drawing.Size(84, 32);
			this.btnReject.TabIndex = 3;
			this.btnReject.Text = "=Btn.Reject";
			this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
			// 
			// ViewProductMoveApproval
			// 
			this.Controls.Add(this.btnReject);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnApprove);
			this.Controls.Add(this.gridData);
			this.Name = "ViewProductMoveApproval";
			this.Size = new System.Drawing.Size(592, 232);
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void initializeUI()
		{
			base.initializeUI ();
			// Loads the pending list as soon as the view opens.
			this.btnRefresh.PerformClick();
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			ParameterRow parmRow = new ParameterRow();
			// The hook runs after status and today are set, so an override can add further
			// conditions to the same row.
			parmRow.addParameter("status", "N");
			// Today is taken from the server clock, not the local machine.
			parmRow.addParameter("today", ClientLib.getServerSysDate());
			initRetreiveCondition(parmRow, new SqlParameterRow());

			// The result is renamed to match tableData so Merge fills the bound table instead of
			// adding a new one.
			DataTable tableResult = ClientInfo.CurrentDBEngine.retrieveTable("ViewProductMoveApproval.Get", parmRow);
			tableResult.TableName = this.tableData.TableName;
			// Cleared first so rows approved or rejected elsewhere drop out of the list.
			this.dataSet.Clear();
			this.dataSet.Merge(tableResult);
		}

		private void btnApprove_Click(object sender, System.EventArgs e)
		{
			IList selectRows = this.gridData.getSelectedRows();
			// Each selected row is approved by its own engine call, so a failure part way leaves
			// the earlier rows approved.
			if (selectRows == null) return;
			// Raised once for the whole selection before any engine call, so cancelling leaves
			// every row pending. An empty but non-null selection passes the check above; the loop
			// then sends nothing and the list is just reloaded.
			if (BeforeApprove != null)
			{
				TransactionCancelEventArgs l_args = new TransactionCancelEventArgs();
				BeforeApprove(this, l_args);
				if (l_args.Cancel) return;
			}

			foreach (DataRow dr in selectRows)
			{
				string id = dr["id"].ToString();
				// The service is fetched again for each row.
				ITradingEngine service = (ITradingEngine) ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
				service.approveCaccProduct(id, null);
			}

			// Reloads so approved rows leave the pending list.
			this.btnRefresh.PerformClick();
		}

		private void btnReject_Click(object sender, System.EventArgs e)
		{
			IList selectRows = this.gridData.getSelectedRows();
			// Nothing is sent when no row is selected.
			if (selectRows == null || selectRows.Count < 1) return;

			// Statements only accumulate in the transaction; nothing reaches the database until
			// executeTransaction below.
			Transaction transaction = new Transaction();
			// One server time is read once so every rejected row gets the same timestamp and trade
			// date.
			DateTime nowTime = ClientLib.getServerSysDateTime();
			foreach (DataRow dr in selectRows)
			{
				string id = dr["id"].ToString();
				ParameterRow parmRow = new ParameterRow();
				parmRow.addParameter("id", id);
				parmRow.addParameter("sys_user", ClientInfo.CurrentLogonUser);
				parmRow.addParameter("sys_time", nowTime);
				// Only the date part is kept, so a rejection at any hour carries that day's trade
				// date.
				parmRow.addParameter("trade_date", nowTime.Date);
				// The old status "N" is passed with the new status "Rej", so the statement is
				// given the status each row is expected to have.
				parmRow.addParameter("old_status", "N");
				parmRow.addParameter("new_status", "Rej");

				// The statement named for approval is queued here with new_status Rej, so it
				// carries out the rejection.
				transaction.addSqlStatement("TradingEngine.ApproveCaccProductMove", parmRow);
			}

			// All rejections run as one transaction.
			ClientInfo.CurrentDBEngine.executeTransaction(transaction);

			// Reloads so rejected rows leave the pending list.
			this.btnRefresh.PerformClick();
		}

		/// <summary>
		/// Conditions of the pending list; a subclass may add or replace its own.
		/// </summary>
		protected virtual void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
		{
		}
	}
}

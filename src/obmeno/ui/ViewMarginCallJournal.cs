/*
 * Shows a grid of margin-call rows, one per client account. The refresh task loads every row from
 * the trading engine. Broadcast messages, passed through a filter built from the managed AE, then
 * keep the grid current by deleting or merging rows in the shared data set. Double-clicking a row
 * opens a position dialog for its client account, and the force-settle task opens a settlement
 * dialog for the selected row. Grid column layout is saved and restored as XML through the misc
 * settings methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using lib.ui.form;
using lib.ui.control;

using obmeno;
using obmeno.streaming;
using obmeno.info;
using mts.util;
using obmeno.order;

using lib.streaming;
using lib.info;
using lib.util;
using lib.ui.appform;
using lib.service;
using lib.enterprise;
using lib.exception;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewMarginCallJournal.
	/// </summary>
	public class ViewMarginCallJournal : lib.ui.form.UIFunctionFormView
	{
		/// <summary>
		/// Sorted on client_acc_id over tableCall, so FindRows in the message handler can search by
		/// account id.
		/// </summary>
		private DataView dataView;
		private BroadcastReceiver broadcastReceiver;
		private UIGrid gridCacc;
		private UITaskAction taskRefresh;
		private lib.ui.control.UIGridColumnStyle gsClientAccCode;
		private lib.ui.control.UIGridColumnStyle gsClientAccName;
		private lib.ui.control.UIGridColumnStyle gsMarginReq;
		private lib.ui.control.UIGridColumnStyle gsMarginCallAmt;
		private lib.ui.control.UIGridColumnStyle gsMarginRatio;
		private lib.ui.control.UIGridColumnStyle gsInputTime;
		private lib.ui.control.UIGridColumnStyle gsAE;
		private lib.ui.control.UIGridColumnStyle gsAEName;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable tableCall;
		private lib.ui.control.UIGridColumnStyle gsFloatPL;
		private System.Data.DataColumn colCaccId;
		private System.Data.DataColumn colAECode;
		private System.Data.DataColumn colAEName;
		private System.Data.DataColumn colCaccCode;
		private System.Data.DataColumn colCaccName;
		private System.Data.DataColumn colCash;
		private System.Data.DataColumn colPL;
		private System.Data.DataColumn colMarginReq;
		private System.Data.DataColumn colMarginCallAmt;
		private System.Data.DataColumn colMarginRatio;
		private System.Data.DataColumn colCreateTime;
		private lib.ui.control.UIGridColumnStyle gsCash;
		private System.Data.DataColumn colSysTime;
		private System.Data.DataColumn colCollateral;
		private System.Data.DataColumn colMarginCallCnt;
		private System.Data.DataColumn colRemark;
		private lib.ui.control.UIGridColumnStyle gsRemark;
		private lib.ui.control.UIGridColumnStyle gsCollateral;
		private lib.ui.control.UIGridColumnStyle gsExchange;
		private lib.ui.control.UIGridColumnStyle gsMarginCallCnt;
		private lib.ui.control.UIGridColumnStyle gsSysTime;
		private obmeno.order.DSOrderJournalSetting dsOrderJournalSetting;
		private UITaskAction uiTaskAction1;
		private lib.ui.form.UITaskAction taskForceSettle;
		private MarginCallJournalMessageFilter filter;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewMarginCallJournal()
		{
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridCacc_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.dataView = new System.Data.DataView();
			this.tableCall = new System.Data.DataTable();
			this.colAECode = new System.Data.DataColumn();
			this.colAEName = new System.Data.DataColumn();
			this.colCaccCode = new System.Data.DataColumn();
			this.colCaccName = new System.Data.DataColumn();
			this.colCash = new System.Data.DataColumn();
			this.colPL = new System.Data.DataColumn();
			this.colCollateral = new System.Data.DataColumn();
			this.colMarginReq = new System.Data.DataColumn();
			this.colMarginCallAmt = new System.Data.DataColumn();
			this.colMarginRatio = new System.Data.DataColumn();
			this.colCreateTime = new System.Data.DataColumn();
			this.colSysTime = new System.Data.DataColumn();
			this.colRemark = new System.Data.DataColumn();
			this.colMarginCallCnt = new System.Data.DataColumn();
			this.colCaccId = new System.Data.DataColumn();
			this.broadcastReceiver = new BroadcastReceiver(this.components);
			this.gridCacc = new UIGrid();
			this.gsClientAccCode = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsClientAccName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsCash = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsFloatPL = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsMarginReq = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsCollateral = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsMarginCallAmt = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsMarginRatio = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsInputTime = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAE = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAEName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsRemark = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsExchange = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsMarginCallCnt = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsSysTime = new lib.ui.control.UIGridColumnStyle(this.components);
			this.taskRefresh = new lib.ui.form.UITaskAction(this.components);
			this.dataSet = new System.Data.DataSet();
			this.dsOrderJournalSetting = new obmeno.order.DSOrderJournalSetting();
			this.uiTaskAction1 = new lib.ui.form.UITaskAction(this.components);
			this.taskForceSettle = new lib.ui.form.UITaskAction(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableCall)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCacc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsOrderJournalSetting)).BeginInit();
			this.SuspendLayout();
			// 
			// customTaskActions.actions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
			this.taskRefresh,
			this.uiTaskAction1,
			this.taskForceSettle});
			// 
			// dataView
			// 
			this.dataView.Sort = "client_acc_id";
			this.dataView.Table = this.tableCall;

			// 
			// tableCall
			// 
			this.tableCall.Columns.AddRange(new System.Data.DataColumn[] {
			this.colAECode,
			this.colAEName,
			this.colCaccCode,
			this.colCaccName,
			this.colCash,
			this.colPL,
			this.colCollateral,
			this.colMarginReq,
			this.colMarginCallAmt,
			this.colMarginRatio,
			this.colCreateTime,
			this.colSysTime,
			this.colRemark,
			this.colMarginCallCnt,
			this.colCaccId});
			this.tableCall.TableName = "margin_call";
			// 
			// colAECode
			// 
			this.colAECode.ColumnName = "ae_code";
			// 
			// colAEName
			// 
			this.colAEName.ColumnName = "ae_name";
			// 
			// colCaccCode
			// 
			this.colCaccCode.ColumnName = "client_acc_code";
			// 
			// colCaccName
			// 
			this.colCaccName.ColumnName = "client_acc_name";
			// 
			// colCash
			// 
			this.colCash.ColumnName = "cash";
			this.colCash.DataType = typeof(decimal);
			// 
			// colPL
			// 
			this.colPL.ColumnName = "pl";
			this.colPL.DataType = typeof(decimal);
			// 
			// colCollateral
			// 
			this.colCollateral.ColumnName = "collateral_amt";
			this.colCollateral.DataType = typeof(decimal);
			// 
			// colMarginReq
			// 
			this.colMarginReq.ColumnName = "margin_req_amt";
			this.colMarginReq.DataType = typeof(decimal);
			// 
			// colMarginCallAmt
			// 
			this.colMarginCallAmt.ColumnName = "margin_call_amt";
			this.colMarginCallAmt.DataType = typeof(decimal);
			// 
			// colMarginRatio
			// 
			this.colMarginRatio.ColumnName = "margin_ratio";
			this.colMarginRatio.DataType = typeof(decimal);
			// 
			// colCreateTime
			// 
			this.colCreateTime.ColumnName = "create_time";
			this.colCreateTime.DataType = typeof(System.DateTime);
			// 
			// colSysTime
			// 
			this.colSysTime.ColumnName = "sys_updtime";
			this.colSysTime.DataType = typeof(System.DateTime);
			// 
			// colRemark
			// 
			this.colRemark.ColumnName = "remark";
			// 
			// colMarginCallCnt
			// 
			this.colMarginCallCnt.ColumnName = "margin_call_cnt";
			this.colMarginCallCnt.DataType = typeof(decimal);
			// 
			// colCaccId
			// 
			this.colCaccId.ColumnName = "client_acc_id";
			// 
			// broadcastReceiver
			// 
			this.broadcastReceiver.MessageReceived += new BroadcastReceiverEventHandler(this.broadcastReceiver_MessageReceived);
			this.broadcastReceiver.Disconnected += new BroadcastReceiverEventHandler(this.broadcastReceiver_Disconnected);
			// 
			// gridCacc
			// 
			this.gridCacc.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridCacc.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridCacc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.gridCacc.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridCacc.DataSource = this.tableCall;
			gridCacc_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>margin_call</Caption><Columns Collection=""true""><Column0 ID=""ae_code""><Caption>ae_code</Caption><DataMember>ae_code</DataMember><Key>ae_code</Key><Position>0</Position><Width>66</Width></Column0><Column1 ID=""ae_name""><Caption>ae_name</Caption><DataMember>ae_name</DataMember><Key>ae_name</Key><Position>1</Position></Column1><Column2 ID=""client_acc_code""><Caption>client_acc_code</Caption><DataMember>client_acc_code</DataMember><Key>client_acc_code</Key><Position>2</Position><Width>83</Width></Column2><Column3 ID=""client_acc_name""><Caption>client_acc_name</Caption><DataMember>client_acc_name</DataMember><Key>client_acc_name</Key><Position>3</Position></Column3><Column4 ID=""cash""><Caption>cash</Caption><DataMember>cash</DataMember><FormatString>c</FormatString><Key>cash</Key><Position>4</Position><TextAlignment>Far</TextAlignment><Width>80</Width></Column4><Column5 ID=""pl""><Caption>pl</Caption><DataMember>pl</DataMember><FormatString>c</FormatString><Key>pl</Key><Position>5</Position><TextAlignment>Far</TextAlignment><Width>80</Width></Column5><Column6 ID=""collateral_amt""><Caption>collateral_amt</Caption><DataMember>collateral_amt</DataMember><FormatString>c</FormatString><Key>collateral_amt</Key><Position>6</Position><TextAlignment>Far</TextAlignment><Width>80</Width></Column6><Column7 ID=""margin_req_amt""><Caption>margin_req_amt</Caption><DataMember>margin_req_amt</DataMember><FormatString>c</FormatString><Key>margin_req_amt</Key><Position>7</Position><TextAlignment>Far</TextAlignment><Width>80</Width></Column7><Column8 ID=""margin_call_amt""><Caption>margin_call_amt</Caption><DataMember>margin_call_amt</DataMember><FormatString>c</FormatString><Key>margin_call_amt</Key><Position>8</Position><TextAlignment>Far</TextAlignment><Width>80</Width></Column8><Column9 ID=""margin_ratio""><Caption>margin_ratio</Caption><DataMember>margin_ratio</DataMember><FormatString>c</FormatString><Key>margin_ratio</Key><Position>9</Position><TextAlignment>Far</TextAlignment><Width>40</Width></Column9><Column10 ID=""create_time""><Caption>create_time</Caption><DataMember>create_time</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>create_time</Key><Position>10</Position></Column10><Column11 ID=""sys_updtime""><Caption>sys_updtime</Caption><DataMember>sys_updtime</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>sys_updtime</Key><Position>11</Position></Column11><Column12 ID=""remark""><Caption>remark</Caption><DataMember>remark</DataMember><Key>remark</Key><Position>12</Position></Column12><Column13 ID=""margin_call_cnt""><Caption>margin_call_cnt</Caption><DataMember>margin_call_cnt</DataMember><FormatString>c</FormatString><Key>margin_call_cnt</Key><Position>13</Position><TextAlignment>Far</TextAlignment><Width>40</Width></Column13></Columns><GroupCondition ID="""" /><Key>margin_call</Key></RootTable></GridEXLayoutData>";
			this.gridCacc.DesignTimeLayout = gridCacc_DesignTimeLayout;
			this.gridCacc.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridCacc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.gridCacc.gridAttribute.allowAddNew = false;
			this.gridCacc.gridAttribute.allowDelete = false;
			this.gridCacc.gridAttribute.allowEdit = false;
			this.gridCacc.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.RowSelect;
			this.gridCacc.gridAttribute.columnAutoResize = false;
			this.gridCacc.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
			this.gsClientAccCode,
			this.gsClientAccName,
			this.gsCash,
			this.gsFloatPL,
			this.gsMarginReq,
			this.gsCollateral,
			this.gsMarginCallAmt,
			this.gsMarginRatio,
			this.gsInputTime,
			this.gsAE,
			this.gsAEName,
			this.gsRemark,
			this.gsExchange,
			this.gsMarginCallCnt,
			this.gsSysTime});
			this.gridCacc.Location = new System.Drawing.Point(4, 4);
			this.gridCacc.Name = "gridCacc";
			this.gridCacc.Size = new System.Drawing.Size(616, 208);
			this.gridCacc.TabIndex = 1;
			this.gridCacc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCacc_MouseDown);
			// 
			// gsClientAccCode
			// 
			this.gsClientAccCode.headerText = "=CaccCode";
			this.gsClientAccCode.key = "client_acc_code";
			// 
			// gsClientAccName
			// 
			this.gsClientAccName.headerText = "=Name";
			this.gsClientAccName.key = "client_acc_name";
			// 
			// gsCash
			// 
			this.gsCash.dataType = lib.info.DataType.NumericDataType;
			this.gsCash.headerText = "=AvailCash";
			this.gsCash.key = "cash";
			// 
			// gsFloatPL
			// 
			this.gsFloatPL.dataType = lib.info.DataType.NumericDataType;
			this.gsFloatPL.headerText = "=FloatPL";
			this.gsFloatPL.key = "pl";
			// 
			// gsMarginReq
			// 
			this.gsMarginReq.dataType = lib.info.DataType.NumericDataType;
			this.gsMarginReq.headerText = "=MarginReq";
			this.gsMarginReq.key = "margin_req_amt";
			// 
			// gsCollateral
			// 
			this.gsCollateral.headerText = "=CollateralAmt";
			this.gsCollateral.key = "collateral_amt";
			// 
			// gsMarginCallAmt
			// 
			this.gsMarginCallAmt.dataType = lib.info.DataType.NumericDataType;
			this.gsMarginCallAmt.headerText = "=MarginCallAmt";
			this.gsMarginCallAmt.key = "margin_call_amt";
			// 
			// gsMarginRatio
			// 
			this.gsMarginRatio.dataType = lib.info.DataType.NumericDataType;
			this.gsMarginRatio.headerText = "=MarginRatio";
			this.gsMarginRatio.key = "margin_ratio";
			// 
			// gsInputTime
			// 
			this.gsInputTime.dataType = lib.info.DataType.DateDataType;
			this.gsInputTime.formatString = "G";
			this.gsInputTime.headerText = "=InputTime";
			this.gsInputTime.key = "create_time";
			// 
			// gsAE
			// 
			this.gsAE.headerText = "=AE";
			this.gsAE.key = "ae_code";
			// 
			// gsAEName
			// 
			this.gsAEName.headerText = "=AEName";
			this.gsAEName.key = "ae_name";
			// 
			// gsRemark
			// 
			this.gsRemark.headerText = "=Remark";
			this.gsRemark.key = "remark";
			// 
			// gsExchange
			// 
			this.gsExchange.headerText = "=Exchange";
			this.gsExchange.key = "exchange_code";
			// 
			// gsMarginCallCnt
			// 
			this.gsMarginCallCnt.dataType = lib.info.DataType.NumericDataType;
			this.gsMarginCallCnt.decimalPlaces = 0;
			this.gsMarginCallCnt.key = "margin_call_cnt";
			// 
			// gsSysTime
			// 
			this.gsSysTime.headerText = "=UpdateTime";
			this.gsSysTime.key = "sys_updtime";
			// 
			// taskRefresh
			// 
			this.taskRefresh.imageName = "search.ico";
			this.taskRefresh.toolTipText = "=Btn.Refresh";
			this.taskRefresh.ActionPerformed += new System.EventHandler(this.taskRefresh_ActionPerformed);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
			this.tableCall});
			// 
			// dsOrderJournalSetting
			// 
			this.dsOrderJournalSetting.DataSetName = "DSOrderJournalSetting";
			this.dsOrderJournalSetting.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsOrderJournalSetting.Namespace = "http://tempuri.org/DSOrderJournalSetting.xsd";
			// 
			// uiTaskAction1
			// 
			this.uiTaskAction1.enabled = false;
			// 
			// taskForceSettle
			// 
			this.taskForceSettle.imageName = "cancel1.ico";
			this.taskForceSettle.toolTipText = "=Btn.ForceSettle";
			this.taskForceSettle.visible = false;
			this.taskForceSettle.ActionPerformed += new System.EventHandler(this.taskForceSettle_ActionPerformed);
			// 
			// ViewMarginCallJournal
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.gridCacc});
			this.Name = "ViewMarginCallJournal";
			this.Size = new System.Drawing.Size(624, 216);
			((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableCall)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCacc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsOrderJournalSetting)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		public override void initializeUI()
		{
			// The force-settle task stays hidden unless the market order feature is on, and it is
			// switched on before base.initializeUI runs.
			if (MTSClientInfo.CurrentFeature.MarketOrder){
				this.taskForceSettle.visible = true;
			}
			base.initializeUI();
			
			this.broadcastReceiver.socketReceiver = UIMainForm.activeMainForm.socketConnector;
			// Initialize row index
			this.tableCall.PrimaryKey = new DataColumn[]{tableCall.Columns["client_acc_id"]};
			// The primary key is set before the first load so that DataSet.Merge matches incoming
			// rows by client_acc_id. A message for an account already shown then overwrites that
			// row instead of adding a second one.
			this.performTask(this.taskRefresh);
			
			// Initialize filter
			this.filter = new MarginCallJournalMessageFilter();
			this.filter.setManagedAE(MTSClientInfo.getManagedAE());
			// The filter is attached only after the initial refresh has filled the table.
			this.broadcastReceiver.setFilter(this.filter); 
			this.gridCacc.createDefaultContextMenu();
		}
		
		private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{
			MarginCallJournalMessage message = (MarginCallJournalMessage)e.data;
			
			DataTable dt = message.data;
			// Renaming the message table to "margin_call" makes Merge map it onto tableCall rather
			// than adding a new table to the data set.
			dt.TableName = this.tableCall.TableName;
			
			if (message.isDelete){
				// Only the first row's client_acc_id is used. A delete message with no rows throws
				// on Rows[0].
				DataRowView[] rows = this.dataView.FindRows(dt.Rows[0]["client_acc_id"]);
				foreach (DataRowView row in rows){
					row.Delete();
				}
			} else {
				this.dataSet.Merge(dt);
			}
			// Commits the pending changes, which removes deleted rows from the table and marks
			// merged rows unchanged.
			this.dataSet.AcceptChanges();
		}

		private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
		
		}

		private void taskRefresh_ActionPerformed(object sender, System.EventArgs e)
		{
			ITradingEngine trade = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			DataTable dt = trade.getMarginCallCacc(ClientInfo.CurrentLogonUser);
			dt.TableName = this.tableCall.TableName;
			// Clearing first makes the refresh a full replacement, so accounts no longer returned
			// by the engine disappear from the grid.
			this.dataSet.Clear();
			this.dataSet.Merge(dt);
		}

		private void gridCacc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 雙擊語法
			if (e.Clicks > 1){
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					DataRow dr = this.gridCacc.getRowFromPoint(e.X, e.Y);
					// A double-click that does not land on a row does nothing.
					if (dr != null){
						ViewClientPosition view = (ViewClientPosition)UIMainForm.activeMainForm.getFunctionObject("MTS.CaccPosition");
						// This dialog is keyed by client_acc_code, while force settle uses
						// client_acc_id.
						view.setClientAcc(dr["client_acc_code"].ToString());
						
						UIForm form = UIFunctionForm.createDialog(view);
						form.ShowDialog(this);
					}
				}
				catch (Exception ex)
				{
					// Any failure while building or showing the dialog is passed to
					// ClientLib.errHandle, and the cursor is reset in finally.
					ClientLib.errHandle(this, ex);
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}

		public override void setMiscSettings(string a_setting)
		{
			// Clearing before ReadXml stops rows from an earlier setting string from piling up.
			// Columns are applied only when the first setting row exists and its columns value is
			// not null.
			this.dsOrderJournalSetting.Clear();
			this.dsOrderJournalSetting.ReadXml(new StringReader(a_setting)); 
			if(this.dsOrderJournalSetting.setting.Rows.Count > 0 && !this.dsOrderJournalSetting.setting[0].IscolumnsNull()){
				this.gridCacc.populateColumnSettings(this.dsOrderJournalSetting.setting[0].columns);
			}
		}

		public override string getMiscSettings()
		{
			string columnSettings = this.gridCacc.getColumnSettings();
			if (this.dsOrderJournalSetting.setting.Rows.Count == 0){
				// On the first save there is no setting row yet, so one is added to make
				// setting[0] valid.
				this.dsOrderJournalSetting.setting.Rows.Add(this.dsOrderJournalSetting.setting.NewRow());
			}
			this.dsOrderJournalSetting.setting[0].columns = columnSettings;
			return this.dsOrderJournalSetting.GetXml();
		}	
	
		private void taskForceSettle_ActionPerformed(object sender, System.EventArgs e)
		{
			DataRow dr = this.gridCacc.getSelectedRow();
			if (dr != null){
				string clientAcc = dr["client_acc_id"].ToString();
				ViewForceSettle viewSettle = new ViewForceSettle();
				viewSettle.retrieveClientAcc(clientAcc);
				viewSettle.ShowDialog(this);
				
			}else {
				// Clicking force settle with no row selected raises an AppException keyed
				// "Error.NoRowSelected".
				throw new AppException("Error.NoRowSelected");
			}
			
			
		}
	}
}

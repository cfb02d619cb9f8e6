/*
 * A view that splits one client account's trades for a trade date among other client accounts.
 * Validating an account loads that account's trades and any existing allocations into two tables
 * that share one DataSet. The allocation buttons open a ViewClientAccTradeAllocTo dialog and add
 * or merge rows in the allocation table. After each change, refreshAllocQty recomputes every
 * trade's allocated total through getTradeInfoList, which groups rows by the getKey string. Save
 * runs checkAllocQty, which throws if any group is over-allocated, then sends a copy of the
 * allocation table to the trading engine and resets the view.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using lib.util;
using lib.ui.form;
using lib.ui.control;
using lib.info;
using lib.data;
using lib.exception;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewClientAccTradeAlloc.
	/// </summary>
	public class ViewClientAccTradeAlloc : lib.ui.form.UIFunctionFormView
	{
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UIGroupBox uiGroupBox1;
		private lib.ui.control.UIGroupBox uiGroupBox2;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable tableTrades;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private lib.ui.control.UIGrid gridTrades;
		private System.Data.DataTable tableAlloc;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private lib.ui.control.UIGrid gridAlloc;
		private lib.ui.control.UILabel lblClientAcc;
		private obmeno.control.TextBoxClient txtCacc;
		private lib.ui.form.UITaskAction tbNew;
		private lib.ui.form.UITaskAction uiTaskAction2;
		private lib.ui.form.UITaskAction tbSave;
		private lib.ui.control.UIGridColumnStyle gsTradeInputChannel;
		private lib.ui.control.UIGridColumnStyle gsTradeProduct;
		private lib.ui.control.UIGridColumnStyle gsTradePrice;
		private lib.ui.control.UIGridColumnStyle gsTradeQty;
		private lib.ui.control.UIGridColumnStyle gsAllocChannel;
		private lib.ui.control.UIGridColumnStyle gsAllocProduct;
		private lib.ui.control.UIGridColumnStyle gsAllocCacc;
		private lib.ui.control.UIGridColumnStyle gsAllocPrice;
		private lib.ui.control.UIGridColumnStyle gsAllocQty;
		private lib.ui.control.UIButton btnAllocAll;
		private lib.ui.control.UIButton btnAlloc;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private lib.ui.control.UIGridColumnStyle gsTradeBS;
		private lib.ui.control.UIGridColumnStyle gsAllocBS;
		private System.Data.DataColumn dataColumn12;
		private lib.ui.control.UIGridColumnStyle gsTradeAllocated;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UIDateTimePicker txtDate;
		private lib.ui.control.UIButton btnRemoveAlloc;
		private System.ComponentModel.IContainer components;

		public ViewClientAccTradeAlloc()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The date comes from the server and the picker is read-only, so the user cannot
			// choose another trade date here.
			txtDate.Value = ClientLib.getServerSysDate();
			// FindRows in btnAlloc_Click relies on these sort orders. The key arrays passed there
			// must list their values in the same column order as these strings, or the lookups
			// compare the wrong columns.
			tableTrades.DefaultView.Sort = "product_code, bs_flag, input_channel, price";
			// The target account is the fifth sort column, so a lookup finds the one allocation
			// row for a given trade group and account.
			tableAlloc.DefaultView.Sort = "product_code, bs_flag, input_channel, price, to_client_acc_code";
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
			Janus.Windows.GridEX.GridEXLayout gridTrades_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridAlloc_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.txtCacc = new obmeno.control.TextBoxClient();
			this.lblClientAcc = new lib.ui.control.UILabel();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.gridTrades = new lib.ui.control.UIGrid();
			this.tableTrades = new System.Data.DataTable();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.gsTradeProduct = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsTradeBS = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsTradeInputChannel = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsTradePrice = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsTradeQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsTradeAllocated = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
			this.gridAlloc = new lib.ui.control.UIGrid();
			this.tableAlloc = new System.Data.DataTable();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.gsAllocProduct = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAllocBS = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAllocChannel = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAllocCacc = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAllocPrice = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAllocQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.dataSet = new System.Data.DataSet();
			this.btnAllocAll = new lib.ui.control.UIButton();
			this.btnAlloc = new lib.ui.control.UIButton();
			this.tbNew = new lib.ui.form.UITaskAction(this.components);
			this.uiTaskAction2 = new lib.ui.form.UITaskAction(this.components);
			this.tbSave = new lib.ui.form.UITaskAction(this.components);
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.txtDate = new lib.ui.control.UIDateTimePicker();
			this.btnRemoveAlloc = new lib.ui.control.UIButton();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridTrades)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableTrades)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAlloc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAlloc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// customTaskActions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
																					   this.tbNew,
																					   this.uiTaskAction2,
																					   this.tbSave});
			// 
			// txtCacc
			// 
			this.txtCacc.labelName = this.lblClientAcc;
			this.txtCacc.Location = new System.Drawing.Point(88, 36);
			this.txtCacc.Name = "txtCacc";
			this.txtCacc.Size = new System.Drawing.Size(108, 22);
			this.txtCacc.TabIndex = 1;
			this.txtCacc.Text = "";
			this.txtCacc.Validated += new System.EventHandler(this.txtCacc_Validated);
			// 
			// lblClientAcc
			// 
			this.lblClientAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblClientAcc.Location = new System.Drawing.Point(200, 36);
			this.lblClientAcc.Name = "lblClientAcc";
			this.lblClientAcc.Size = new System.Drawing.Size(316, 23);
			this.lblClientAcc.TabIndex = 7;
			this.lblClientAcc.Text = "";
			this.lblClientAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 36);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(76, 23);
			this.uiLabel1.TabIndex = 2;
			this.uiLabel1.Text = "=ClientAcc";
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.gridTrades});
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 64);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(508, 156);
			this.uiGroupBox1.TabIndex = 3;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "=ViewClientAccTradeAlloc.TodayTrades";
			// 
			// gridTrades
			// 
			this.gridTrades.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridTrades.DataSource = this.tableTrades;
			gridTrades_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>trades</Caption><Columns Collection=""true""><Column0 ID=""product_code""><Caption>product_code</Caption><DataMember>product_code</DataMember><Key>product_code</Key><Position>0</Position><Width>75</Width></Column0><Column1 ID=""bs_flag""><Caption>bs_flag</Caption><DataMember>bs_flag</DataMember><Key>bs_flag</Key><Position>1</Position><Width>40</Width></Column1><Column2 ID=""input_channel""><Caption>input_channel</Caption><DataMember>input_channel</DataMember><Key>input_channel</Key><Position>2</Position><Width>75</Width></Column2><Column3 ID=""price""><Caption>price</Caption><DataMember>price</DataMember><FormatString>c</FormatString><Key>price</Key><Position>3</Position><TextAlignment>Far</TextAlignment><Width>73</Width></Column3><Column4 ID=""qty""><Caption>qty</Caption><DataMember>qty</DataMember><FormatString>c</FormatString><Key>qty</Key><Position>4</Position><TextAlignment>Far</TextAlignment></Column4><Column5 ID=""allocated""><Caption>allocated</Caption><DataMember>allocated</DataMember><FormatString>c</FormatString><Key>allocated</Key><Position>5</Position><TextAlignment>Far</TextAlignment></Column5></Columns><GroupCondition ID="""" /><Key>trades</Key></RootTable></GridEXLayoutData>";
			this.gridTrades.DesignTimeLayout = gridTrades_DesignTimeLayout;
			this.gridTrades.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridTrades.gridAttribute.allowAddNew = false;
			this.gridTrades.gridAttribute.allowDelete = false;
			this.gridTrades.gridAttribute.allowEdit = false;
			this.gridTrades.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.FullRowSelect;
			this.gridTrades.gridAttribute.columnAutoResize = false;
			this.gridTrades.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										  this.gsTradeProduct,
																										  this.gsTradeBS,
																										  this.gsTradeInputChannel,
																										  this.gsTradePrice,
																										  this.gsTradeQty,
																										  this.gsTradeAllocated});
			this.gridTrades.Location = new System.Drawing.Point(3, 18);
			this.gridTrades.Name = "gridTrades";
			this.gridTrades.Size = new System.Drawing.Size(502, 135);
			this.gridTrades.TabIndex = 0;
			this.gridTrades.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridTrades_FormattingRow);
			// 
			// tableTrades
			// 
			this.tableTrades.Columns.AddRange(new System.Data.DataColumn[] {
																			   this.dataColumn4,
																			   this.dataColumn10,
																			   this.dataColumn1,
																			   this.dataColumn2,
																			   this.dataColumn3,
																			   this.dataColumn12});
			this.tableTrades.TableName = "trades";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "product_code";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "bs_flag";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "input_channel";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "price";
			this.dataColumn2.DataType = typeof(decimal);
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "qty";
			this.dataColumn3.DataType = typeof(decimal);
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "allocated";
			this.dataColumn12.DataType = typeof(decimal);
			// 
			// gsTradeProduct
			// 
			this.gsTradeProduct.headerText = "=Product";
			this.gsTradeProduct.key = "product_code";
			// 
			// gsTradeBS
			// 
			this.gsTradeBS.headerText = "=B/S";
			this.gsTradeBS.key = "bs_flag";
			// 
			// gsTradeInputChannel
			// 
			this.gsTradeInputChannel.headerText = "=InputChannel";
			this.gsTradeInputChannel.key = "input_channel";
			// 
			// gsTradePrice
			// 
			this.gsTradePrice.dataType = lib.info.DataType.NUMERIC;
			this.gsTradePrice.decimalPlaces = -1;
			this.gsTradePrice.headerText = "=Price";
			this.gsTradePrice.key = "price";
			// 
			// gsTradeQty
			// 
			this.gsTradeQty.dataType = lib.info.DataType.NUMERIC;
			this.gsTradeQty.decimalPlaces = 0;
			this.gsTradeQty.headerText = "=Qty";
			this.gsTradeQty.key = "qty";
			// 
			// gsTradeAllocated
			// 
			this.gsTradeAllocated.dataType = lib.info.DataType.NUMERIC;
			this.gsTradeAllocated.decimalPlaces = 0;
			this.gsTradeAllocated.headerText = "=Allocated";
			this.gsTradeAllocated.key = "allocated";
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiGroupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnRemoveAlloc,
																					   this.gridAlloc});
			this.uiGroupBox2.Location = new System.Drawing.Point(8, 252);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(508, 232);
			this.uiGroupBox2.TabIndex = 4;
			this.uiGroupBox2.TabStop = false;
			this.uiGroupBox2.Text = "=ViewClientAccTradeAlloc.AllocTrades";
			// 
			// gridAlloc
			// 
			this.gridAlloc.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridAlloc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridAlloc.DataSource = this.tableAlloc;
			gridAlloc_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>executed_trades_alloc</Caption><Columns Collection=""true""><Column0 ID=""product_code""><Caption>product_code</Caption><DataMember>product_code</DataMember><Key>product_code</Key><Position>0</Position><Width>75</Width></Column0><Column1 ID=""bs_flag""><Caption>bs_flag</Caption><DataMember>bs_flag</DataMember><Key>bs_flag</Key><Position>1</Position><Width>40</Width></Column1><Column2 ID=""input_channel""><Caption>input_channel</Caption><DataMember>input_channel</DataMember><Key>input_channel</Key><Position>2</Position><Width>75</Width></Column2><Column3 ID=""to_client_acc_code""><Caption>to_client_acc_code</Caption><DataMember>to_client_acc_code</DataMember><Key>to_client_acc_code</Key><Position>3</Position></Column3><Column4 ID=""price""><Caption>price</Caption><DataMember>price</DataMember><FormatString>c</FormatString><Key>price</Key><Position>4</Position><TextAlignment>Far</TextAlignment><Width>72</Width></Column4><Column5 ID=""qty""><Caption>qty</Caption><DataMember>qty</DataMember><FormatString>c</FormatString><Key>qty</Key><Position>5</Position><TextAlignment>Far</TextAlignment></Column5></Columns><GroupCondition ID="""" /><Key>executed_trades_alloc</Key></RootTable></GridEXLayoutData>";
			this.gridAlloc.DesignTimeLayout = gridAlloc_DesignTimeLayout;
			this.gridAlloc.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridAlloc.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.gridAlloc.gridAttribute.allowAddNew = false;
			this.gridAlloc.gridAttribute.allowEdit = false;
			this.gridAlloc.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.FullRowSelect;
			this.gridAlloc.gridAttribute.columnAutoResize = false;
			this.gridAlloc.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										  this.gsAllocProduct,
																										  this.gsAllocBS,
																										  this.gsAllocChannel,
																										  this.gsAllocCacc,
																										  this.gsAllocPrice,
																										  this.gsAllocQty});
			this.gridAlloc.Location = new System.Drawing.Point(3, 18);
			this.gridAlloc.Name = "gridAlloc";
			this.gridAlloc.Size = new System.Drawing.Size(502, 178);
			this.gridAlloc.TabIndex = 1;
			this.gridAlloc.RecordsDeleted += new System.EventHandler(this.gridAlloc_RecordsDeleted);
			this.gridAlloc.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridAlloc_FormattingRow);
			// 
			// tableAlloc
			// 
			this.tableAlloc.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn6,
																			  this.dataColumn11,
																			  this.dataColumn5,
																			  this.dataColumn7,
																			  this.dataColumn8,
																			  this.dataColumn9});
			this.tableAlloc.TableName = "executed_trades_alloc";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "product_code";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "bs_flag";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "input_channel";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "to_client_acc_code";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "price";
			this.dataColumn8.DataType = typeof(decimal);
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "qty";
			this.dataColumn9.DataType = typeof(decimal);
			// 
			// gsAllocProduct
			// 
			this.gsAllocProduct.headerText = "=Product";
			this.gsAllocProduct.key = "product_code";
			// 
			// gsAllocBS
			// 
			this.gsAllocBS.headerText = "=B/S";
			this.gsAllocBS.key = "bs_flag";
			// 
			// gsAllocChannel
			// 
			this.gsAllocChannel.headerText = "=InputChannel";
			this.gsAllocChannel.key = "input_channel";
			// 
			// gsAllocCacc
			// 
			this.gsAllocCacc.headerText = "=ClientAcc";
			this.gsAllocCacc.key = "to_client_acc_code";
			// 
			// gsAllocPrice
			// 
			this.gsAllocPrice.dataType = lib.info.DataType.NUMERIC;
			this.gsAllocPrice.decimalPlaces = -1;
			this.gsAllocPrice.headerText = "=Price";
			this.gsAllocPrice.key = "price";
			// 
			// gsAllocQty
			// 
			this.gsAllocQty.dataType = lib.info.DataType.NUMERIC;
			this.gsAllocQty.decimalPlaces = 0;
			this.gsAllocQty.headerText = "=Qty";
			this.gsAllocQty.key = "qty";
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableTrades,
																		 this.tableAlloc});
			// 
			// btnAllocAll
			// 
			this.btnAllocAll.imageSize = new System.Drawing.Size(24, 24);
			this.btnAllocAll.Location = new System.Drawing.Point(412, 224);
			this.btnAllocAll.Name = "btnAllocAll";
			this.btnAllocAll.Size = new System.Drawing.Size(100, 25);
			this.btnAllocAll.TabIndex = 5;
			this.btnAllocAll.Text = "=Btn.AllocAll";
			this.btnAllocAll.Click += new System.EventHandler(this.btnAllocAll_Click);
			// 
			// btnAlloc
			// 
			this.btnAlloc.imageSize = new System.Drawing.Size(24, 24);
			this.btnAlloc.Location = new System.Drawing.Point(12, 224);
			this.btnAlloc.Name = "btnAlloc";
			this.btnAlloc.Size = new System.Drawing.Size(100, 25);
			this.btnAlloc.TabIndex = 6;
			this.btnAlloc.Text = "=Btn.Alloc";
			this.btnAlloc.Click += new System.EventHandler(this.btnAlloc_Click);
			// 
			// tbNew
			// 
			this.tbNew.imageName = "new.ico";
			this.tbNew.toolTipText = "=ToolTip.New";
			this.tbNew.ActionPerformed += new System.EventHandler(this.tbNew_ActionPerformed);
			// 
			// uiTaskAction2
			// 
			this.uiTaskAction2.enabled = false;
			// 
			// tbSave
			// 
			this.tbSave.imageName = "save.ico";
			this.tbSave.toolTipText = "=ToolTip.Save";
			this.tbSave.ActionPerformed += new System.EventHandler(this.tbSave_ActionPerformed);
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 12);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(76, 23);
			this.uiLabel2.TabIndex = 8;
			this.uiLabel2.Text = "=TradeDate";
			// 
			// txtDate
			// 
			this.txtDate.BackColor = System.Drawing.SystemColors.Control;
			this.txtDate.BindableValue = new System.DateTime(2004, 12, 1, 0, 0, 0, 0);
			this.txtDate.DropDownCalendar.Size = new System.Drawing.Size(164, 169);
			this.txtDate.DropDownCalendar.TabIndex = 0;
			this.txtDate.Location = new System.Drawing.Point(88, 12);
			this.txtDate.Name = "txtDate";
			this.txtDate.ReadOnly = true;
			this.txtDate.Size = new System.Drawing.Size(108, 22);
			this.txtDate.TabIndex = 0;
			this.txtDate.TabStop = false;
			this.txtDate.Value = new System.DateTime(2004, 12, 1, 0, 0, 0, 0);
			// 
			// btnRemoveAlloc
			// 
			this.btnRemoveAlloc.imageSize = new System.Drawing.Size(24, 24);
			this.btnRemoveAlloc.Location = new System.Drawing.Point(4, 200);
			this.btnRemoveAlloc.Name = "btnRemoveAlloc";
			this.btnRemoveAlloc.Size = new System.Drawing.Size(152, 25);
			this.btnRemoveAlloc.TabIndex = 7;
			this.btnRemoveAlloc.Text = "=ViewClienAccTradeAlloc.RemoveAlloc";
			this.btnRemoveAlloc.Click += new System.EventHandler(this.btnRemoveAlloc_Click);
			// 
			// ViewClientAccTradeAlloc
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtDate,
																		  this.uiLabel2,
																		  this.lblClientAcc,
																		  this.btnAlloc,
																		  this.btnAllocAll,
																		  this.uiGroupBox2,
																		  this.uiGroupBox1,
																		  this.uiLabel1,
																		  this.txtCacc});
			this.Name = "ViewClientAccTradeAlloc";
			this.Size = new System.Drawing.Size(524, 496);
			this.Load += new System.EventHandler(this.ViewClientAccTradeAlloc_Load);
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridTrades)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableTrades)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAlloc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAlloc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Unlocks the account box and empties both tables so another account can be entered.
		/// </summary>
		private void tbNew_ActionPerformed(object sender, System.EventArgs e)
		{
			txtCacc.ReadOnly = false;
			txtCacc.clearText();
			dataSet.Clear();
			ClientLib.setFocus(this, txtCacc);
		}

		private void txtCacc_Validated(object sender, System.EventArgs e)
		{
			try
			{
				// Empty text does nothing and leaves the tables as they are.
				if (!Library.isEmpty(txtCacc.Text))
				{
					ParameterRow param = new ParameterRow();
					param.addParameter("client_acc_id", txtCacc.clientInfo["client_acc_id"].ToString());
					param.addParameter("today", txtDate.Value);

					DataSet tmpDataSet = new DataSet();
				
					DataTable tmpTable = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAccTradeAlloc.GetTrades", param);
					// The table is renamed so that Merge matches it to tableTrades (and tableAlloc
					// below) by name, rather than adding a new table to the DataSet.
					tmpTable.TableName = tableTrades.TableName;
					tmpDataSet.Tables.Add(tmpTable);

					tmpTable = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAccTradeAlloc.GetAlloc", param);
					tmpTable.TableName = tableAlloc.TableName;
					tmpDataSet.Tables.Add(tmpTable);
				
					// Clearing before the merge keeps rows from a previous account from mixing
					// with the new ones.
					dataSet.Clear();
					dataSet.Merge(tmpDataSet);

					if (tableTrades.Rows.Count == 0)
					{
						// This is caught below: the error is shown and focus goes back to the
						// account box, which stays editable because the read-only line is never
						// reached.
						throw new AppException("Error.TradeNotFound");
					}

					refreshAllocQty();

					txtCacc.ReadOnly = true;
				}
			}
			catch (Exception exc)
			{
				ClientLib.errHandle(this, exc);
				ClientLib.setFocus(this, txtCacc);
			}
		}

		public override void initializeUI()
		{
			// Applies the shared order-grid setup to both grids before the base initialization
			// runs.
			ViewOrders.initOrderGrid(gridAlloc);
			ViewOrders.initOrderGrid(gridTrades);
			base.initializeUI();
		}

		#region btnAlloc_Click, btnAllocAll_Click 

		/// <summary>
		/// With one trade selected, the dialog is given that trade's qty, and the qty it returns
		/// replaces (not adds to) the qty of any existing row for the same group and account. With
		/// several selected, all existing allocations are dropped and each selected trade is copied
		/// to the chosen account.
		/// </summary>
		private void btnAlloc_Click(object sender, System.EventArgs e)
		{
			IList tmprows = gridTrades.getSelectedRows();
			if (tmprows.Count == 0)
			{
				throw new AppException("Error.NoRowSelected");
			}

			if (tmprows.Count == 1)
			{
				ViewClientAccTradeAllocTo formview = new ViewClientAccTradeAllocTo();
				DataRow drSelTrade = ((DataRow) tmprows[0]);

				String strInfo = ClientInfo.msg("Lookup.B/S." + drSelTrade["bs_flag"])
					+ " " + drSelTrade["product_id"]
					+ " " + ClientInfo.msg("Price") + " " + drSelTrade["price"]
					+ " " + ClientInfo.msg("Qty") + " " + Library.toDecimal(drSelTrade["qty"]).ToString("n0");

				formview.init(strInfo, true, Library.toDecimal(drSelTrade["qty"]));

				if (formview.ShowDialog(this) == DialogResult.OK)
				{
					DataRow drClientAcc = formview.getClientAccInfo();

					DataRow drAlloc = null;
					// The values follow the column order of tableAlloc's sort string set in the
					// constructor.
					DataRowView[] drvAllocs = tableAlloc.DefaultView.FindRows(new Object[]{drSelTrade["product_code"], drSelTrade["bs_flag"], drSelTrade["input_channel"], drSelTrade["price"], drClientAcc["client_acc_code"]});
					if (drvAllocs.Length == 0)
					{
						drAlloc = tableAlloc.NewRow();
						// qty is left out of the copied columns because it is set from the dialog
						// just below.
						Library.copyDataRow(drSelTrade, drAlloc, "input_channel, bs_flag, client_acc_id, exchange_code, product_code, product_id, price", null);
						drAlloc["to_client_acc_id"] = drClientAcc["client_acc_id"].ToString();
						drAlloc["to_client_acc_code"] = drClientAcc["client_acc_code"].ToString();

						tableAlloc.Rows.Add(drAlloc);
					}
					else
					{
						drAlloc = drvAllocs[0].Row;
					}

					drAlloc["qty"] = formview.getQty();

					// Accepting changes after each edit leaves every row Unchanged, so the table
					// does not track which allocations are new.
					dataSet.AcceptChanges();
					refreshAllocQty();
				}
			}
			else
			{
				ViewClientAccTradeAllocTo formview = new ViewClientAccTradeAllocTo();

				formview.init(null, false, 0);

				if (formview.ShowDialog(this) == DialogResult.OK)
				{
					DataRow drClientAcc = formview.getClientAccInfo();

					// Clearing first means allocations made earlier are discarded, not kept
					// alongside the new ones.
					tableAlloc.Clear();
					foreach (DataRow drSelTrade in tmprows)
					{
						DataRow drAlloc = null;
						DataRowView[] drvAllocs = tableAlloc.DefaultView.FindRows(new Object[]{drSelTrade["product_code"], drSelTrade["bs_flag"], drSelTrade["input_channel"], drSelTrade["price"], drClientAcc["client_acc_code"]});
						if (drvAllocs.Length == 0)
						{
							drAlloc = tableAlloc.NewRow();
							Library.copyDataRow(drSelTrade, drAlloc, "input_channel, bs_flag, client_acc_id, exchange_code, product_code, product_id, price, qty", null);
							drAlloc["to_client_acc_id"] = drClientAcc["client_acc_id"].ToString();
							drAlloc["to_client_acc_code"] = drClientAcc["client_acc_code"].ToString();

							tableAlloc.Rows.Add(drAlloc);
						}
						else
						{
							// add up the qty
							drAlloc = drvAllocs[0].Row;
							// For example, two selected trades with the same product, side,
							// channel and price, with qty 100 and 50, become one allocation row of
							// 150.
							drAlloc["qty"] = Library.toDecimal(drAlloc["qty"]) + Library.toDecimal(drSelTrade["qty"]);
						}

					}

					dataSet.AcceptChanges();
					refreshAllocQty();
				}
			}
		}

		/// <summary>
		/// Replaces all allocations with a one-for-one copy of every trade row, all going to the
		/// chosen account. Rows are not merged here.
		/// </summary>
		private void btnAllocAll_Click(object sender, System.EventArgs e)
		{
			ViewClientAccTradeAllocTo formview = new ViewClientAccTradeAllocTo();

			formview.init(null, false, 0);

			if (formview.ShowDialog(this) == DialogResult.OK)
			{
				DataRow drClientAcc = formview.getClientAccInfo();

				tableAlloc.Clear();
				foreach (DataRow drSelTrade in tableTrades.Select())
				{
					DataRow drAlloc = tableAlloc.NewRow();
					Library.copyDataRow(drSelTrade, drAlloc, "input_channel, bs_flag, client_acc_id, exchange_code, product_code, product_id, price, qty", null);
					drAlloc["to_client_acc_id"] = drClientAcc["client_acc_id"].ToString();
					drAlloc["to_client_acc_code"] = drClientAcc["client_acc_code"].ToString();

					tableAlloc.Rows.Add(drAlloc);
				}

				dataSet.AcceptChanges();
				refreshAllocQty();
			}
		}
		#endregion

		private void gridAlloc_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			try
			{
				ViewOrders.rowFormatOrderGrid(e);
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		#region alloc logic

		private void gridTrades_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			try
			{
				ViewOrders.rowFormatOrderGrid(e);
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		/// <summary>
		/// For exchange "E", product "P", side "B", channel "C" and price 10.5, this gives
		/// "E:P:B:C:10.5". Because the price is turned into text, both tables must produce the same
		/// text for equal prices, or their rows will not group together.
		/// </summary>
		private String getKey(DataRow a_row)
		{
			return a_row["exchange_code"] +":"
				+ a_row["product_code"] + ":"
				+ a_row["bs_flag"] + ":"
				+ a_row["input_channel"] + ":"
				+ a_row["price"];
		}

		/// <summary>
		/// Holds the same five values as getKey, in the same order, as an array.
		/// </summary>
		private object[] getKeyArray(DataRow a_row)
		{
			return new object[] {
									a_row["exchange_code"],
									a_row["product_code"],
									a_row["bs_flag"],
									a_row["input_channel"],
									a_row["price"]
			};
		}

		/// <summary>
		/// Stops at the first allocation row whose group is over-allocated. It marks that row's
		/// RowError and throws, so AcceptChanges is reached only when every group passes.
		/// </summary>
		private void checkAllocQty()
		{
			IDictionary tmpList = getTradeInfoList();

			String key;
			TradeInfo tradeInfo;
			foreach (DataRow drAlloc in tableAlloc.Select())
			{
				key = getKey(drAlloc);
				tradeInfo = tmpList[key] as TradeInfo;

				drAlloc.ClearErrors();
				if (tradeInfo != null && tradeInfo.allocated > tradeInfo.qty)
				{
					drAlloc.RowError = ClientInfo.msg("Error.Qty>Allocated");
					throw new AppException("Error.Qty>Allocated");
				}
			}

			tableAlloc.AcceptChanges();
		}


		/// <summary>
		/// Every trade row gets its whole group's allocated total. If two trade rows share a key
		/// with qty 100 and 50 and 120 is allocated, both show 120, and only the qty 50 row is
		/// flagged because 120 &gt; 50.
		/// </summary>
		private void refreshAllocQty()
		{
			IDictionary tmpList = getTradeInfoList();

			String key;
			TradeInfo tradeInfo;
			foreach (DataRow drTrade in tableTrades.Select())
			{
				key = getKey(drTrade);
				tradeInfo = tmpList[key] as TradeInfo;

				if (tradeInfo == null)
				{
					// Zero is shown when the trade's group has no allocation rows.
					drTrade["allocated"] = 0;
				}
				else
				{
					drTrade["allocated"] = tradeInfo.allocated;
				}

				if (Library.toDecimal(drTrade["allocated"]) > Library.toDecimal(drTrade["qty"]))
				{
					drTrade.RowError = ClientInfo.msg("Error.Qty>Allocated");
				}
				else
				{
					drTrade.ClearErrors();
				}
			}

			tableTrades.AcceptChanges();
		}

		/// <summary>
		/// Running totals for one getKey group: the summed qty of its trade rows and the summed qty
		/// of its allocation rows.
		/// </summary>
		public class TradeInfo
		{
			public decimal qty = 0;
			public decimal allocated = 0;
		}

		/// <summary>
		/// Builds a Hashtable from getKey to TradeInfo, trades first and then allocations. An
		/// allocation whose key matches no trade still gets an entry, with qty 0.
		/// </summary>
		private IDictionary getTradeInfoList()
		{
			// Dictionary - Key, qty
			IDictionary tmpList = new Hashtable();

			String key;
			TradeInfo tradeInfo;
			// read quantity
			foreach (DataRow drTrade in tableTrades.Select())
			{
				key = getKey(drTrade);
				tradeInfo = tmpList[key] as TradeInfo;

				if (tradeInfo == null)
				{
					tradeInfo = new TradeInfo();
					tmpList[key] = tradeInfo;
				}

				tradeInfo.qty += Library.toDecimal(drTrade["qty"]);
			}

			foreach (DataRow drAlloc in tableAlloc.Select())
			{
				key = getKey(drAlloc);
				tradeInfo = tmpList[key] as TradeInfo;

				if (tradeInfo == null)
				{
					tradeInfo = new TradeInfo();
					tmpList[key] = tradeInfo;
				}

				tradeInfo.allocated += Library.toDecimal(drAlloc["qty"]);
			}

			return tmpList;
		}

		#endregion

		private void gridAlloc_RecordsDeleted(object sender, System.EventArgs e)
		{
			try
			{
				// Deleting rows from the grid changes the group totals, so each trade's allocated
				// value is recomputed.
				refreshAllocQty();
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void tbSave_ActionPerformed(object sender, System.EventArgs e)
		{
			// If any group is over-allocated, this throws before the service is called.
			checkAllocQty();

			obmeno.order.ITradingEngine tradingEngineService = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
			
			obmeno.order.CaccTradeAllocInfo order = new obmeno.order.CaccTradeAllocInfo();
			order.client_acc_id = txtCacc.clientInfo["client_acc_id"].ToString();
			order.trade_date = txtDate.Value;
			// A separate copy is sent, so the table sent to the trading engine is not the one
			// bound to the grid. Its rows are accepted before the call.
			order.allocTrades = tableAlloc.Copy();
			order.allocTrades.AcceptChanges();

			tradingEngineService.insertTradeAllocation(order);

			ClientLib.showMessage(this, ClientInfo.msg("Msg.SaveCompleted"));
			// Runs the tbNew task, which clears the form for the next account.
			performTask(tbNew);
		}

		private void ViewClientAccTradeAlloc_Load(object sender, System.EventArgs e)
		{
			ClientLib.setFocus(this, txtCacc);
		}

		private void btnRemoveAlloc_Click(object sender, System.EventArgs e)
		{
			// Removes the selected rows from the allocation grid.
			gridAlloc.deleteSelectedRows();
		}
	}
}

/*
 * Provides a search screen that looks up orders and their trades through a server-side controller
 * and shows them in two linked grids. Criteria typed into the text boxes and the date picker are
 * copied into a PNSOrderEnquiryInfo when Find is clicked, and the DataSet returned by the
 * controller is merged into the form's own DataSet. That DataSet holds an "orders" table and a
 * "trades" table joined on a decimal "seq" column by the relation relationSeq. uiGrid1 lists the
 * orders, while uiGrid2 is bound to "orders.relationSeq", so it shows only the trades whose seq
 * matches the order row currently selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using lib.util;
using obmeno.common;
using obmeno.info;
using lib.service;
using mts.clientsettings;
using mts.exceptions;
using mts.service;
using mts.system;
using mts.remoting;
using lib.ui.control;
using obmeno.ui.control;
using obmeno.veltevel.pns;

namespace obmeno.ui.veltevel.pns
{
	/// <summary>
	/// Summary description for formView.
	/// </summary>
	public class ViewPNSOrderEnquiry : lib.ui.form.UIFunctionFormView
	{
		/// <summary>
		/// Merge places incoming rows by table name, so the server result must use the table names
		/// "orders" and "trades" for these grids to show anything.
		/// </summary>
		private System.Data.DataTable tableOrder;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataTable tableTrade;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataSet dataSet;
		private lib.ui.control.UIGrid uiGrid1;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UILabel uiLabel4;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UITextBox txtBSOrder;
		private lib.ui.control.UITextBox txtStock;
		private lib.ui.control.UITextBox txtOrderSide;
		private lib.ui.control.UITextBox txtOrderType;
		private lib.ui.control.UITextBox txtOrderCond;
		private lib.ui.control.UIButton btnFind;
		private lib.ui.control.UIGrid uiGrid2;
		/// <summary>
		/// seq is the key of the orders table; the unique constraint means a merged result carrying
		/// the same seq twice in orders violates that constraint.
		/// </summary>
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private lib.ui.control.UILabel uiLabel6;
		private lib.ui.control.UIDateTimePicker txtDate;
		private lib.ui.control.UILabel uiLabel7;
		private lib.ui.control.UITextBox txtInvestor;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The date is set after InitializeComponent, which replaces the fixed designer date with
		/// today's date.
		/// </summary>
		public ViewPNSOrderEnquiry()
		{	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// set default value for date
			txtDate.Value=DateTime.Today;			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private new void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout uiGrid1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiGrid2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.dataSet = new System.Data.DataSet();
			this.tableOrder = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.tableTrade = new System.Data.DataTable();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.uiGrid1 = new lib.ui.control.UIGrid();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.txtBSOrder = new lib.ui.control.UITextBox();
			this.txtStock = new lib.ui.control.UITextBox();
			this.txtOrderSide = new lib.ui.control.UITextBox();
			this.txtOrderType = new lib.ui.control.UITextBox();
			this.txtOrderCond = new lib.ui.control.UITextBox();
			this.btnFind = new lib.ui.control.UIButton();
			this.uiGrid2 = new lib.ui.control.UIGrid();
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.txtDate = new lib.ui.control.UIDateTimePicker();
			this.uiLabel7 = new lib.ui.control.UILabel();
			this.txtInvestor = new lib.ui.control.UITextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableTrade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGrid2)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSet.Relations.AddRange(new System.Data.DataRelation[] {
																			   new System.Data.DataRelation("relationSeq", "orders", "trades", new string[] {
																																				 "seq"}, new string[] {
																																										  "seq"}, false)});
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableOrder,
																		 this.tableTrade});
			// 
			// tableOrder
			// 
			this.tableOrder.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn1,
																			  this.dataColumn2,
																			  this.dataColumn3,
																			  this.dataColumn4,
																			  this.dataColumn5,
																			  this.dataColumn6,
																			  this.dataColumn7,
																			  this.dataColumn8,
																			  this.dataColumn9,
																			  this.dataColumn10,
																			  this.dataColumn11,
																			  this.dataColumn12,
																			  this.dataColumn13,
																			  this.dataColumn14,
																			  this.dataColumn15,
																			  this.dataColumn16,
																			  this.dataColumn17,
																			  this.dataColumn21});
			this.tableOrder.Constraints.AddRange(new System.Data.Constraint[] {
																				  new System.Data.UniqueConstraint("Constraint1", new string[] {
																																					"seq"}, false)});
			this.tableOrder.TableName = "orders";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "bs_order_ref";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "scty_code";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "bs_order_datetime";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "order_side";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "order_type";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "filled_qty";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "out_qty";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "order_price";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "ors_order_status";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "order_pns_timestamp";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "order_block";
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "request_block";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "request_action";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "request_qty";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "request_price";
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "ors_request_status";
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "request_pns_timestamp";
			// 
			// dataColumn21
			// 
			this.dataColumn21.ColumnName = "seq";
			this.dataColumn21.DataType = typeof(decimal);
			// 
			// tableTrade
			// 
			this.tableTrade.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn18,
																			  this.dataColumn19,
																			  this.dataColumn20,
																			  this.dataColumn22});
			this.tableTrade.Constraints.AddRange(new System.Data.Constraint[] {
																				  new System.Data.ForeignKeyConstraint("relationSeq", "orders", new string[] {
																																								  "seq"}, new string[] {
																																														   "seq"}, System.Data.AcceptRejectRule.None, System.Data.Rule.Cascade, System.Data.Rule.Cascade)});
			this.tableTrade.TableName = "trades";
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "consolid_qty";
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "price";
			// 
			// dataColumn20
			// 
			this.dataColumn20.ColumnName = "trade_time";
			// 
			// dataColumn22
			// 
			this.dataColumn22.ColumnName = "seq";
			this.dataColumn22.DataType = typeof(decimal);
			// 
			// uiGrid1
			// 
			this.uiGrid1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.uiGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiGrid1.DataMember = "orders";
			this.uiGrid1.DataSource = this.dataSet;
			uiGrid1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>order</Caption><Columns Collection=\"true\"><" +
				"Column0 ID=\"bs_order_ref\"><Caption>bs_order_ref</Caption><DataMember>bs_order_ref</" +
				"DataMember><Key>bs_order_ref</Key><Position>0</Position></Column0><Column1 ID=\"" +
				"scty_code\"><Caption>scty_code</Caption><DataMember>scty_code</DataMember><Key>sc" +
				"ty_code</Key><Position>1</Position></Column1><Column2 ID=\"bs_order_datetime\"><Ca" +
				"ption>bs_order_datetime</Caption><DataMember>bs_order_datetime</DataMember><Key>b" +
				"s_order_datetime</Key><Position>2</Position></Column2><Column3 ID=\"order_side\"><" +
				"Caption>order_side</Caption><DataMember>order_side</DataMember><Key>order_side</K" +
				"ey><Position>3</Position></Column3><Column4 ID=\"order_type\"><Caption>order_type<" +
				"/Caption><DataMember>order_type</DataMember><Key>order_type</Key><Position>4</Pos" +
				"ition></Column4><Column5 ID=\"filled_qty\"><Caption>filled_qty</Caption><DataMembe" +
				"r>filled_qty</DataMember><Key>filled_qty</Key><Position>5</Position></Column5><C" +
				"olumn6 ID=\"out_qty\"><Caption>out_qty</Caption><DataMember>out_qty</DataMember><K" +
				"ey>out_qty</Key><Position>6</Position></Column6><Column7 ID=\"order_price\"><Capti" +
				"on>order_price</Caption><DataMember>order_price</DataMember><Key>order_price</Key" +
				"><Position>7</Position></Column7><Column8 ID=\"ors_order_status\"><Caption>ors_ord" +
				"er_status</Caption><DataMember>ors_order_status</DataMember><Key>ors_order_status" +
				"</Key><Position>8</Position></Column8><Column9 ID=\"order_pns_timestamp\"><Caption>" +
				"order_pns_timestamp</Caption><DataMember>order_pns_timestamp</DataMember><Key>ord" +
				"er_pns_timestamp</Key><Position>9</Position></Column9><Column10 ID=\"order_block\">" +
				"<Caption>order_block</Caption><DataMember>order_block</DataMember><Key>order_bloc" +
				"k</Key><Position>10</Position></Column10><Column11 ID=\"request_block\"><Caption>re" +
				"quest_block</Caption><DataMember>request_block</DataMember><Key>request_block</Ke" +
				"y><Position>11</Position></Column11><Column12 ID=\"request_action\"><Caption>reques" +
				"t_action</Caption><DataMember>request_action</DataMember><Key>request_action</Key" +
				"><Position>12</Position></Column12><Column13 ID=\"request_qty\"><Caption>request_qt" +
				"y</Caption><DataMember>request_qty</DataMember><Key>request_qty</Key><Position>13" +
				"</Position></Column13><Column14 ID=\"request_price\"><Caption>request_price</Capti" +
				"on><DataMember>request_price</DataMember><Key>request_price</Key><Position>14</Pos" +
				"ition></Column14><Column15 ID=\"ors_request_status\"><Caption>ors_request_status</" +
				"Caption><DataMember>ors_request_status</DataMember><Key>ors_request_status</Key><P" +
				"osition>15</Position></Column15><Column16 ID=\"request_pns_timestamp\"><Caption>req" +
				"uest_pns_timestamp</Caption><DataMember>request_pns_timestamp</DataMember><Key>requ" +
				"est_pns_timestamp</Key><Position>16</Position></Column16></Columns><GroupCondition " +
				"ID=\"\" /><Key>order</Key></RootTable></GridEXLayoutData>";
			this.uiGrid1.DesignTimeLayout = uiGrid1_DesignTimeLayout;
			this.uiGrid1.gridAttribute.allowAddNew = false;
			this.uiGrid1.gridAttribute.allowDelete = false;
			this.uiGrid1.gridAttribute.allowEdit = false;
			this.uiGrid1.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.OneCell;
			this.uiGrid1.gridAttribute.columnAutoResize = false;
			this.uiGrid1.Location = new System.Drawing.Point(8, 80);
			this.uiGrid1.Name = "uiGrid1";
			this.uiGrid1.Size = new System.Drawing.Size(576, 144);
			this.uiGrid1.TabIndex = 1;
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 8);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(96, 23);
			this.uiLabel1.TabIndex = 2;
			this.uiLabel1.Text = "BS Order Ref";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(448, 8);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(32, 23);
			this.uiLabel2.TabIndex = 3;
			this.uiLabel2.Text = "Stock";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(8, 32);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(96, 23);
			this.uiLabel3.TabIndex = 4;
			this.uiLabel3.Text = "Order Side (B/A)";
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(216, 8);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(120, 23);
			this.uiLabel4.TabIndex = 5;
			this.uiLabel4.Text = "Order Type (L/E/S/I/A)";
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(216, 32);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(120, 23);
			this.uiLabel5.TabIndex = 6;
			this.uiLabel5.Text = "Order Condition";
			// 
			// txtBSOrder
			// 
			this.txtBSOrder.Location = new System.Drawing.Point(104, 8);
			this.txtBSOrder.Name = "txtBSOrder";
			this.txtBSOrder.Size = new System.Drawing.Size(104, 22);
			this.txtBSOrder.TabIndex = 7;
			this.txtBSOrder.Text = "";
			// 
			// txtStock
			// 
			this.txtStock.Location = new System.Drawing.Point(488, 8);
			this.txtStock.Name = "txtStock";
			this.txtStock.Size = new System.Drawing.Size(96, 22);
			this.txtStock.TabIndex = 8;
			this.txtStock.Text = "";
			// 
			// txtOrderSide
			// 
			this.txtOrderSide.Location = new System.Drawing.Point(104, 32);
			this.txtOrderSide.Name = "txtOrderSide";
			this.txtOrderSide.Size = new System.Drawing.Size(104, 22);
			this.txtOrderSide.TabIndex = 9;
			this.txtOrderSide.Text = "";
			// 
			// txtOrderType
			// 
			this.txtOrderType.Location = new System.Drawing.Point(344, 8);
			this.txtOrderType.Name = "txtOrderType";
			this.txtOrderType.Size = new System.Drawing.Size(96, 22);
			this.txtOrderType.TabIndex = 10;
			this.txtOrderType.Text = "";
			// 
			// txtOrderCond
			// 
			this.txtOrderCond.Location = new System.Drawing.Point(344, 32);
			this.txtOrderCond.Name = "txtOrderCond";
			this.txtOrderCond.Size = new System.Drawing.Size(96, 22);
			this.txtOrderCond.TabIndex = 11;
			this.txtOrderCond.Text = "";
			// 
			// btnFind
			// 
			this.btnFind.imageSize = new System.Drawing.Size(24, 24);
			this.btnFind.Location = new System.Drawing.Point(448, 32);
			this.btnFind.Name = "btnFind";
			this.btnFind.TabIndex = 12;
			this.btnFind.Text = "Find";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// uiGrid2
			// 
			this.uiGrid2.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.uiGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiGrid2.DataMember = "orders.relationSeq";
			this.uiGrid2.DataSource = this.dataSet;
			uiGrid2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>trades</Caption><Columns Collection=\"true\"><" +
				"Column0 ID=\"consolid_qty\"><Caption>consolid_qty</Caption><DataMember>consolid_qt" +
				"y</DataMember><Key>consolid_qty</Key><Position>0</Position></Column0><Column1 ID=" +
				"\"price\"><Caption>price</Caption><DataMember>price</DataMember><Key>price</Key><P" +
				"osition>1</Position></Column1><Column2 ID=\"trade_time\"><Caption>trade_time</Capt" +
				"ion><DataMember>trade_time</DataMember><Key>trade_time</Key><Position>2</Position" +
				"></Column2></Columns><GroupCondition ID=\"\" /><Key>trades</Key></RootTable></Grid" +
				"EXLayoutData>";
			this.uiGrid2.DesignTimeLayout = uiGrid2_DesignTimeLayout;
			this.uiGrid2.gridAttribute.allowAddNew = false;
			this.uiGrid2.gridAttribute.allowDelete = false;
			this.uiGrid2.gridAttribute.allowEdit = false;
			this.uiGrid2.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.OneCell;
			this.uiGrid2.Location = new System.Drawing.Point(8, 232);
			this.uiGrid2.Name = "uiGrid2";
			this.uiGrid2.Size = new System.Drawing.Size(576, 120);
			this.uiGrid2.TabIndex = 13;
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(8, 56);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(96, 23);
			this.uiLabel6.TabIndex = 14;
			this.uiLabel6.Text = "Date";
			// 
			// txtDate
			// 
			this.txtDate.BindableValue = new System.DateTime(2003, 11, 26, 0, 0, 0, 0);
			this.txtDate.DropDownCalendar.Size = new System.Drawing.Size(166, 169);
			this.txtDate.DropDownCalendar.TabIndex = 0;
			this.txtDate.DroppedDown = false;
			this.txtDate.Location = new System.Drawing.Point(104, 56);
			this.txtDate.Name = "txtDate";
			this.txtDate.Size = new System.Drawing.Size(104, 22);
			this.txtDate.TabIndex = 15;
			this.txtDate.Value = new System.DateTime(2003, 11, 26, 0, 0, 0, 0);
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(216, 56);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Size = new System.Drawing.Size(120, 23);
			this.uiLabel7.TabIndex = 16;
			this.uiLabel7.Text = "Investor Id";
			// 
			// txtInvestor
			// 
			this.txtInvestor.Location = new System.Drawing.Point(344, 56);
			this.txtInvestor.Name = "txtInvestor";
			this.txtInvestor.nullText = "(Default)";
			this.txtInvestor.Size = new System.Drawing.Size(96, 22);
			this.txtInvestor.TabIndex = 17;
			this.txtInvestor.Text = "";
			// 
			// ViewPNSOrderEnquiry
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtInvestor,
																		  this.uiLabel7,
																		  this.txtDate,
																		  this.uiLabel6,
																		  this.uiGrid2,
																		  this.btnFind,
																		  this.txtOrderCond,
																		  this.txtOrderType,
																		  this.txtOrderSide,
																		  this.txtStock,
																		  this.txtBSOrder,
																		  this.uiLabel5,
																		  this.uiLabel4,
																		  this.uiLabel3,
																		  this.uiLabel2,
																		  this.uiLabel1,
																		  this.uiGrid1});
			this.Name = "formView";
			this.Size = new System.Drawing.Size(592, 368);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableTrade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGrid2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			// Clearing first removes the rows from both tables, so a new search never mixes with
			// the results of the one before it.
			dataSet.Clear();
			// The controller is looked up again on every click rather than being held in a field.
			IPNSController controller=(IPNSController)ObjectRepository.getServerService(MTSServiceNames.PNSController);
			PNSOrderEnquiryInfo info = new PNSOrderEnquiryInfo();
			info.bs=txtOrderSide.Text;
			info.order_cond=txtOrderCond.Text;
			info.order_no=txtBSOrder.Text;
			info.order_type=txtOrderType.Text;
			info.product_code=txtStock.Text;
			info.investor_id=txtInvestor.Text;
			// The server receives the date as eight digits in year, month, day order, taken from
			// the picker's value.
			info.date = this.txtDate.Value.ToString("yyyyMMdd");
			
			DataSet outputTable=controller.enquiryOrderAndTrade(info);
			dataSet.Merge(outputTable);
			// Marking the merged rows as unchanged keeps them from counting as pending additions
			// in the local DataSet.
			dataSet.AcceptChanges();
		}		
	}
}

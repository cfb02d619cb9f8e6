/*
 * Queries cross-device orders and trades through the BSS controller, shows them in two read-only
 * grids, and sends single or bulk cancel requests. A retrieve button builds a request from the
 * shared broker, trader, password and item-count boxes plus the filters on its tab, sends it to
 * the OG and market, and passes the request and reply to the matching refresh method. The refresh
 * method fills a cloned table from the reply, keeps a continuation request when the reply flags
 * more rows, and swaps the rows into the shared data set. A Next button resends that stored
 * request. Both tables live in one DataSet, so loading either tab empties the other.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

using obmeno.info;
using obmeno.veltevel.bss;
using obmeno.veltevel.ams;
using obmeno.cache;

using lib.service;
using lib.ui.form;
using lib.exception;
using lib.util;
using lib.info;
using Library = lib.util.Library;

namespace obmeno.ui.veltevel.bss 
{
    /// <summary>
    /// Keeps one paging state for the order tab and one for the trade tab, each used only by its
    /// own Next button.
    /// </summary>
    public class ViewBSSCrossDevice : UIFunctionFormView 
    {
        /// <summary>
        /// Holds what is needed to fetch the next page: the OG, the market the page came from, and
        /// the request already carrying the continuation values.
        /// </summary>
        public class NextRequest
        {
            public string			og;
            public string			market;
            public BSSMessage		msg;

            /// <summary>
            /// Stores the references as given; the refresh methods always pass their own clone, so
            /// the stored message is not the one the retrieve handler built.
            /// </summary>
            public NextRequest(string a_og, string a_market, BSSMessage a_msg)
            {
                this.og = a_og;
                this.market = a_market;
                this.msg = a_msg;
            }
        }

        /// <summary>
        /// Null until an order reply carries 99147 = "Y"; it is non-null exactly while
        /// btnNextOrders is enabled, since both are set together and both start off.
        /// </summary>
        NextRequest		nextOrderReq;
        /// <summary>
        /// Same pairing for trades: non-null exactly while btnNextTrades is enabled.
        /// </summary>
        NextRequest		nextTradeReq;

        private lib.ui.control.UILabel uiLabel8;
        private obmeno.ui.veltevel.control.ComboOG txtOG;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UITextBox txtTrader;
        private lib.ui.control.UITextBox txtPwd;
        private lib.ui.control.UITextBox txtBroker;
        private lib.ui.control.UITabControl uiTabControl1;
        private System.Windows.Forms.TabPage pageOrder;
        private System.Windows.Forms.TabPage pageTrade;
        private lib.ui.control.UILabel uiLabel5;
        private lib.ui.control.UINumericTextBox txtItem;
        private lib.ui.control.UICheckBox cbFilled;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UILabel uiLabel10;
        private lib.ui.control.UITextBox txtStock;
        private lib.ui.control.UILabel uiLabel9;
        private lib.ui.control.UITextBox txtSide;
        private lib.ui.control.UIGrid gridOrders;
        private lib.ui.control.UIButton btnRetrieveOrder;
        private lib.ui.control.UILabel uiLabel6;
        private System.Data.DataTable tableOrders;
        private System.Data.DataTable tableTrades;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataSet dataSet;
        private lib.ui.control.UIButton btnNextOrders;
        private lib.ui.control.UITextBox txtOrderMarket;
        private lib.ui.control.UITextBox txtTradeMarket;
        private lib.ui.control.UIButton btnNextTrades;
        private lib.ui.control.UIButton btnRetrieveTrade;
        private lib.ui.control.UIGrid uiGrid1;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private lib.ui.control.UIButton btnCancel;
        private lib.ui.control.UIButton btnBulkCancel;
        private lib.ui.control.UITextBox txtBulkSide;
        private lib.ui.control.UILabel uiLabel7;
        private lib.ui.control.UILabel uiLabel11;
        private lib.ui.control.UITextBox txtBulkStock;
        private System.Data.DataColumn dataColumn16;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// After this call both tables are empty and both Next buttons are disabled.
        /// </summary>
        public ViewBSSCrossDevice()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose; the base call runs in
        /// both cases.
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

        /// <summary>
        /// tableOrders holds order_seq_num, but the grid layout lists no such column, so the
        /// sequence number stays hidden and is only read back by the cancel handler. The table
        /// names "orders" and "trades" must match the clones merged later, or Merge would add new
        /// tables instead of filling these.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridOrders_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout uiGrid1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.txtOG = new obmeno.ui.veltevel.control.ComboOG();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.txtTrader = new lib.ui.control.UITextBox();
            this.txtPwd = new lib.ui.control.UITextBox();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.txtBroker = new lib.ui.control.UITextBox();
            this.uiTabControl1 = new lib.ui.control.UITabControl();
            this.pageOrder = new System.Windows.Forms.TabPage();
            this.txtBulkSide = new lib.ui.control.UITextBox();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.txtBulkStock = new lib.ui.control.UITextBox();
            this.btnBulkCancel = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            this.btnNextOrders = new lib.ui.control.UIButton();
            this.btnRetrieveOrder = new lib.ui.control.UIButton();
            this.gridOrders = new lib.ui.control.UIGrid();
            this.tableOrders = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.txtSide = new lib.ui.control.UITextBox();
            this.cbFilled = new lib.ui.control.UICheckBox();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.txtStock = new lib.ui.control.UITextBox();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.txtOrderMarket = new lib.ui.control.UITextBox();
            this.pageTrade = new System.Windows.Forms.TabPage();
            this.uiGrid1 = new lib.ui.control.UIGrid();
            this.tableTrades = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.btnNextTrades = new lib.ui.control.UIButton();
            this.btnRetrieveTrade = new lib.ui.control.UIButton();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.txtTradeMarket = new lib.ui.control.UITextBox();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.txtItem = new lib.ui.control.UINumericTextBox();
            this.dataSet = new System.Data.DataSet();
            this.dataColumn16 = new System.Data.DataColumn();
            this.uiTabControl1.SuspendLayout();
            this.pageOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableOrders)).BeginInit();
            this.pageTrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableTrades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(8, 8);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(136, 23);
            this.uiLabel8.TabIndex = 66;
            this.uiLabel8.Text = "OG";
            // 
            // txtOG
            // 
            this.txtOG.Location = new System.Drawing.Point(148, 8);
            this.txtOG.Name = "txtOG";
            this.txtOG.Size = new System.Drawing.Size(124, 21);
            this.txtOG.TabIndex = 65;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 64);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(136, 23);
            this.uiLabel2.TabIndex = 77;
            this.uiLabel2.Text = "Cross Device Trader Id";
            // 
            // txtTrader
            // 
            this.txtTrader.Location = new System.Drawing.Point(148, 64);
            this.txtTrader.Name = "txtTrader";
            this.txtTrader.Size = new System.Drawing.Size(72, 20);
            this.txtTrader.TabIndex = 76;
            this.txtTrader.Text = "";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(364, 64);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(72, 20);
            this.txtPwd.TabIndex = 78;
            this.txtPwd.Text = "";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(224, 64);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(136, 23);
            this.uiLabel3.TabIndex = 79;
            this.uiLabel3.Text = "Cross Device Trader Pwd";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(8, 36);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(136, 23);
            this.uiLabel4.TabIndex = 83;
            this.uiLabel4.Text = "Cross Device Broker No.";
            // 
            // txtBroker
            // 
            this.txtBroker.Location = new System.Drawing.Point(148, 36);
            this.txtBroker.Name = "txtBroker";
            this.txtBroker.Size = new System.Drawing.Size(72, 20);
            this.txtBroker.TabIndex = 82;
            this.txtBroker.Text = "";
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.uiTabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.pageOrder,
																						this.pageTrade});
            this.uiTabControl1.Location = new System.Drawing.Point(8, 92);
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.Size = new System.Drawing.Size(568, 276);
            this.uiTabControl1.TabIndex = 86;
            // 
            // pageOrder
            // 
            this.pageOrder.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtBulkSide,
																					this.uiLabel7,
																					this.uiLabel11,
																					this.txtBulkStock,
																					this.btnBulkCancel,
																					this.btnCancel,
																					this.btnNextOrders,
																					this.btnRetrieveOrder,
																					this.gridOrders,
																					this.txtSide,
																					this.cbFilled,
																					this.uiLabel1,
																					this.uiLabel10,
																					this.txtStock,
																					this.uiLabel9,
																					this.txtOrderMarket});
            this.pageOrder.Location = new System.Drawing.Point(4, 22);
            this.pageOrder.Name = "pageOrder";
            this.pageOrder.Size = new System.Drawing.Size(560, 250);
            this.pageOrder.TabIndex = 0;
            this.pageOrder.Text = "Cross Device Orders";
            // 
            // txtBulkSide
            // 
            this.txtBulkSide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBulkSide.Location = new System.Drawing.Point(332, 216);
            this.txtBulkSide.Name = "txtBulkSide";
            this.txtBulkSide.Size = new System.Drawing.Size(24, 20);
            this.txtBulkSide.TabIndex = 103;
            this.txtBulkSide.Text = "";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiLabel7.Location = new System.Drawing.Point(304, 216);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(24, 23);
            this.uiLabel7.TabIndex = 102;
            this.uiLabel7.Text = "B/A";
            // 
            // uiLabel11
            // 
            this.uiLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiLabel11.Location = new System.Drawing.Point(220, 216);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(36, 23);
            this.uiLabel11.TabIndex = 101;
            this.uiLabel11.Text = "Stock";
            // 
            // txtBulkStock
            // 
            this.txtBulkStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBulkStock.Location = new System.Drawing.Point(260, 216);
            this.txtBulkStock.Name = "txtBulkStock";
            this.txtBulkStock.Size = new System.Drawing.Size(44, 20);
            this.txtBulkStock.TabIndex = 100;
            this.txtBulkStock.Text = "";
            // 
            // btnBulkCancel
            // 
            this.btnBulkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBulkCancel.imageSize = new System.Drawing.Size(24, 24);
            this.btnBulkCancel.Location = new System.Drawing.Point(364, 216);
            this.btnBulkCancel.Name = "btnBulkCancel";
            this.btnBulkCancel.Size = new System.Drawing.Size(192, 28);
            this.btnBulkCancel.TabIndex = 99;
            this.btnBulkCancel.Text = "Bulk Cancel Cross Device Orders";
            this.btnBulkCancel.Click += new System.EventHandler(this.btnBulkCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(8, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(208, 28);
            this.btnCancel.TabIndex = 98;
            this.btnCancel.Text = "Cancel Selected Cross Device Order";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNextOrders
            // 
            this.btnNextOrders.Enabled = false;
            this.btnNextOrders.imageSize = new System.Drawing.Size(24, 24);
            this.btnNextOrders.Location = new System.Drawing.Point(500, 4);
            this.btnNextOrders.Name = "btnNextOrders";
            this.btnNextOrders.Size = new System.Drawing.Size(60, 28);
            this.btnNextOrders.TabIndex = 97;
            this.btnNextOrders.Text = "Next >>>";
            this.btnNextOrders.Click += new System.EventHandler(this.btnNextOrders_Click);
            // 
            // btnRetrieveOrder
            // 
            this.btnRetrieveOrder.imageSize = new System.Drawing.Size(24, 24);
            this.btnRetrieveOrder.Location = new System.Drawing.Point(388, 4);
            this.btnRetrieveOrder.Name = "btnRetrieveOrder";
            this.btnRetrieveOrder.Size = new System.Drawing.Size(108, 28);
            this.btnRetrieveOrder.TabIndex = 96;
            this.btnRetrieveOrder.Text = "Retrieve Orders";
            this.btnRetrieveOrder.Click += new System.EventHandler(this.btnRetrieveOrder_Click);
            // 
            // gridOrders
            // 
            this.gridOrders.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.gridOrders.DataSource = this.tableOrders;
            gridOrders_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>orders</Caption><Columns Collection=\"true\"><C" +
				"olumn0 ID=\"scty_code\"><Caption>Stock</Caption><DataMember>scty_code</DataMember><" +
				"Key>scty_code</Key><Position>0</Position><Width>41</Width></Column0><Column1 ID=" +
				"\"order_side\"><Caption>B/A</Caption><DataMember>order_side</DataMember><Key>orde" +
				"r_side</Key><Position>1</Position><Width>29</Width></Column1><Column2 ID=\"price" +
				"\"><Caption>Price</Caption><DataMember>price</DataMember><Key>price</Key><Positi" +
				"on>2</Position><Width>65</Width></Column2><Column3 ID=\"order_out_qty\"><Caption>" +
				"Outstanding Qty</Caption><DataMember>order_out_qty</DataMember><Key>order_out_qt" +
				"y</Key><Position>3</Position><Width>88</Width></Column3><Column4 ID=\"order_fill" +
				"ed_qty\"><Caption>Filled Qty</Caption><DataMember>order_filled_qty</DataMember><K" +
				"ey>order_filled_qty</Key><Position>4</Position><Width>80</Width></Column4><Colum" +
				"n5 ID=\"order_tot_qty\"><Caption>Total Qty</Caption><DataMember>order_tot_qty</Da" +
				"taMember><Key>order_tot_qty</Key><Position>5</Position><Width>82</Width></Column" +
				"5><Column6 ID=\"order_type\"><Caption>Type</Caption><DataMember>order_type</DataM" +
				"ember><Key>order_type</Key><Position>6</Position><Width>28</Width></Column6><Col" +
				"umn7 ID=\"broker_comment\"><Caption>Comment</Caption><DataMember>broker_comment</D" +
				"ataMember><Key>broker_comment</Key><Position>7</Position></Column7></Columns><Gr" +
				"oupCondition ID=\"\" /><Key>orders</Key></RootTable></GridEXLayoutData>";
            this.gridOrders.DesignTimeLayout = gridOrders_DesignTimeLayout;
            this.gridOrders.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridOrders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
            this.gridOrders.gridAttribute.allowAddNew = false;
            this.gridOrders.gridAttribute.allowDelete = false;
            this.gridOrders.gridAttribute.allowEdit = false;
            this.gridOrders.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Row;
            this.gridOrders.Location = new System.Drawing.Point(8, 36);
            this.gridOrders.Name = "gridOrders";
            this.gridOrders.Size = new System.Drawing.Size(548, 176);
            this.gridOrders.TabIndex = 95;
            // 
            // tableOrders
            // 
            this.tableOrders.Columns.AddRange(new System.Data.DataColumn[] {
																			   this.dataColumn1,
																			   this.dataColumn2,
																			   this.dataColumn3,
																			   this.dataColumn4,
																			   this.dataColumn5,
																			   this.dataColumn6,
																			   this.dataColumn7,
																			   this.dataColumn8,
																			   this.dataColumn16});
            this.tableOrders.TableName = "orders";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "scty_code";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "order_side";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "order_seq_num";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "price";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "order_out_qty";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "order_filled_qty";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "order_tot_qty";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "broker_comment";
            // 
            // txtSide
            // 
            this.txtSide.Location = new System.Drawing.Point(220, 8);
            this.txtSide.Name = "txtSide";
            this.txtSide.Size = new System.Drawing.Size(24, 20);
            this.txtSide.TabIndex = 94;
            this.txtSide.Text = "";
            // 
            // cbFilled
            // 
            this.cbFilled.dataType = lib.info.DataType.TYPE_NONE;
            this.cbFilled.Location = new System.Drawing.Point(248, 8);
            this.cbFilled.Name = "cbFilled";
            this.cbFilled.Size = new System.Drawing.Size(128, 24);
            this.cbFilled.TabIndex = 91;
            this.cbFilled.Text = "Include Filled Orders";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(192, 8);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(24, 23);
            this.uiLabel1.TabIndex = 90;
            this.uiLabel1.Text = "B/A";
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(104, 8);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(36, 23);
            this.uiLabel10.TabIndex = 89;
            this.uiLabel10.Text = "Stock";
            // 
            // txtStock
            // 
            this.txtStock.Location = new System.Drawing.Point(144, 8);
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(44, 20);
            this.txtStock.TabIndex = 88;
            this.txtStock.Text = "";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(8, 8);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(40, 23);
            this.uiLabel9.TabIndex = 87;
            this.uiLabel9.Text = "Market";
            // 
            // txtOrderMarket
            // 
            this.txtOrderMarket.Location = new System.Drawing.Point(52, 8);
            this.txtOrderMarket.Name = "txtOrderMarket";
            this.txtOrderMarket.Size = new System.Drawing.Size(48, 20);
            this.txtOrderMarket.TabIndex = 86;
            this.txtOrderMarket.Text = "";
            // 
            // pageTrade
            // 
            this.pageTrade.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.uiGrid1,
																					this.btnNextTrades,
																					this.btnRetrieveTrade,
																					this.uiLabel6,
																					this.txtTradeMarket});
            this.pageTrade.Location = new System.Drawing.Point(4, 22);
            this.pageTrade.Name = "pageTrade";
            this.pageTrade.Size = new System.Drawing.Size(560, 250);
            this.pageTrade.TabIndex = 1;
            this.pageTrade.Text = "Cross Device Trades";
            // 
            // uiGrid1
            // 
            this.uiGrid1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.uiGrid1.DataSource = this.tableTrades;
            uiGrid1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>trades</Caption><Columns Collection=\"true\"><" +
				"Column0 ID=\"trade_time\"><Caption>Time</Caption><DataMember>trade_time</DataMemb" +
				"er><Key>trade_time</Key><Position>0</Position><Width>63</Width></Column0><Column" +
				"1 ID=\"scty_code\"><Caption>Stock</Caption><DataMember>scty_code</DataMember><Key" +
				">scty_code</Key><Position>1</Position><Width>53</Width></Column1><Column2 ID=\"tr" +
				"ade_side\"><Caption>B/A</Caption><DataMember>trade_side</DataMember><Key>trade_si" +
				"de</Key><Position>2</Position><Width>30</Width></Column2><Column3 ID=\"trade_pric" +
				"e\"><Caption>Price</Caption><DataMember>trade_price</DataMember><Key>trade_price" +
				"</Key><Position>3</Position><Width>66</Width></Column3><Column4 ID=\"trade_qty\"><" +
				"Caption>Qty</Caption><DataMember>trade_qty</DataMember><Key>trade_qty</Key><Posit" +
				"ion>4</Position><Width>59</Width></Column4><Column5 ID=\"counter_broker\"><Caption" +
				">Counter Broker</Caption><DataMember>counter_broker</DataMember><Key>counter_brok" +
				"er</Key><Position>5</Position></Column5><Column6 ID=\"broker_comment\"><Caption>Co" +
				"mment</Caption><DataMember>broker_comment</DataMember><Key>broker_comment</Key>" +
				"<Position>6</Position><Width>137</Width></Column6></Columns><GroupCondition ID=" +
				"\"\" /><Key>trades</Key></RootTable></GridEXLayoutData>";
            this.uiGrid1.DesignTimeLayout = uiGrid1_DesignTimeLayout;
            this.uiGrid1.gridAttribute.allowAddNew = false;
            this.uiGrid1.gridAttribute.allowDelete = false;
            this.uiGrid1.gridAttribute.allowEdit = false;
            this.uiGrid1.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Row;
            this.uiGrid1.Location = new System.Drawing.Point(8, 36);
            this.uiGrid1.Name = "uiGrid1";
            this.uiGrid1.Size = new System.Drawing.Size(544, 208);
            this.uiGrid1.TabIndex = 100;
            // 
            // tableTrades
            // 
            this.tableTrades.Columns.AddRange(new System.Data.DataColumn[] {
																			   this.dataColumn9,
																			   this.dataColumn10,
																			   this.dataColumn11,
																			   this.dataColumn12,
																			   this.dataColumn13,
																			   this.dataColumn14,
																			   this.dataColumn15});
            this.tableTrades.TableName = "trades";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "trade_time";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "scty_code";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "trade_side";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "trade_price";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "trade_qty";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "counter_broker";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "broker_comment";
            // 
            // btnNextTrades
            // 
            this.btnNextTrades.Enabled = false;
            this.btnNextTrades.imageSize = new System.Drawing.Size(24, 24);
            this.btnNextTrades.Location = new System.Drawing.Point(248, 4);
            this.btnNextTrades.Name = "btnNextTrades";
            this.btnNextTrades.Size = new System.Drawing.Size(60, 28);
            this.btnNextTrades.TabIndex = 99;
            this.btnNextTrades.Text = "Next >>>";
            this.btnNextTrades.Click += new System.EventHandler(this.btnNextTrades_Click);
            // 
            // btnRetrieveTrade
            // 
            this.btnRetrieveTrade.imageSize = new System.Drawing.Size(24, 24);
            this.btnRetrieveTrade.Location = new System.Drawing.Point(132, 4);
            this.btnRetrieveTrade.Name = "btnRetrieveTrade";
            this.btnRetrieveTrade.Size = new System.Drawing.Size(112, 28);
            this.btnRetrieveTrade.TabIndex = 98;
            this.btnRetrieveTrade.Text = "Retrieve Trades";
            this.btnRetrieveTrade.Click += new System.EventHandler(this.btnRetrieveTrade_Click);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(12, 8);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(40, 23);
            this.uiLabel6.TabIndex = 89;
            this.uiLabel6.Text = "Market";
            // 
            // txtTradeMarket
            // 
            this.txtTradeMarket.Location = new System.Drawing.Point(56, 8);
            this.txtTradeMarket.Name = "txtTradeMarket";
            this.txtTradeMarket.Size = new System.Drawing.Size(72, 20);
            this.txtTradeMarket.TabIndex = 88;
            this.txtTradeMarket.Text = "";
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(284, 8);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(76, 23);
            this.uiLabel5.TabIndex = 93;
            this.uiLabel5.Text = "No. of Items";
            // 
            // txtItem
            // 
            this.txtItem.DecimalDigits = 0;
            this.txtItem.Location = new System.Drawing.Point(364, 8);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(72, 20);
            this.txtItem.TabIndex = 92;
            this.txtItem.Text = "0";
            this.txtItem.Value = ((System.Decimal)(0));
            this.txtItem.WordWrap = false;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableOrders,
																		 this.tableTrades});
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "order_type";
            // 
            // ViewBSSCrossDevice
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.uiTabControl1,
																		  this.uiLabel4,
																		  this.txtBroker,
																		  this.uiLabel3,
																		  this.txtPwd,
																		  this.uiLabel2,
																		  this.txtTrader,
																		  this.uiLabel8,
																		  this.txtOG,
																		  this.uiLabel5,
																		  this.txtItem});
            this.Name = "ViewBSSCrossDevice";
            this.Size = new System.Drawing.Size(588, 376);
            this.uiTabControl1.ResumeLayout(false);
            this.pageOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableOrders)).EndInit();
            this.pageTrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableTrades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// a_market is stored only for the next page; a_send_msg is the request that produced
        /// a_msg, whose filters the next page keeps.
        /// </summary>
        private void refreshOrderGrid(string a_market, BSSMessage a_send_msg, AMSMessage a_msg)
        {
            // Work on a copy so the caller's request, which may be the stored next-page request,
            // is not changed. The copy becomes the next-page request.
            BSSMessage		req = (BSSMessage)Library.cloneObject(a_send_msg);
            // Clone copies the columns but not the rows, so each page replaces the previous one
            // instead of adding to it.
            DataTable		t = this.tableOrders.Clone();

            // Each entry of the reply's 1018A list is one order, and its rows appear in the grid
            // in reply order.
            foreach (AMSMessage msg in a_msg.getTagValueList("1018A"))
            {
                DataRow order = t.NewRow();
                // The columns have no DataType set, so they default to string and values are
                // stored as returned, with no parsing or formatting.
                order["order_seq_num"]	= msg.getTagValue("0C20");
                order["scty_code"]	= msg.getTagValue("2035B");
                order["order_side"]	= msg.getTagValue("99191");
                order["order_type"]	= msg.getTagValue("99192");
                order["price"]	= msg.getTagValue("1033T");
                order["order_filled_qty"]	= msg.getTagValue("99568");
                order["order_out_qty"]	= msg.getTagValue("99569");
                order["order_tot_qty"]	= msg.getTagValue("99573");
                order["broker_comment"]			= msg.getTagValue("1072");
                t.Rows.Add(order);

                // Overwritten on every row, so after the loop the copy holds the sequence number
                // of the last order on this page. For rows 101, 102 and 103, the next request
                // carries 103. With no rows, the copy goes out unchanged.
                req.setTagValue("2020", msg.getTagValue("0C20"));
            }

            // Only "Y" keeps a next-page request and enables Next. Any other value, or no value,
            // drops the stored request and disables the button.
            if (a_msg.getTagValue("99147")=="Y")
            {
                // The OG comes from the reply rather than the OG box, so Next still goes to the OG
                // that answered even if the box is edited afterwards.
                this.nextOrderReq = new NextRequest(a_msg.ogCode, a_market, req);
                btnNextOrders.Enabled =	true;
            }
            else
            {
                this.nextOrderReq = null;
                btnNextOrders.Enabled =	false;
            }
			
            // Clear empties both tables in the data set, so loading orders also blanks the trade
            // grid. Merge matches by table name, and the clone kept the name "orders", so the rows
            // land in tableOrders.
            dataSet.Clear();
            dataSet.Merge(t);
        }

        /// <summary>
        /// A failed product lookup throws before anything is sent, and the grids keep their current
        /// rows.
        /// </summary>
        private void btnRetrieveOrder_Click(object sender, System.EventArgs e)
        {
            BSSMessage req = new BSSMessage("1570");
            // The item count is sent as a whole number, so the default of 0 is sent as "0".
            req.setTagValue("1018A", Library.toInt(this.txtItem.Value).ToString());
            req.setTagValue("99032", this.txtBroker.Text);
            req.setTagValue("99298", this.txtTrader.Text);
            req.setTagValue("99206", this.txtPwd.Text);
            // Filled orders are included only when the box is checked. Otherwise "N" is sent.
            req.setTagValue("99094", this.cbFilled.Checked?"Y":"N");

            string market;
            string scty_code = this.txtStock.Text;
            // When a stock is given, the market comes from the first product-cache row for that
            // stock, and the market box is ignored. In that case no 99132 tag is sent.
            if (!Library.isEmpty(scty_code))
            {
                req.setTagValue("2035B", scty_code);
                ICommonCacheService cache = (ICommonCacheService)ObjectRepository.getServerService(MTSServiceNames.CommonCacheService);
                DataTable stocks = cache.findProductByCode("VELTEVEL", MTSInfo.formatProductCode("VELTEVEL", scty_code));
                if (stocks == null || stocks.Rows.Count==0)
                    throw new AppException("Error.NotFound", "=Product");

                // The exch_info_1 column of the cache row is used as the routing market.
                market = stocks.Rows[0]["exch_info_1"].ToString();
            }
            else
            {
                market = this.txtOrderMarket.Text;
                if (!Library.isEmpty(market))
                {
                    req.setTagValue("99132", market);
                }
            }
            // Side is sent only when typed in. An empty side leaves the side filter off.
            if (!Library.isEmpty(this.txtSide.Text))
            {
                req.setTagValue("99191", this.txtSide.Text);
            }

            // The controller is fetched after the filters are set and is used only for the default
            // market and the send.
            IBSSController controller = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
            // When neither a stock nor a market is given, the request goes to the OG's default
            // market. The 99132 tag stays unset.
            if (Library.isEmpty(market))
                market = controller.getDefaultMarket(this.txtOG.Text);

            // The request passed to refreshOrderGrid is the one actually sent, with any 2035B,
            // 99132 and 99191 filters, so continuation pages keep the same filters.
            AMSMessage msg = controller.sendSyncBSSMessage(this.txtOG.Text, market, req);
            refreshOrderGrid(market, req, msg);
        }

        private void btnNextOrders_Click(object sender, System.EventArgs e)
        {
            IBSSController controller = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
            // Relies on nextOrderReq being non-null, which holds whenever this button is enabled.
            AMSMessage msg = controller.sendSyncBSSMessage(nextOrderReq.og, nextOrderReq.market, nextOrderReq.msg);

            // The stored request is reused. refreshOrderGrid replaces nextOrderReq with a fresh
            // copy or clears it.
            refreshOrderGrid(nextOrderReq.market, nextOrderReq.msg, msg);
        }

        /// <summary>
        /// Logs through the shared library, with this view passed as the source.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        /// <summary>
        /// Follows the same clone, fill, store-next and replace steps as refreshOrderGrid, but
        /// reads trade rows from the reply's 99176 list.
        /// </summary>
        private void refreshTradeGrid(string a_market, BSSMessage a_send_msg, AMSMessage a_msg)
        {
            BSSMessage		req = (BSSMessage)Library.cloneObject(a_send_msg);
            // The clone keeps the name "trades", so the later Merge fills tableTrades.
            DataTable		t = this.tableTrades.Clone();

            // Logs the full reply before parsing.
            debugOut(a_msg.getRawString());
            foreach (AMSMessage msg in a_msg.getTagValueList("99176"))
            {
                DataRow trade = t.NewRow();
                trade["trade_time"]	= msg.getTagValue("99299");
                trade["scty_code"]	= msg.getTagValue("2035B");
                trade["trade_side"]	= msg.getTagValue("99453");
                trade["trade_price"]	= msg.getTagValue("2032L");
                trade["trade_qty"]	= msg.getTagValue("4035A");
                trade["broker_comment"]			= msg.getTagValue("1072");
                // The counter broker comes from 99244 when the side is "B" and from 99034 for any
                // other side.
                trade["counter_broker"]	= msg.getTagValue("99453")=="B"?
                    msg.getTagValue("99244"):msg.getTagValue("99034");

                t.Rows.Add(trade);

                // Copies the stock, side and 0B20 value of the last trade on the page into the
                // next request. With no trades, the copy goes out unchanged.
                req.setTagValue("4035B", msg.getTagValue("2035B"));
                req.setTagValue("99377", msg.getTagValue("99453"));
                req.setTagValue("0E20", msg.getTagValue("0B20"));
            }

            // Same paging rule as for orders: only "Y" keeps a next-page request and enables Next.
            if (a_msg.getTagValue("99147")=="Y")
            {
                this.nextTradeReq = new NextRequest(a_msg.ogCode, a_market, req);
                this.btnNextTrades.Enabled = true;
            }
            else
            {
                this.nextTradeReq = null;
                this.btnNextTrades.Enabled = false;
            }
			
            // Clearing the data set also blanks the order grid.
            dataSet.Clear();
            dataSet.Merge(t);
        }

        /// <summary>
        /// Unlike the order query, there is no stock, side or filled filter here; only the market
        /// box narrows the query.
        /// </summary>
        private void btnRetrieveTrade_Click(object sender, System.EventArgs e)
        {
            BSSMessage req = new BSSMessage("2570");
            req.setTagValue("1018A", Library.toInt(this.txtItem.Value).ToString());
            req.setTagValue("99032", this.txtBroker.Text);
            req.setTagValue("99298", this.txtTrader.Text);
            req.setTagValue("99206", this.txtPwd.Text);

            string market = this.txtTradeMarket.Text;
            if (!Library.isEmpty(market))
            {
                req.setTagValue("99132", market);
            }

            IBSSController controller = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
            // With an empty market box, 99132 stays unset and the request goes to the OG's default
            // market.
            if (Library.isEmpty(market))
                market = controller.getDefaultMarket(this.txtOG.Text);

            AMSMessage msg = controller.sendSyncBSSMessage(this.txtOG.Text, market, req);
            // The reply is parsed with the same request, so its continuation keeps the market
            // filter, if any.
            refreshTradeGrid(market, req, msg);
        }

        private void btnNextTrades_Click(object sender, System.EventArgs e)
        {
            IBSSController controller = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
            // Relies on nextTradeReq being non-null, which holds whenever this button is enabled.
            AMSMessage msg = controller.sendSyncBSSMessage(nextTradeReq.og, nextTradeReq.market, nextTradeReq.msg);

            // The stored request is reused. refreshTradeGrid replaces nextTradeReq with a fresh
            // copy or clears it.
            refreshTradeGrid(nextTradeReq.market, nextTradeReq.msg, msg);
        }

        /// <summary>
        /// Builds a separate 6592 request per selected grid row, from the row's hidden sequence
        /// number, stock and side and the shared credential boxes.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            IList rows = gridOrders.getSelectedRows();
            // An empty selection stops here with an error, and nothing is sent.
            if (rows.Count==0)
                throw new AppException("Error.OrderNotFound");

            // Each selected order is cancelled by its own message, routed to the market the cache
            // gives for that order's stock.
            foreach (DataRow row in rows)
            {
                BSSMessage msg = new BSSMessage("6592");
                // The value was copied from the reply's 0C20 tag, so it goes back to the exchange
                // in the same form.
                msg.setTagValue("0C20", row["order_seq_num"].ToString());
                msg.setTagValue("2035B", row["scty_code"].ToString());
                msg.setTagValue("99191", row["order_side"].ToString());

                msg.setTagValue("99032", this.txtBroker.Text);
                msg.setTagValue("99298", this.txtTrader.Text);
                msg.setTagValue("99206", this.txtPwd.Text);

                // get market info
                ICommonCacheService cache = (ICommonCacheService)ObjectRepository.getServerService(MTSServiceNames.CommonCacheService);
                string scty_code = row["scty_code"].ToString();

                // The market is the exch_info_1 of the first cache row for the row's stock, as
                // when retrieving by stock.
                DataTable stocks = cache.findProductByCode("VELTEVEL", MTSInfo.formatProductCode("VELTEVEL", scty_code));
                string market = stocks.Rows[0]["exch_info_1"].ToString();

                IBSSController controller = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
                // A single order is sent synchronously. With several, each is sent without
                // waiting, so the confirmation below can show before the exchange has answered.
                if (rows.Count==1)
                    controller.sendSyncBSSMessage(this.txtOG.Text, market, msg);
                else
                    controller.sendBSSMessage(this.txtOG.Text, market, msg);
            }

            // Shown once, after all cancel requests have been handed off.
            ClientLib.showMessage(this, ClientInfo.msg("Msg.RequestSent", "=Btn.Cancel"));
        }

        /// <summary>
        /// Sends one B592 request that names the typed stock, and the side if one is typed, instead
        /// of listing individual orders.
        /// </summary>
        private void btnBulkCancel_Click(object sender, System.EventArgs e)
        {
            // get market info

            ICommonCacheService cache = (ICommonCacheService)ObjectRepository.getServerService(MTSServiceNames.CommonCacheService);
            string scty_code = this.txtBulkStock.Text;

            // The market comes from the first cache row for the typed stock.
            DataTable stocks = cache.findProductByCode("VELTEVEL", MTSInfo.formatProductCode("VELTEVEL", scty_code));
            // An unknown stock stops here with an error, and no request is sent.
            if (stocks == null || stocks.Rows.Count==0)
                throw new AppException("Error.NotFound", "=Product");
            string market = stocks.Rows[0]["exch_info_1"].ToString();


            BSSMessage msg = new BSSMessage("B592");
            msg.setTagValue("2035B", scty_code);
            // Without a side, the request names only the stock, so orders on both sides are
            // covered.
            if (!Library.isEmpty(this.txtBulkSide.Text))
            {
                msg.setTagValue("99191", this.txtBulkSide.Text);
            }

            msg.setTagValue("99032", this.txtBroker.Text);
            msg.setTagValue("99298", this.txtTrader.Text);
            msg.setTagValue("99206", this.txtPwd.Text);

            IBSSController controller = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
            // Sent with the synchronous call, so the message below appears only after that call
            // returns.
            controller.sendSyncBSSMessage(this.txtOG.Text, market, msg);

            ClientLib.showMessage(this, ClientInfo.msg("Msg.RequestSent", "=Btn.Cancel"));
        }
    }
}

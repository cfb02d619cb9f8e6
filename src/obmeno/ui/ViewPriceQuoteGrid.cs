/*
 * Shows live price quotes as a grid, one DataTable row per product. addProduct creates the row,
 * indexes it in registeredStock under its "exchange:product" id, and registers the product with
 * the inherited receiver. Each MessageReceived event copies the message's mapped fields into that
 * row, recomputes the change text when the nominal or bid arrives, and rewrites five depth levels
 * per side. Clicks on the grid turn a cell into an order: a double-click on a depth level
 * pre-fills the order form, and a single click on the best bid or ask opens a price menu whose
 * choice returns through selectedProduct to openOrderInput. getMiscSettings and setMiscSettings
 * save and restore the product list, column layout and font as one XML row.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.info;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.cstruct;
using lib.ui.form;
using lib.util;

using obmeno.order;
using obmeno.pricefeed;

#endregion

namespace obmeno.ui
{
	/// <summary>
	/// Grid form of ViewPriceQuote; the receiver field it subscribes to comes from that base class.
	/// </summary>
	public class ViewPriceQuoteGrid : ViewPriceQuote
	{
		/// <summary>
		/// Holds the product and side captured when a price menu opens, so the menu's later
		/// ActionPerformed can build an order for the same row.
		/// </summary>
		public class SelectedProductInfo
		{
			public string exchange_code;
			public string product_code;
			/// <summary>
			/// Set from BSFlag.Buy or BSFlag.Sell depending on which best-price column was clicked.
			/// </summary>
			public string bs_flag;
		}

		#region UI

		#region components

		/// <summary>
		/// Bound to tablePQ, so every write to a row in that table shows up in the grid.
		/// </summary>
		protected lib.ui.control.UIGrid grid;
		private IContainer components;
		/// <summary>
		/// Each column style pairs a header text with a tablePQ column through its key; the pairs
		/// are set in InitializeComponent.
		/// </summary>
		private UIGridColumnStyle gsCode;
		private UIGridColumnStyle gsName;
		private UIGridColumnStyle gsB1;
		private UIGridColumnStyle gsB2;
		private UIGridColumnStyle gsB3;
		private UIGridColumnStyle gsB4;
		private UIGridColumnStyle gsB5;
		private UIGridColumnStyle gsA1;
		private UIGridColumnStyle gsA2;
		private UIGridColumnStyle gsA3;
		private UIGridColumnStyle gsA4;
		private UIGridColumnStyle gsA5;
		private UIGridColumnStyle gsNominal;
		private UIGridColumnStyle gsVol;
		private UIGridColumnStyle gsBid;
		private UIGridColumnStyle gsAsk;
		private UIGridColumnStyle gsTurnover;
		private UIGridColumnStyle gsHigh;
		private UIGridColumnStyle gsLow;
		private UIGridColumnStyle gsPrevClose;
		private UIGridColumnStyle gsOpen;
		/// <summary>
		/// Price menus for the bid and ask sides; both report the picked price as e.state to their
		/// ActionPerformed handlers.
		/// </summary>
		private obmeno.control.ContextMenuPrice contextMenuBuy;
		private obmeno.control.ContextMenuPrice contextMenuSell;
		/// <summary>
		/// Its items are merged after the grid's default context menu entries in initializeUI.
		/// </summary>
		protected UIContextMenu contextMenu;
		private MenuItem menuResetSummaryView;
		private MenuItem menuResetMarketDepthView;
		private MenuItem menuItem1;

		#endregion

		/// <summary>
		/// Styles for the PD_bidvol_1..5 and PD_askvol_1..5 companion columns that hold volume and
		/// order count.
		/// </summary>
		private UIGridColumnStyle gsBV1;
		private UIGridColumnStyle gsBV2;
		private UIGridColumnStyle gsBV3;
		private UIGridColumnStyle gsBV4;
		private UIGridColumnStyle gsBV5;
		private UIGridColumnStyle gsAV1;
		private UIGridColumnStyle gsAV2;
		private UIGridColumnStyle gsAV3;
		private UIGridColumnStyle gsAV4;
		private UIGridColumnStyle gsAV5;

		#endregion

		/// <summary>
		/// The designer components must exist before initializeUI runs, because that method reads
		/// grid columns and format styles built here.
		/// </summary>
		public ViewPriceQuoteGrid()
		{
			InitializeComponent();

			init();
		}

		private void init()
		{
		}

		/// <summary>
		/// The components container also owns the column styles and price menus created with it, so
		/// disposing it releases them as well.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent()

		/// <summary>
		/// Builds tablePQ with 35 columns, the bound grid and its design layout, the menus, and the
		/// one-table setting DataSet, and wires the receiver, menu, grid and Load events; column
		/// names here are the keys every other method indexes by.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout grid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.contextMenu = new lib.ui.control.UIContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuShowDetail = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuResetSummaryView = new System.Windows.Forms.MenuItem();
			this.menuResetMarketDepthView = new System.Windows.Forms.MenuItem();
			this.grid = new lib.ui.control.UIGrid();
			this.tablePQ = new System.Data.DataTable();
			this.colExchange = new System.Data.DataColumn();
			this.colProductCode = new System.Data.DataColumn();
			this.colName = new System.Data.DataColumn();
			this.colPDBidVol5 = new System.Data.DataColumn();
			this.colPDBid5 = new System.Data.DataColumn();
			this.colPDBidVol4 = new System.Data.DataColumn();
			this.colPDBid4 = new System.Data.DataColumn();
			this.colPDBidVol3 = new System.Data.DataColumn();
			this.colPDBid3 = new System.Data.DataColumn();
			this.colPDBidVol2 = new System.Data.DataColumn();
			this.colPDBid2 = new System.Data.DataColumn();
			this.colPDBidVol1 = new System.Data.DataColumn();
			this.colPDBid1 = new System.Data.DataColumn();
			this.colBidVol = new System.Data.DataColumn();
			this.colBid = new System.Data.DataColumn();
			this.colAsk = new System.Data.DataColumn();
			this.colAskVol = new System.Data.DataColumn();
			this.colPDAsk1 = new System.Data.DataColumn();
			this.colPDAskVol1 = new System.Data.DataColumn();
			this.colPDAsk2 = new System.Data.DataColumn();
			this.colPDAskVol2 = new System.Data.DataColumn();
			this.colPDAsk3 = new System.Data.DataColumn();
			this.colPDAskVol3 = new System.Data.DataColumn();
			this.colPDAsk4 = new System.Data.DataColumn();
			this.colPDAskVol4 = new System.Data.DataColumn();
			this.colPDAsk5 = new System.Data.DataColumn();
			this.colPDAskVol5 = new System.Data.DataColumn();
			this.colNominal = new System.Data.DataColumn();
			this.colDayVol = new System.Data.DataColumn();
			this.colDayTurnover = new System.Data.DataColumn();
			this.colDayHigh = new System.Data.DataColumn();
			this.colDayLow = new System.Data.DataColumn();
			this.colDayOpen = new System.Data.DataColumn();
			this.colPrevClose = new System.Data.DataColumn();
			this.colChange = new System.Data.DataColumn();
			this.gsCode = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsExchange = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsB1 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsB2 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsB3 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsB4 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsB5 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsA1 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsA2 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsA3 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsA4 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsA5 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsNominal = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsVol = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBid = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBidVol = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAsk = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAskVol = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsTurnover = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsHigh = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsLow = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsPrevClose = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsOpen = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBV1 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBV2 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBV3 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBV4 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBV5 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAV1 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAV2 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAV3 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAV4 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAV5 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsChg = new lib.ui.control.UIGridColumnStyle(this.components);
			this.contextMenuBuy = new obmeno.control.ContextMenuPrice(this.components);
			this.contextMenuSell = new obmeno.control.ContextMenuPrice(this.components);
			this.dataSet = new System.Data.DataSet();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataSetSetting = new System.Data.DataSet();
			this.tableSetting = new System.Data.DataTable();
			this.dataColumn2 = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSetting)).BeginInit();
			this.SuspendLayout();
			// 
			// receiver
			// 
			this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuShowDetail,
            this.menuItem3,
            this.menuResetSummaryView,
            this.menuResetMarketDepthView});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "-";
			// 
			// menuShowDetail
			// 
			this.menuShowDetail.Index = 1;
			this.menuShowDetail.Text = "=ViewPriceQuoteGrid.ShowDetail";
			this.menuShowDetail.Click += new System.EventHandler(this.menuShowDetail_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// menuResetSummaryView
			// 
			this.menuResetSummaryView.Index = 3;
			this.menuResetSummaryView.Text = "=ViewPriceQuoteGrid.ResetSummary";
			this.menuResetSummaryView.Click += new System.EventHandler(this.menuResetSummaryView_Click);
			// 
			// menuResetMarketDepthView
			// 
			this.menuResetMarketDepthView.Index = 4;
			this.menuResetMarketDepthView.Text = "=ViewPriceQuoteGrid.ResetMarketDepth";
			this.menuResetMarketDepthView.Click += new System.EventHandler(this.menuResetMarketDepthView_Click);
			// 
			// grid
			// 
			this.grid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.grid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.grid.AutomaticSort = false;
			this.grid.DataSource = this.tablePQ;
			grid_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>pq</Caption><Columns Collection=\"true\"><Column0 ID=\"exchange_code\"><Caption>exchange_code</Caption><DataMember>exchange_code</DataMember><Key>exchange_code</Key><Position>0</Position></Column0><Column1 ID=\"product_code\"><Caption>product_code</Caption><DataMember>product_code</DataMember><Key>product_code</Key><Position>1</Position></Column1><Column2 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><Key>name</Key><Position>2</Position></Column2><Column3 ID=\"PD_bidvol_5\"><Caption>PD_bidvol_5</Caption><DataMember>PD_bidvol_5</DataMember><Key>PD_bidvol_5</Key><Position>3</Position></Column3><Column4 ID=\"PD_bid_5\"><Caption>PD_bid_5</Caption><DataMember>PD_bid_5</DataMember><Key>PD_bid_5</Key><Position>4</Position></Column4><Column5 ID=\"PD_bidvol_4\"><Caption>PD_bidvol_4</Caption><DataMember>PD_bidvol_4</DataMember><Key>PD_bidvol_4</Key><Position>5</Position></Column5><Column6 ID=\"PD_bid_4\"><Caption>PD_bid_4</Caption><DataMember>PD_bid_4</DataMember><Key>PD_bid_4</Key><Position>6</Position></Column6><Column7 ID=\"PD_bidvol_3\"><Caption>PD_bidvol_3</Caption><DataMember>PD_bidvol_3</DataMember><Key>PD_bidvol_3</Key><Position>7</Position></Column7><Column8 ID=\"PD_bid_3\"><Caption>PD_bid_3</Caption><DataMember>PD_bid_3</DataMember><Key>PD_bid_3</Key><Position>8</Position></Column8><Column9 ID=\"PD_bidvol_2\"><Caption>PD_bidvol_2</Caption><DataMember>PD_bidvol_2</DataMember><Key>PD_bidvol_2</Key><Position>9</Position></Column9><Column10 ID=\"PD_bid_2\"><Caption>PD_bid_2</Caption><DataMember>PD_bid_2</DataMember><Key>PD_bid_2</Key><Position>10</Position></Column10><Column11 ID=\"PD_bidvol_1\"><Caption>PD_bidvol_1</Caption><DataMember>PD_bidvol_1</DataMember><Key>PD_bidvol_1</Key><Position>11</Position></Column11><Column12 ID=\"PD_bid_1\"><Caption>PD_bid_1</Caption><DataMember>PD_bid_1</DataMember><Key>PD_bid_1</Key><Position>12</Position></Column12><Column13 ID=\"bid_vol\"><Caption>bid_vol</Caption><DataMember>bid_vol</DataMember><Key>bid_vol</Key><Position>13</Position></Column13><Column14 ID=\"bid\"><Caption>bid</Caption><DataMember>bid</DataMember><Key>bid</Key><Position>14</Position></Column14><Column15 ID=\"ask\"><Caption>ask</Caption><DataMember>ask</DataMember><Key>ask</Key><Position>15</Position></Column15><Column16 ID=\"ask_vol\"><Caption>ask_vol</Caption><DataMember>ask_vol</DataMember><Key>ask_vol</Key><Position>16</Position></Column16><Column17 ID=\"PD_ask_1\"><Caption>PD_ask_1</Caption><DataMember>PD_ask_1</DataMember><Key>PD_ask_1</Key><Position>17</Position></Column17><Column18 ID=\"PD_askvol_1\"><Caption>PD_askvol_1</Caption><DataMember>PD_askvol_1</DataMember><Key>PD_askvol_1</Key><Position>18</Position></Column18><Column19 ID=\"PD_ask_2\"><Caption>PD_ask_2</Caption><DataMember>PD_ask_2</DataMember><Key>PD_ask_2</Key><Position>19</Position></Column19><Column20 ID=\"PD_askvol_2\"><Caption>PD_askvol_2</Caption><DataMember>PD_askvol_2</DataMember><Key>PD_askvol_2</Key><Position>20</Position></Column20><Column21 ID=\"PD_ask_3\"><Caption>PD_ask_3</Caption><DataMember>PD_ask_3</DataMember><Key>PD_ask_3</Key><Position>21</Position></Column21><Column22 ID=\"PD_askvol_3\"><Caption>PD_askvol_3</Caption><DataMember>PD_askvol_3</DataMember><Key>PD_askvol_3</Key><Position>22</Position></Column22><Column23 ID=\"PD_ask_4\"><Caption>PD_ask_4</Caption><DataMember>PD_ask_4</DataMember><Key>PD_ask_4</Key><Position>23</Position></Column23><Column24 ID=\"PD_askvol_4\"><Caption>PD_askvol_4</Caption><DataMember>PD_askvol_4</DataMember><Key>PD_askvol_4</Key><Position>24</Position></Column24><Column25 ID=\"PD_ask_5\"><Caption>PD_ask_5</Caption><DataMember>PD_ask_5</DataMember><Key>PD_ask_5</Key><Position>25</Position></Column25><Column26 ID=\"PD_askvol_5\"><Caption>PD_askvol_5</Caption><DataMember>PD_askvol_5</DataMember><Key>PD_askvol_5</Key><Position>26</Position></Column26><Column27 ID=\"nominal\"><Caption>nominal</Caption><DataMember>nominal</DataMember><Key>nominal</Key><Position>27</Position></Column27><Column28 ID=\"day_volume\"><Caption>day_volume</Caption><DataMember>day_volume</DataMember><Key>day_volume</Key><Position>28</Position></Column28><Column29 ID=\"day_turnover\"><Caption>day_turnover</Caption><DataMember>day_turnover</DataMember><Key>day_turnover</Key><Position>29</Position></Column29><Column30 ID=\"day_high\"><Caption>day_high</Caption><DataMember>day_high</DataMember><Key>day_high</Key><Position>30</Position></Column30><Column31 ID=\"day_low\"><Caption>day_low</Caption><DataMember>day_low</DataMember><Key>day_low</Key><Position>31</Position></Column31><Column32 ID=\"day_open\"><Caption>day_open</Caption><DataMember>day_open</DataMember><Key>day_open</Key><Position>32</Position></Column32><Column33 ID=\"prev_close\"><Caption>prev_close</Caption><DataMember>prev_close</DataMember><Key>prev_close</Key><Position>33</Position></Column33><Column34 ID=\"chg\"><Caption>chg</Caption><DataMember>chg</DataMember><Key>chg</Key><Position>34</Position></Column34></Columns><GroupCondition ID=\"\" /><Key>pq</Key></RootTable><FormatStyles Collection=\"true\"><Style0 ID=\"B\"><ForeColor>Blue</ForeColor><Key>B</Key></Style0><Style1 ID=\"S\"><ForeColor>Red</ForeColor><Key>S</Key></Style1><Style2 ID=\"PRICE_UP\"><Key>PRICE_UP</Key></Style2><Style3 ID=\"PRICE_DOWN\"><Key>PRICE_DOWN</Key></Style3></FormatStyles></GridEXLayoutData>";
			this.grid.DesignTimeLayout = grid_DesignTimeLayout;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.grid.gridAttribute.allowAddNew = false;
			this.grid.gridAttribute.allowEdit = false;
			this.grid.gridAttribute.columnAutoResize = false;
			this.grid.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsCode,
            this.gsExchange,
            this.gsName,
            this.gsB1,
            this.gsB2,
            this.gsB3,
            this.gsB4,
            this.gsB5,
            this.gsA1,
            this.gsA2,
            this.gsA3,
            this.gsA4,
            this.gsA5,
            this.gsNominal,
            this.gsVol,
            this.gsBid,
            this.gsBidVol,
            this.gsAsk,
            this.gsAskVol,
            this.gsTurnover,
            this.gsHigh,
            this.gsLow,
            this.gsPrevClose,
            this.gsOpen,
            this.gsBV1,
            this.gsBV2,
            this.gsBV3,
            this.gsBV4,
            this.gsBV5,
            this.gsAV1,
            this.gsAV2,
            this.gsAV3,
            this.gsAV4,
            this.gsAV5,
            this.gsChg});
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(688, 280);
			this.grid.TabIndex = 0;
			this.grid.TabStop = false;
			this.grid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grid_FormattingRow);
			this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
			this.grid.DeletingRecords += new System.ComponentModel.CancelEventHandler(this.grid_DeletingRecords);
			// 
			// tablePQ
			// 
			this.tablePQ.Columns.AddRange(new System.Data.DataColumn[] {
            this.colExchange,
            this.colProductCode,
            this.colName,
            this.colPDBidVol5,
            this.colPDBid5,
            this.colPDBidVol4,
            this.colPDBid4,
            this.colPDBidVol3,
            this.colPDBid3,
            this.colPDBidVol2,
            this.colPDBid2,
            this.colPDBidVol1,
            this.colPDBid1,
            this.colBidVol,
            this.colBid,
            this.colAsk,
            this.colAskVol,
            this.colPDAsk1,
            this.colPDAskVol1,
            this.colPDAsk2,
            this.colPDAskVol2,
            this.colPDAsk3,
            this.colPDAskVol3,
            this.colPDAsk4,
            this.colPDAskVol4,
            this.colPDAsk5,
            this.colPDAskVol5,
            this.colNominal,
            this.colDayVol,
            this.colDayTurnover,
            this.colDayHigh,
            this.colDayLow,
            this.colDayOpen,
            this.colPrevClose,
            this.colChange});
			this.tablePQ.TableName = "pq";
			this.colExchange.ColumnName = "exchange_code";
			this.colProductCode.ColumnName = "product_code";
			this.colName.ColumnName = "name";
			this.colPDBidVol5.ColumnName = "PD_bidvol_5";
			this.colPDBid5.ColumnName = "PD_bid_5";
			this.colPDBidVol4.ColumnName = "PD_bidvol_4";
			this.colPDBid4.ColumnName = "PD_bid_4";
			this.colPDBidVol3.ColumnName = "PD_bidvol_3";
			this.colPDBid3.ColumnName = "PD_bid_3";
			this.colPDBidVol2.ColumnName = "PD_bidvol_2";
			this.colPDBid2.ColumnName = "PD_bid_2";
			this.colPDBidVol1.ColumnName = "PD_bidvol_1";
			this.colPDBid1.ColumnName = "PD_bid_1";
			this.colBidVol.ColumnName = "bid_vol";
			this.colBid.ColumnName = "bid";
			this.colAsk.ColumnName = "ask";
			this.colAskVol.ColumnName = "ask_vol";
			this.colPDAsk1.ColumnName = "PD_ask_1";
			this.colPDAskVol1.ColumnName = "PD_askvol_1";
			this.colPDAsk2.ColumnName = "PD_ask_2";
			this.colPDAskVol2.ColumnName = "PD_askvol_2";
			this.colPDAsk3.ColumnName = "PD_ask_3";
			this.colPDAskVol3.ColumnName = "PD_askvol_3";
			this.colPDAsk4.ColumnName = "PD_ask_4";
			this.colPDAskVol4.ColumnName = "PD_askvol_4";
			this.colPDAsk5.ColumnName = "PD_ask_5";
			this.colPDAskVol5.ColumnName = "PD_askvol_5";
			this.colNominal.ColumnName = "nominal";
			this.colDayVol.ColumnName = "day_volume";
			this.colDayTurnover.ColumnName = "day_turnover";
			this.colDayHigh.ColumnName = "day_high";
			this.colDayLow.ColumnName = "day_low";
			this.colDayOpen.ColumnName = "day_open";
			this.colPrevClose.ColumnName = "prev_close";
			this.colChange.ColumnName = "chg";
			// 
			// gsCode
			// 
			this.gsCode.headerText = "=Code";
			this.gsCode.key = "product_code";
			// 
			// gsExchange
			// 
			this.gsExchange.headerText = "=Exchange";
			this.gsExchange.key = "exchange_code";
			// 
			// gsName
			// 
			this.gsName.headerText = "=Name";
			this.gsName.key = "name";
			// 
			// gsB1
			// 
			this.gsB1.headerText = "=PQ.Bid1";
			this.gsB1.key = "PD_bid_1";
			// 
			// gsB2
			// 
			this.gsB2.headerText = "=PQ.Bid2";
			this.gsB2.key = "PD_bid_2";
			// 
			// gsB3
			// 
			this.gsB3.headerText = "=PQ.Bid3";
			this.gsB3.key = "PD_bid_3";
			// 
			// gsB4
			// 
			this.gsB4.headerText = "=PQ.Bid4";
			this.gsB4.key = "PD_bid_4";
			// 
			// gsB5
			// 
			this.gsB5.headerText = "=PQ.Bid5";
			this.gsB5.key = "PD_bid_5";
			// 
			// gsA1
			// 
			this.gsA1.headerText = "=PQ.Ask1";
			this.gsA1.key = "PD_ask_1";
			// 
			// gsA2
			// 
			this.gsA2.headerText = "=PQ.Ask2";
			this.gsA2.key = "PD_ask_2";
			// 
			// gsA3
			// 
			this.gsA3.headerText = "=PQ.Ask3";
			this.gsA3.key = "PD_ask_3";
			// 
			// gsA4
			// 
			this.gsA4.headerText = "=PQ.Ask4";
			this.gsA4.key = "PD_ask_4";
			// 
			// gsA5
			// 
			this.gsA5.headerText = "=PQ.Ask5";
			this.gsA5.key = "PD_ask_5";
			// 
			// gsNominal
			// 
			this.gsNominal.headerText = "=Nominal";
			this.gsNominal.key = "nominal";
			// 
			// gsVol
			// 
			this.gsVol.headerText = "=PQ.Volume";
			this.gsVol.key = "day_volume";
			// 
			// gsBid
			// 
			this.gsBid.headerText = "=PQ.Bid";
			this.gsBid.key = "bid";
			// 
			// gsBidVol
			// 
			this.gsBidVol.headerText = "=PQ.BidVol";
			this.gsBidVol.key = "bid_vol";
			// 
			// gsAsk
			// 
			this.gsAsk.headerText = "=PQ.Ask";
			this.gsAsk.key = "ask";
			// 
			// gsAskVol
			// 
			this.gsAskVol.headerText = "=PQ.AskVol";
			this.gsAskVol.key = "ask_vol";
			// 
			// gsTurnover
			// 
			this.gsTurnover.headerText = "=PQ.Turnover";
			this.gsTurnover.key = "day_turnover";
			// 
			// gsHigh
			// 
			this.gsHigh.headerText = "=PQ.DayHigh";
			this.gsHigh.key = "day_high";
			// 
			// gsLow
			// 
			this.gsLow.headerText = "=PQ.DayLow";
			this.gsLow.key = "day_low";
			// 
			// gsPrevClose
			// 
			this.gsPrevClose.headerText = "=PQ.PrevClose";
			this.gsPrevClose.key = "prev_close";
			// 
			// gsOpen
			// 
			this.gsOpen.headerText = "=PQ.DayOpen";
			this.gsOpen.key = "day_open";
			// 
			// gsBV1
			// 
			this.gsBV1.headerText = "=PQ.BidVol1";
			this.gsBV1.key = "PD_bidvol_1";
			// 
			// gsBV2
			// 
			this.gsBV2.headerText = "=PQ.BidVol2";
			this.gsBV2.key = "PD_bidvol_2";
			// 
			// gsBV3
			// 
			this.gsBV3.headerText = "=PQ.BidVol3";
			this.gsBV3.key = "PD_bidvol_3";
			// 
			// gsBV4
			// 
			this.gsBV4.headerText = "=PQ.BidVol4";
			this.gsBV4.key = "PD_bidvol_4";
			// 
			// gsBV5
			// 
			this.gsBV5.headerText = "=PQ.BidVol5";
			this.gsBV5.key = "PD_bidvol_5";
			// 
			// gsAV1
			// 
			this.gsAV1.headerText = "=PQ.AskVol1";
			this.gsAV1.key = "PD_askvol_1";
			// 
			// gsAV2
			// 
			this.gsAV2.headerText = "=PQ.AskVol2";
			this.gsAV2.key = "PD_askvol_2";
			// 
			// gsAV3
			// 
			this.gsAV3.headerText = "=PQ.AskVol3";
			this.gsAV3.key = "PD_askvol_3";
			// 
			// gsAV4
			// 
			this.gsAV4.headerText = "=PQ.AskVol4";
			this.gsAV4.key = "PD_askvol_4";
			// 
			// gsAV5
			// 
			this.gsAV5.headerText = "=PQ.AskVol5";
			this.gsAV5.key = "PD_askvol_5";
			// 
			// gsChg
			// 
			this.gsChg.headerText = "";
			this.gsChg.key = "chg";
			// 
			// contextMenuBuy
			// 
			this.contextMenuBuy.ActionPerformed += new lib.events.StateEventHandler(this.contextMenuBuy_ActionPerformed);
			// 
			// contextMenuSell
			// 
			this.contextMenuSell.ActionPerformed += new lib.events.StateEventHandler(this.contextMenuSell_ActionPerformed);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "pq";
			this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tablePQ});
			// 
			// dataColumn24
			// 
			this.dataColumn24.ColumnName = "product";
			// 
			// dataColumn25
			// 
			this.dataColumn25.ColumnName = "grid";
			// 
			// dataSetSetting
			// 
			this.dataSetSetting.DataSetName = "setting";
			this.dataSetSetting.Locale = new System.Globalization.CultureInfo("zh-HK");
			this.dataSetSetting.Tables.AddRange(new System.Data.DataTable[] {
            this.tableSetting});
			// 
			// tableSetting
			// 
			this.tableSetting.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn2});
			this.tableSetting.TableName = "setting";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "font";
			// 
			// ViewPriceQuoteGrid
			// 
			this.Controls.Add(this.grid);
			this.Name = "ViewPriceQuoteGrid";
			this.Size = new System.Drawing.Size(688, 280);
			this.Load += new System.EventHandler(this.ViewPriceQuoteGrid_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSetting)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region debugOut()
		/// <summary>
		/// Method <code>debugOut</code>
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			// Passes this control as the source so the library can tag the message.
			Library.debugOut(this, a_msg, a_param);
		}
		#endregion

		#region formatNumber()
		/// <summary>
		/// ViewPriceQuote.formatNumber
		/// </summary>
		private string formatNumber(decimal a_num)
		{
			// Worked values: 0.5 gives "+0.5", -0.5 gives "-0.5" and 0 gives "0", so only positive
			// numbers gain an explicit sign.
			if (a_num > 0)
				return "+" + a_num;
			else
				return a_num.ToString();
		}
		#endregion

		/// <summary>
		/// Opens the order input form for an exchange when a depth cell is double-clicked.
		/// </summary>
		private obmeno.control.OrderInputFormFactory orderInputViewFactory = new obmeno.control.OrderInputFormFactory();

		/// <summary>
		/// Maps product_id to its DataRow; the Hashtable indexer returns null for an unknown key,
		/// which the feed handler uses to skip unregistered products.
		/// </summary>
		private IDictionary registeredStock = new Hashtable();
			
		#region override functions

		#region receiver_MessageReceived()

		/// <summary>
		/// EventHandler ProductListReceiver.MessageReceived
		/// </summary>
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			// Must match the "exchange:product" key that addProduct stored for the row to be
			// found.
			string product_id = e.data.product_id;

			// Messages for products not added through addProduct find no row and are ignored.
			DataRow row = registeredStock[product_id] as DataRow;
			if (row != null)
			{
				try
				{
					// The edit is held open until the finally block, so all field and depth writes
					// from one message are committed together even if one of them throws.
					row.BeginEdit();

					IDictionary attribute = e.data.getAllValues();
					IDictionaryEnumerator it = attribute.GetEnumerator();
					while (it.MoveNext())
					{
						PQField key = (PQField) it.Key;
						string value = it.Value.ToString();

						// PQMapping turns the numeric field id into the tablePQ column name used
						// below.
						string colname = PQMapping.getAttribute((int) key).fieldName;
						DataColumn c = tablePQ.Columns[colname];
						if (c != null)
						{
							// Values are stored as strings; columns not present in the table are
							// skipped silently.
							row[c] = value;
						}

						// Only these two fields start a recompute of chg; every other field is
						// just stored.
						switch (key)
						{
							case PQField.NOMINAL:
							case PQField.BID:
								// prev_close is read from the row, which may have been written
								// earlier in this same loop or by an earlier message; if
								// prev_close arrives after NOMINAL/BID in the enumeration, chg
								// reflects the older close until the next update.
								decimal a_prev_close = Library.toDecimal(row["prev_close"]);
								decimal a_nominal = Library.toDecimal(row["nominal"]);
								// Worked example for a fall: prev_close 10 and nominal 9.8 give a
								// change of -0.2 and a percentage of -2, and formatNumber keeps
								// the minus signs.
								decimal a_change = a_nominal - a_prev_close;

								// A zero previous close would divide by zero, and a zero nominal
								// means no trade yet, so the change is left blank.
								if (a_prev_close == 0 || a_nominal == 0)
								{
									row["chg"] = "";
								}
								else
								{
									// Worked example: prev_close 10, nominal 10.5 gives "+0.5
									// (+5.00%)"; the percentage is rounded to two places.
									row["chg"] = formatNumber(a_change) + " (" + formatNumber((Library.round(a_change*100/a_prev_close, 2))) + "%)";
								}
								break;
						}
					}

					// Depth lists are written after the scalar fields, inside the same edit.
					updateDataRowList(row, e.data, PQFieldList.BID);
					updateDataRowList(row, e.data, PQFieldList.ASK);
				}
				finally
				{
					// Runs even when a write fails, so the row is never left mid-edit.
					row.EndEdit();
				}

				// Committing straight away keeps every row Unchanged, so the grid never sees
				// pending edits and getMiscSettings' Select() returns all rows.
				tablePQ.AcceptChanges();
			}
		}
		#endregion

		#region updateDataRow()
		/// <summary>
		/// Writes one field only when the message carried it; a null value keeps whatever the row
		/// held before.
		/// </summary>
		private void updateDataRow(DataRow a_row, PriceQuoteData a_data, PQField a_field)
		{
			string val = a_data.getValue(a_field);
			if (val != null)
			{
				a_row[PQMapping.getAttribute((int) a_field).fieldName] = val;
			}
		}
		#endregion

		#region updateDataRowList()
		/// <summary>
		/// Spreads one side of the order book, bid or ask per a_field, across the five level
		/// columns of the row.
		/// </summary>
		private void updateDataRowList(DataRow a_row, PriceQuoteData a_data, PQFieldList a_field)
		{
			// A null list means this message carried no depth for that side, so the row keeps its
			// previous levels.
			IList li = a_data.getValueList(a_field);
			if (li != null)
			{
				// Always writes five levels; levels past the end of the list are blanked, so a
				// shorter book clears stale deeper levels instead of leaving old prices.
				for (int i = 0; i < 5; i++)
				{
					// Column names are built from the list's field name, so the mapped names must
					// form "PD_bid"/"PD_ask" to hit the PD_bid_1..5 and PD_bidvol_1..5 columns; a
					// mismatch throws on the indexer.
					string fieldName = PQMapping.getAttribute((int) a_field).fieldName;

					if (i < li.Count)
					{
						// Each list entry is itself a PriceQuoteData carrying PRICE, VOLUME and
						// NUMBER_OF_ORDERS for one level.
						PriceQuoteData item = (PriceQuoteData) li[i];
						string b_prc = item.getValue(PQField.PRICE);
						string vol = item.getValue(PQField.VOLUME);
						string num = item.getValue(PQField.NUMBER_OF_ORDERS);
						// Each depth cell holds price and volume on two lines, e.g.
						// "12.34\r\n5000"; the word-wrapped, two-line PD_bid_/PD_ask_ columns in
						// initializeUI depend on this shape, and a double-click parses the first
						// line back as the price.
						a_row[fieldName + "_" + (i + 1)] = b_prc + Environment.NewLine + vol;

						// The companion vol column appends the order count only when one was sent,
						// e.g. "5000 (3)" or just "5000".
						a_row[fieldName + "vol_" + (i + 1)] = vol + (Library.isEmpty(num) ? String.Empty : " (" + num + ")");
					}
					else
					{
						// Example: a three-level list fills levels 1 to 3 and blanks levels 4 and
						// 5.
						a_row[fieldName + "_" + (i + 1)] = String.Empty;
						a_row[fieldName + "vol_" + (i + 1)] = String.Empty;
					}
				}
			}
		}
		#endregion

		#region grid_DeletingRecords()

		/// <summary>
		/// Runs before the grid removes the selected rows; each row's product is dropped from the
		/// index and unregistered from the feed.
		/// </summary>
		private void grid_DeletingRecords(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Taken from the grid's current selection, so several products can be removed in
				// one delete.
				DataRow[] selectedRow = grid.getSelectedRows();
				foreach (DataRow productCodeInfo in selectedRow)
				{
					// Rows are keyed by product_id, the same "exchange:product" string that
					// addProduct stores, so removal must use that column rather than product_code.
					registeredStock.Remove(productCodeInfo["product_id"].ToString());
					// The receiver is told by exchange and product code separately, matching how
					// addProduct registered them.
					receiver.unregisterProductCode(productCodeInfo["exchange_code"].ToString(), productCodeInfo["product_code"].ToString());
				}
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
				// Cancelling keeps the grid rows when unregistering fails partway, though entries
				// already removed from registeredStock stay removed.
				e.Cancel = true;
			}
		}

		#endregion

		#region grid_MouseDown()

		/// <summary>
		/// Maps left clicks to order actions; all failures go to the client error handler so a
		/// click never propagates an exception.
		/// </summary>
		private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Double-click on a depth level pre-fills an order; a single click on the best
				// bid/ask columns opens the price menu instead.
				if (e.Clicks > 1 && e.Button == MouseButtons.Left)
				{
					// Either the column name or the row can be null here; both are checked before
					// any cell is read.
					string colName = grid.getColumnNameFromPoint(e.X, e.Y);
					DataRow row = grid.getRowFromPoint(e.X, e.Y);
					if (row != null && colName != null && (colName.StartsWith("PD_bid_") || colName.StartsWith("PD_ask_")))
					{
						string a_exchange_code = row["exchange_code"].ToString();
						string a_product_code = row["product_code"].ToString();
						// Takes the price from the first line of the two-line depth cell; an empty
						// level gives an empty string to toDecimal.
						decimal a_price = Library.toDecimal(row[colName].ToString().Split(Environment.NewLine.ToCharArray())[0]);

						String a_bsFlag = null;
						// Bid columns open a buy and ask columns a sell before the optional swap
						// below; a column matching neither leaves the flag null and nothing opens.
						if (colName.StartsWith(obmeno.pricefeed.PQMapping.getAttribute((int)obmeno.pricefeed.PQFieldList.BID).fieldName))
							a_bsFlag = BSFlag.Buy;
						else if (colName.StartsWith(obmeno.pricefeed.PQMapping.getAttribute((int)obmeno.pricefeed.PQFieldList.ASK).fieldName))
							a_bsFlag = BSFlag.Sell;
									
						if (!Library.isEmpty(a_bsFlag))
						{
							if (obmeno.info.MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
							{
								// With the swap feature on, a bid click opens a sell and an ask
								// click opens a buy.
								a_bsFlag = obmeno.info.MTSInfo.toggleBuySell(a_bsFlag);
							}

							// The order form is shown and filled here only when this call returns
							// 0.
							int ret = obmeno.info.MTSClientInfo.fillDataToOrderInputScreen(this, null, a_bsFlag, null, a_exchange_code, a_product_code, a_price, -1, false);
							if (ret == 0)
							{
								// The form is chosen by exchange code, then filled with the side,
								// default client account and clicked price.
								ViewOrderInput view = orderInputViewFactory.showOrderInputForm(a_exchange_code);
								view.setValue(a_bsFlag, a_exchange_code, a_product_code, obmeno.info.MTSClientInfo.getDefaultClientAcc(null), null, a_price, -1, null, null, null, DateTime.MinValue);
								// Lets the newly shown form finish painting before focus is moved
								// into it.
								Application.DoEvents();
								view.setFocus();
							}
						}
					}
				}
				else if (e.Clicks > 0 && e.Button == MouseButtons.Left)
				{
					// Single-click path; only the four best-price columns open a menu, and other
					// columns do nothing.
					string colName = grid.getColumnNameFromPoint(e.X, e.Y);
					DataRow row = grid.getRowFromPoint(e.X, e.Y);
					if (row != null && colName != null)
					{
						// Both the best bid price and its volume open the buy menu, priced from
						// the row's current quotes.
						if (colName == "bid" || colName == "bid_vol")
						{
							showContextMenu(BSFlag.Buy, row, e.X, e.Y);
						}
						else if (colName == "ask" || colName == "ask_vol")
						{
							showContextMenu(BSFlag.Sell, row, e.X, e.Y);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}
		#endregion

		#region InitializeUI()

		/// <summary>
		/// Base initialization runs first, then this view's menus, styles and columns; the views
		/// below index the grid columns by name, so they must already exist.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();

			this.contextMenu.initializeUI();

			// product_id is added at run time, not in the designer table, so it exists only after
			// initializeUI; addProduct and the feed handler both need it.
			this.tablePQ.Columns.Add("product_id", typeof(string));

			// The grid supplies its standard menu, which this view extends.
			ContextMenu gridContextMenu = this.grid.createDefaultContextMenu();
			// Merging appends this view's items (starting with a separator) after the grid's
			// default menu entries.
			gridContextMenu.MergeMenu(this.contextMenu);

			// Styles are looked up by the BSFlag values, so those values must match the style keys
			// in the design layout.
			this.grid.FormatStyles[BSFlag.Buy].ForeColor = obmeno.info.MTSInfo.getBSFlagColor(BSFlag.Buy);
			this.grid.FormatStyles[BSFlag.Sell].ForeColor = obmeno.info.MTSInfo.getBSFlagColor(BSFlag.Sell);

			this.grid.FormatStyles["PRICE_UP"].ForeColor = obmeno.info.MTSInfo.getPriceChangeColor(1);
			this.grid.FormatStyles["PRICE_DOWN"].ForeColor = obmeno.info.MTSInfo.getPriceChangeColor(-1);

			// Columns keyed name, product_id or chg get width 100 and every other column gets 50.
			foreach (GridEXColumn col in grid.RootTable.Columns)
			{
				if (col.Key == "name" || col.Key == "product_id" ||
						col.Key == "chg")
				{
					col.Width = 100;
				}
				else
				{
					col.Width = 50;
				}
			}

			// Best bid columns take the buy colour and best ask columns the sell colour, for both
			// cells and headers.
			grid.RootTable.Columns["bid"].CellStyle = grid.FormatStyles[BSFlag.Buy];
			grid.RootTable.Columns["bid"].HeaderStyle = grid.FormatStyles[BSFlag.Buy];

			grid.RootTable.Columns["bid_vol"].CellStyle = grid.FormatStyles[BSFlag.Buy];
			grid.RootTable.Columns["bid_vol"].HeaderStyle = grid.FormatStyles[BSFlag.Buy];

			grid.RootTable.Columns["ask"].CellStyle = grid.FormatStyles[BSFlag.Sell];
			grid.RootTable.Columns["ask"].HeaderStyle = grid.FormatStyles[BSFlag.Sell];

			grid.RootTable.Columns["ask_vol"].CellStyle = grid.FormatStyles[BSFlag.Sell];
			grid.RootTable.Columns["ask_vol"].HeaderStyle = grid.FormatStyles[BSFlag.Sell];

			// Levels 1 to 5 match the five levels updateDataRowList writes.
			for (int i = 1; i <= 5; i++)
			{
				grid.RootTable.Columns["PD_bid_" + i].WordWrap = true;
				grid.RootTable.Columns["PD_bid_" + i].MaxLines = 2;
				grid.RootTable.Columns["PD_bid_" + i].CellStyle = grid.FormatStyles[BSFlag.Buy];
				grid.RootTable.Columns["PD_bid_" + i].HeaderStyle = grid.FormatStyles[BSFlag.Buy];

				grid.RootTable.Columns["PD_bidvol_" + i].CellStyle = grid.FormatStyles[BSFlag.Buy];
				grid.RootTable.Columns["PD_bidvol_" + i].HeaderStyle = grid.FormatStyles[BSFlag.Buy];

				grid.RootTable.Columns["PD_ask_" + i].WordWrap = true;
				grid.RootTable.Columns["PD_ask_" + i].MaxLines = 2;
				grid.RootTable.Columns["PD_ask_" + i].CellStyle = grid.FormatStyles[BSFlag.Sell];
				grid.RootTable.Columns["PD_ask_" + i].HeaderStyle = grid.FormatStyles[BSFlag.Sell];

				grid.RootTable.Columns["PD_askvol_" + i].CellStyle = grid.FormatStyles[BSFlag.Sell];
				grid.RootTable.Columns["PD_askvol_" + i].HeaderStyle = grid.FormatStyles[BSFlag.Sell];
			}

			// Starts in the summary column set.
			this.menuResetSummaryView_Click(this, EventArgs.Empty);
		}
		#endregion

		#endregion

		#region grid_FormattingRow()
		/// <summary>
		/// Colours the chg and nominal cells of each row by the sign of chg each time the grid
		/// formats it.
		/// </summary>
		private void grid_FormattingRow(object sender, RowLoadEventArgs e)
		{
			try
			{
				// chg holds text such as "+0.5 (+5.00%)", so the sign test depends on how
				// toDecimal treats that string; a blank chg leaves both cells unstyled.
				decimal chg = Library.toDecimal(e.Row.Cells["chg"].Value);
				// Stays null when chg is zero, so both cells fall back to the default style.
				GridEXFormatStyle c = null;

				if (chg > 0)
				{
					c = this.grid.FormatStyles["PRICE_UP"];
				}
				if (chg < 0)
				{
					c = this.grid.FormatStyles["PRICE_DOWN"];
				}
				// Setting null clears a colour left from an earlier rise or fall.
				e.Row.Cells["chg"].FormatStyle = c;
				e.Row.Cells["nominal"].FormatStyle = c;
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}
		#endregion

		#region ViewPriceQuoteGrid_Load()

		private void ViewPriceQuoteGrid_Load(object sender, EventArgs e)
		{
		}

		#endregion

		#region contextMenuBuy_ActionPerformed()

		/// <summary>
		/// The side is not taken from this menu; openOrderInput reads it from selectedProduct.
		/// </summary>
		private void contextMenuBuy_ActionPerformed(object sender, lib.events.StateEventArgs e)
		{
			this.openOrderInput(Library.toDecimal(e.state));
		}
		#endregion

		#region contextMenuSell_ActionPerformed()
		/// <summary>
		/// Method <code>contextMenuSell_ActionPerformed</code>
		/// </summary>
		private void contextMenuSell_ActionPerformed(object sender, lib.events.StateEventArgs e)
		{
			this.openOrderInput(Library.toDecimal(e.state));
		}
		#endregion

		#region openOrderInput()
		/// <summary>
		/// Method <code>openOrderInput</code>
		/// </summary>
		private void openOrderInput(decimal a_price)
		{
			// Uses the product captured when the menu opened; the menu only fires after
			// showContextMenu has set it.
			string exchange_code = selectedProduct.exchange_code;
			string product_code = selectedProduct.product_code;
			string bs_flag = selectedProduct.bs_flag;
			decimal price = a_price;
			// Unlike the double-click path, this overload is called without checking a return
			// value.
			obmeno.info.MTSClientInfo.fillDataToOrderInputScreen(this, bs_flag, exchange_code, product_code, price);
		}
		#endregion

		#region showContextMenu()

		/// <summary>
		/// Null until the first price menu opens, then replaced each time a menu is shown.
		/// </summary>
		private SelectedProductInfo selectedProduct = null;
		/// <summary>
		/// Method <code>showContextMenu</code>
		/// </summary>
		private void showContextMenu(string a_bs, DataRow a_row, int a_x, int a_y)
		{
			decimal bid = Library.toDecimal(a_row["bid"]);
			decimal ask = Library.toDecimal(a_row["ask"]);
			decimal nominal = Library.toDecimal(a_row["nominal"]);

			string exchange_code = a_row["exchange_code"].ToString();
			string product_code = a_row["product_code"].ToString();

			// Assumes the product exists in the client product list; a null row fails on the next
			// line.
			DataRow info = obmeno.info.MTSClientInfo.getProductByCode(exchange_code, product_code);

			// ps_code, decimal_denom and product_sub_type come from the client product list and
			// are passed on to the price menu.
			string ps_code = info["ps_code"].ToString();

			// {0} and {1} are left for the price menu to fill.
			string title = product_code + "  " + ClientInfo.msg("Price") + " : {0}" + " ({1})";

			this.selectedProduct = new SelectedProductInfo();
			selectedProduct.bs_flag = a_bs;
			selectedProduct.exchange_code = exchange_code;
			selectedProduct.product_code = product_code;

			decimal price = 0;
			if (a_bs == BSFlag.Buy)
			{
				// The effective price is chosen from bid, ask and nominal so the menu has a price
				// to show even when one side is empty.
				price = obmeno.pricefeed.PriceFeedData.getEffectiveBid(bid, ask, nominal);
				// The menu is anchored to the grid at the click position.
				this.contextMenuBuy.show(this.grid, price, Library.toDecimal(info["decimal_denom"]), ps_code, info["product_sub_type"].ToString(), exchange_code, title, a_x, a_y, true);
			}
			else if (a_bs == BSFlag.Sell)
			{
				// The sell side uses the effective ask from the same three quotes.
				price = obmeno.pricefeed.PriceFeedData.getEffectiveAsk(bid, ask, nominal);
				this.contextMenuSell.show(this.grid, price, Library.toDecimal(info["decimal_denom"]), ps_code, info["product_sub_type"].ToString(), exchange_code, title, a_x, a_y, true);
			}
		}
		#endregion

		#region addProduct()
		/// <summary>
		/// ViewPriceQuoteGrid.addProduct
		/// </summary>
		protected void addProduct(string a_id)
		{
			// a_id must be "exchange:product"; without a colon data[1] throws.
			string[] data = a_id.Split(':');
			string exchange_code = data[0];
			string product_code = data[1];

			// A duplicate id reuses the existing row, but the product is still registered with the
			// receiver again.
			if (!registeredStock.Contains(a_id))
			{
				// New rows start with only id, exchange and product code; price columns stay empty
				// until the first feed message.
				DataRow row = tablePQ.NewRow();
				row["product_id"] = a_id;
				row["exchange_code"] = exchange_code;
				row["product_code"] = product_code;
				registeredStock[a_id] = row;
				tablePQ.Rows.Add(row);
				// Commits at once, matching how the feed handler leaves every row Unchanged.
				tablePQ.AcceptChanges();
			}
			// Runs on every call, including for an id already in the grid.
			receiver.registerProductCode(exchange_code, product_code);
		}
		#endregion

		#region menuResetSummaryView_Click()

		private void menuResetSummaryView_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Switches the grid to the summary column set and returns to the first row.
				this.grid.setColumnsVisible("product_code,name,nominal,chg,bid_vol,bid,ask,ask_vol,day_volume,day_turnover,day_high,day_low,prev_close", true);
				this.grid.MoveFirst();
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}
		#endregion

		#region resetToMarketDepthView()
		/// <summary>
		/// Method <code>resetToMarketDepthView</code>
		/// </summary>
		protected void resetToMarketDepthView()
		{
			// Bid levels are listed from 5 down to 1 and ask levels from 1 up to 5, so the two
			// best prices sit side by side in the middle.
			this.grid.setColumnsVisible("product_code,name,PD_bid_5,PD_bid_4,PD_bid_3,PD_bid_2,PD_bid_1,PD_ask_1,PD_ask_2,PD_ask_3,PD_ask_4,PD_ask_5,nominal,chg,day_volume", true);
			this.grid.MoveFirst();
		}
		#endregion

		private void menuResetMarketDepthView_Click(object sender, EventArgs e)
		{
			try
			{
				this.resetToMarketDepthView();
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		/// <summary>
		/// Opens a detail form for the selected row's product; the wait cursor is reset in the
		/// finally block even when opening fails.
		/// </summary>
		private void menuShowDetail_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				DataRow row = grid.getSelectedRow();

				if (row != null)
				{
					String a_exCode = row["exchange_code"].ToString();
					String a_prodCode = row["product_code"].ToString();
					UIFunctionForm form;
					// VELTEVEL products open a separate detail form; both forms must host a
					// ViewPriceQuoteDetail or the cast fails.
					if (a_exCode.Equals("VELTEVEL"))
						form = UIMainForm.activeMainForm.getFunctionForm("MTS.PriceQuoteDetailVELTEVEL");
					else
						form = UIMainForm.activeMainForm.getFunctionForm("MTS.PriceQuoteDetail");
					// The form is shown before its view is told which product to display.
					UIMainForm.activeMainForm.showForm(form);
					((ViewPriceQuoteDetail)form.view).setProduct(a_exCode, a_prodCode);
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#region setMiscSettings() / getMiscSettings()

		private DataSet dataSet;
		private DataTable tablePQ;
		/// <summary>
		/// dataColumn24, dataColumn25 and dataColumn2 are the product, grid and font columns of
		/// tableSetting.
		/// </summary>
		private DataColumn dataColumn24;
		private DataColumn dataColumn25;
		private DataSet dataSetSetting;
		private DataTable tableSetting;
		private DataColumn colProductCode;
		private DataColumn colName;
		private DataColumn colPDBid5;
		private DataColumn colPDBid4;
		private DataColumn colPDBid3;
		private DataColumn colPDBid2;
		private DataColumn colPDBid1;
		private DataColumn colPDAsk1;
		private DataColumn colPDAsk2;
		private DataColumn colPDAsk3;
		private DataColumn colPDAsk4;
		private DataColumn colPDAsk5;
		private DataColumn colNominal;
		private DataColumn colDayVol;
		private DataColumn colExchange;
		private DataColumn colPrevClose;
		private DataColumn colDayHigh;
		private DataColumn colDayLow;
		private DataColumn colBid;
		private DataColumn colAsk;
		private DataColumn colDayTurnover;
		private DataColumn colDayOpen;
		private DataColumn colPDBidVol1;
		private DataColumn colPDBidVol2;
		private DataColumn colPDBidVol3;
		private DataColumn colPDBidVol4;
		private DataColumn colPDBidVol5;
		private DataColumn colPDAskVol1;
		private DataColumn colPDAskVol2;
		private DataColumn colPDAskVol3;
		private DataColumn colPDAskVol4;
		private DataColumn colPDAskVol5;
		private MenuItem menuShowDetail;
		private MenuItem menuItem3;
		private UIGridColumnStyle gsChg;
		private DataColumn dataColumn2;
		private DataColumn colChange;
		private DataColumn colBidVol;
		private DataColumn colAskVol;
		private UIGridColumnStyle gsBidVol;
		private UIGridColumnStyle gsAskVol;
		private UIGridColumnStyle gsExchange;

		/// <summary>
		/// An empty setting string leaves the view unchanged; otherwise only the first setting row
		/// is used.
		/// </summary>
		public override void setMiscSettings(string a_setting)
		{
			if (!Library.isEmpty(a_setting))
			{
				// Clearing first stops ReadXml from appending to rows left by an earlier load or
				// save, since only row 0 is read.
				this.dataSetSetting.Clear();
				dataSetSetting.ReadXml(new StringReader(a_setting));
				if (tableSetting.Rows.Count > 0)
				{
					DataRow row = tableSetting.Rows[0];
					// The grid string restores the column layout saved by getColumnSettings.
					grid.populateColumnSettings(row["grid"].ToString());

					try
					{
						// The font is stored as "family,size", e.g. "Arial,9"; a bad value is
						// reported and the current font kept.
						String[] fields = row["font"].ToString().Split(',');
						grid.Font = new Font(fields[0], (float) Library.toDecimal(fields[1]));
					}
					catch (Exception ex)
					{
						Library.errHandle(this, ex);
					}

					// Products are restored after the column layout, so their rows appear under
					// the restored layout.
					String[] list = row["product"].ToString().Split(',');
					// Empty entries, such as those from an empty product field, are skipped.
					foreach (string s in list)
					{
						if (!Library.isEmpty(s))
						{
							addProduct(s);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a single-row XML document holding the product ids, column layout and font, the
		/// form setMiscSettings reads back.
		/// </summary>
		public override string getMiscSettings()
		{
			StringBuilder products = new StringBuilder();
			// Select with no filter returns the table's rows, read here as the current product
			// list.
			DataRow[] rows = tablePQ.Select();
			foreach (DataRow row in rows)
			{
				// Saved as a comma list of product_ids, the same form setMiscSettings splits and
				// feeds to addProduct.
				if (products.Length > 0)
				{
					products.Append(",");
				}
				products.Append(row["product_id"].ToString());
			}

			string columnSettings = grid.getColumnSettings();

			// Clearing first leaves exactly one row in the saved setting table.
			dataSetSetting.Clear();

			DataRow newRow = tableSetting.NewRow();
			tableSetting.Rows.Add(newRow);
			newRow["product"] = products;
			newRow["grid"] = columnSettings;
			if (grid.Font != null)
			{
				// Size is written with the current culture; in a culture using a comma decimal,
				// e.g. "9,75", the restore splits it into the wrong fields.
				newRow["font"] = grid.Font.FontFamily.Name + "," + grid.Font.Size;
			}

			dataSetSetting.AcceptChanges();
			// Changes are accepted so the XML holds the row as plain current data.
			return dataSetSetting.GetXml();
		}
		#endregion
	}
}

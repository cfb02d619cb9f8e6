/*
 * Shows a list of products chosen by the user in a Dapfor grid and keeps each row live from price
 * quote events. Products come in by id, typed code, multi-select lookup or saved XML settings.
 * addProduct records a DataRow in tablePQ and registeredStock, waits for Solace to be ready, then
 * keys a new Feeder in instrumentHashtable and appends it to viewFeeders, the grid's data source,
 * with its Instrument in the parallel _instruments list. Incoming quote messages are matched to a
 * Feeder by product id and parsed field by field into it, including five bid and five ask depth
 * levels; the grid then highlights and custom-paints the changed cells. Context menus switch
 * between a summary and a market-depth column layout, open related views, send quote requests and
 * remove rows, and getMiscSettings and setMiscSettings save and restore the product list, column
 * layout, header state and font.
 */
namespace obmeno.ui
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Windows.Forms;
	using Dapfor.Net.Data;
	using Dapfor.Net.Ui;
	using global::obmeno.common.DapforBusinessData;
	using global::obmeno.control;
	using global::obmeno.veltevel.oapi;
	using global::obmeno.info;
	using global::obmeno.order;
	using global::obmeno.pricefeed;
	using global::obmeno.pricefeed.solace;
	using Janus.Windows.GridEX;
	using lib.events;
	using lib.info;
	using lib.service;
	using lib.ui.appform;
	using lib.ui.control;
	using lib.ui.events;
	using lib.ui.form;
	using lib.util;
	using Properties;
	using Header = Dapfor.Net.Ui.Header;

	public class ViewPriceQuoteList3 : ViewPriceQuote
	{
		/// <summary>
		/// Created in InitializeComponent, where its PriceQuoteReceived and
		/// PriceQuoteDetailReceived events are both wired to the Solace overload of
		/// receiver_MessageReceived. initializeUI connects it, and addProduct polls isSolaceReady
		/// before it registers a feeder.
		/// </summary>
		protected SolaceDistributor solace;
		/// <summary>
		/// Bound to viewFeeders in the constructor, so each Feeder is one row. Its single header
		/// holds 29 columns in the order built in InitializeComponent. resetToSummaryView and
		/// resetToMarketDepthView address those columns by position, so inserting or reordering
		/// columns there changes which column each index moves.
		/// </summary>
		public lib.ui.control.UIGrid2 grid;
		private System.Data.DataSet dataSet;
		/// <summary>
		/// The "pq" table holds one DataRow per added product, keyed by the product_id column that
		/// initializeUI adds, plus the copied expiry_date, product_group and contract_month. The
		/// prices shown in the grid come from the Feeder objects in viewFeeders, not from this
		/// table.
		/// </summary>
		private System.Data.DataTable tablePQ;
		private System.ComponentModel.IContainer components;
		private lib.ui.control.UIGridColumnStyle gsCode;
		private lib.ui.control.UIGridColumnStyle gsName;
		private lib.ui.control.UIGridColumnStyle gsB1;
		private lib.ui.control.UIGridColumnStyle gsB2;
		private lib.ui.control.UIGridColumnStyle gsB3;
		private lib.ui.control.UIGridColumnStyle gsB4;
		private lib.ui.control.UIGridColumnStyle gsB5;
		private lib.ui.control.UIGridColumnStyle gsA1;
		private lib.ui.control.UIGridColumnStyle gsA2;
		private lib.ui.control.UIGridColumnStyle gsA3;
		private lib.ui.control.UIGridColumnStyle gsA4;
		private lib.ui.control.UIGridColumnStyle gsA5;
		private lib.ui.control.UIGridColumnStyle gsNominal;
		private lib.ui.control.UIGridColumnStyle gsVol;
		protected obmeno.control.TextBoxExchange txtExchange;
		private lib.ui.control.UIGridColumnStyle gsBid;
		private lib.ui.control.UIGridColumnStyle gsAsk;
		private lib.ui.control.UIGridColumnStyle gsTurnover;
		private lib.ui.control.UIGridColumnStyle gsHigh;
		private lib.ui.control.UIGridColumnStyle gsLow;
		private lib.ui.control.UIGridColumnStyle gsPrevClose;
		private lib.ui.control.UIGridColumnStyle gsOpen;
		private obmeno.control.ContextMenuPrice contextMenuBuy;
		private obmeno.control.ContextMenuPrice contextMenuSell;
		protected lib.ui.control.UIContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Data.DataColumn dataColumn24;
		private System.Data.DataColumn dataColumn25;
		/// <summary>
		/// Scratch dataset for the settings XML. getMiscSettings fills its "setting" table and
		/// serializes it; setMiscSettings reads XML back into it and uses only the first row.
		/// </summary>
		private System.Data.DataSet dataSetSetting;
		private System.Data.DataTable tableSetting;
		private lib.ui.control.UIGridColumnStyle gsBV1;
		private lib.ui.control.UIGridColumnStyle gsBV2;
		private lib.ui.control.UIGridColumnStyle gsBV3;
		private lib.ui.control.UIGridColumnStyle gsBV4;
		private lib.ui.control.UIGridColumnStyle gsBV5;
		private lib.ui.control.UIGridColumnStyle gsAV1;
		private lib.ui.control.UIGridColumnStyle gsAV2;
		private lib.ui.control.UIGridColumnStyle gsAV3;
		private lib.ui.control.UIGridColumnStyle gsAV4;
		private lib.ui.control.UIGridColumnStyle gsAV5;
		private System.Data.DataColumn colProductCode;
		private System.Data.DataColumn colName;
		private System.Data.DataColumn colPDBid5;
		private System.Data.DataColumn colPDBid4;
		private System.Data.DataColumn colPDBid3;
		private System.Data.DataColumn colPDBid2;
		private System.Data.DataColumn colPDBid1;
		private System.Data.DataColumn colPDAsk1;
		private System.Data.DataColumn colPDAsk2;
		private System.Data.DataColumn colPDAsk3;
		private System.Data.DataColumn colPDAsk4;
		private System.Data.DataColumn colPDAsk5;
		private System.Data.DataColumn colNominal;
		private System.Data.DataColumn colDayVol;
		private System.Data.DataColumn colExchange;
		private System.Data.DataColumn colPrevClose;
		private System.Data.DataColumn colDayHigh;
		private System.Data.DataColumn colDayLow;
		private System.Data.DataColumn colBid;
		private System.Data.DataColumn colAsk;
		private System.Data.DataColumn colDayTurnover;
		private System.Data.DataColumn colDayOpen;
		private System.Data.DataColumn colPDBidVol1;
		private System.Data.DataColumn colPDBidVol2;
		private System.Data.DataColumn colPDBidVol3;
		private System.Data.DataColumn colPDBidVol4;
		private System.Data.DataColumn colPDBidVol5;
		private System.Data.DataColumn colPDAskVol1;
		private System.Data.DataColumn colPDAskVol2;
		private System.Data.DataColumn colPDAskVol3;
		private System.Data.DataColumn colPDAskVol4;
		private System.Data.DataColumn colPDAskVol5;
		protected obmeno.control.TextBoxProduct txtStock;
		private System.Windows.Forms.MenuItem menuItem3;
		private lib.ui.control.UIGridColumnStyle gsChg;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn colChange;
		private System.Data.DataColumn colBidVol;
		private System.Data.DataColumn colAskVol;
		private lib.ui.control.UIGridColumnStyle gsBidVol;
		private lib.ui.control.UIGridColumnStyle gsAskVol;
		private lib.ui.control.UIGridColumnStyle gsExchange;
		protected lib.ui.control.UIPanel panelHeader;
		private System.Windows.Forms.MenuItem menuHideHeader;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Data.DataColumn dataColumn1;
		private System.Windows.Forms.MenuItem menuAddProduct;
		private lib.ui.control.UIButton btnSearch;
		private System.Windows.Forms.MenuItem menuRemoveProduct;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuResetSummaryView;
		private System.Windows.Forms.MenuItem menuResetMarketDepthView;
		private System.Windows.Forms.MenuItem menuShowChart;
		private System.Windows.Forms.MenuItem menuShowDetail;
		private System.Windows.Forms.MenuItem menuShowPriceDepth;
		private System.Windows.Forms.MenuItem menuShowTrade;
		private System.Windows.Forms.MenuItem menuQuoteRequest;
		private lib.ui.control.UILabel lblMessage;
		private lib.ui.control.UIButton btnDown;
		private lib.ui.control.UIButton btnUp;
		private System.Data.DataColumn dataColumn3;
		private lib.ui.control.UIGridColumnStyle gsMktStatus;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private lib.ui.control.UIGridColumnStyle gsLast;
		private lib.ui.control.UIGridColumnStyle gsLastVol;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private lib.ui.control.UIGridColumnStyle gsProductGroupName;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private lib.ui.control.UIGridColumnStyle gsContractMonth;
		private lib.ui.control.UIGridColumnStyle gsExpiryDate;
		private System.Data.DataColumn dataColumn10;
		private lib.ui.control.UIGridColumnStyle gsOpenContract;
		private lib.ui.control.UIGridColumnStyle gsChangePercent;

		/// <summary>
		/// Raised by addProduct just before a new product's row is built, and only for ids not yet
		/// registered; a duplicate id raises nothing.
		/// </summary>
		public event EventHandler AddingProduct;

		/// <summary>
		/// Maps each product id, in the "EXCHANGE:CODE" form that addProduct splits, to its tablePQ
		/// DataRow. addProduct checks it to ignore ids already added, and swapDataRow repoints it
		/// after exchanging row contents.
		/// </summary>
		private IDictionary registeredStock = new Hashtable();
		private IDictionary updatingStock = new Hashtable();
		/// <summary>
		/// Maps Instrument.Isin to the Feeder shown in the grid. Both receiver_MessageReceived
		/// overloads look up incoming quotes here by product_id, and a quote whose id has no entry
		/// is dropped.
		/// </summary>
		private Hashtable instrumentHashtable = new Hashtable();
		/// <summary>
		/// Kept index-aligned with viewFeeders. addProduct appends to both together and the removal
		/// loops call RemoveAt with the same index on both, so adding to one list alone would make
		/// later removals drop the wrong instrument.
		/// </summary>
		private readonly IList<Instrument> _instruments = new List<Instrument>();
		/// <summary>
		/// The grid's data source. As a binding list it reports additions and removals, so adding
		/// or removing a Feeder adds or removes its row; rowCount and getMiscSettings read it.
		/// </summary>
		private readonly IList<Feeder> viewFeeders = new ThreadSafeBindingList<Feeder>();

		/// <summary>
		/// Compared against depth volume strings in grid_PaintCell; a level whose volume is "0" or
		/// empty is painted blank.
		/// </summary>
		private static string zeroString = "0";
		/// <summary>
		/// grid_PaintCell blanks a ChangePercent cell whose rendered text equals this, so an
		/// unchanged percentage shows nothing.
		/// </summary>
		private static string zeroPrecentString = "0 %";

		private delegate void Receiver_MessageReceivedDelegate(object sender, SolaceDistributor.PriceQuoteEventArgs e);

		/// <summary>
		/// The designer controls are built first, because the DataSource, theme and init below all
		/// use fields that InitializeComponent creates.
		/// </summary>
		public ViewPriceQuoteList3()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Binding happens before any product is added, so every later change to viewFeeders
			// appears as a grid row.
			grid.DataSource = viewFeeders;
			grid.Theme = Dapfor.Net.Theming.Theme.Chrome;

			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init()
		{
			// Runs after InitializeComponent because solace is only created there; called any
			// earlier, it would dereference a null field.
			solace.setInvoker(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose; the base class then
			// releases the control itself.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
			Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column8 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column9 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column10 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column11 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column12 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column13 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column14 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column15 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column16 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column17 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column18 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column19 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column20 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column21 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column22 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column23 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column24 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column25 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column26 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column27 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column28 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column column29 = new Dapfor.Net.Ui.Column();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteListSolace));
			this.contextMenu = new lib.ui.control.UIContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuHideHeader = new System.Windows.Forms.MenuItem();
			this.menuAddProduct = new System.Windows.Forms.MenuItem();
			this.menuRemoveProduct = new System.Windows.Forms.MenuItem();
			this.menuShowDetail = new System.Windows.Forms.MenuItem();
			this.menuShowPriceDepth = new System.Windows.Forms.MenuItem();
			this.menuShowTrade = new System.Windows.Forms.MenuItem();
			this.menuShowChart = new System.Windows.Forms.MenuItem();
			this.menuResetSummaryView = new System.Windows.Forms.MenuItem();
			this.menuResetMarketDepthView = new System.Windows.Forms.MenuItem();
			this.menuQuoteRequest = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.grid = new lib.ui.control.UIGrid2();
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
			this.gsMktStatus = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsLast = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsLastVol = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsProductGroupName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsContractMonth = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsExpiryDate = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsOpenContract = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsChangePercent = new lib.ui.control.UIGridColumnStyle(this.components);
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
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.contextMenuBuy = new obmeno.control.ContextMenuPrice(this.components);
			this.contextMenuSell = new obmeno.control.ContextMenuPrice(this.components);
			this.solace = new obmeno.pricefeed.solace.SolaceDistributor(this.components);
			this.dataSet = new System.Data.DataSet();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.txtExchange = new obmeno.control.TextBoxExchange();
			this.dataSetSetting = new System.Data.DataSet();
			this.tableSetting = new System.Data.DataTable();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.txtStock = new obmeno.control.TextBoxProduct();
			this.panelHeader = new lib.ui.control.UIPanel();
			this.btnUp = new lib.ui.control.UIButton();
			this.btnDown = new lib.ui.control.UIButton();
			this.lblMessage = new lib.ui.control.UILabel();
			this.btnSearch = new lib.ui.control.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSetting)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuHideHeader,
            this.menuAddProduct,
            this.menuRemoveProduct,
            this.menuShowDetail,
            this.menuShowPriceDepth,
            this.menuShowTrade,
            this.menuShowChart,
            this.menuResetSummaryView,
            this.menuResetMarketDepthView,
            this.menuQuoteRequest});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "-";
			// 
			// menuHideHeader
			// 
			this.menuHideHeader.Index = 1;
			this.menuHideHeader.Text = "=ViewPriceQuoteSummary.HideHeader";
			this.menuHideHeader.Click += new System.EventHandler(this.menuHideHeader_Click);
			// 
			// menuAddProduct
			// 
			this.menuAddProduct.Index = 2;
			this.menuAddProduct.Text = "=ViewPriceQuoteSummary.AddProduct";
			this.menuAddProduct.Click += new System.EventHandler(this.menuAddProduct_Click);
			// 
			// menuRemoveProduct
			// 
			this.menuRemoveProduct.Index = 3;
			this.menuRemoveProduct.Text = "=ViewPriceQuoteSummary.RemoveProduct";
			this.menuRemoveProduct.Click += new System.EventHandler(this.menuRemoveProduct_Click);
			// 
			// menuShowDetail
			// 
			this.menuShowDetail.Index = 4;
			this.menuShowDetail.Text = "=ViewPriceQuoteSummary.ShowDetail";
			this.menuShowDetail.Visible = false;
			this.menuShowDetail.Click += new System.EventHandler(this.menuShowDetail_Click);
			// 
			// menuShowPriceDepth
			// 
			this.menuShowPriceDepth.Index = 5;
			this.menuShowPriceDepth.Text = "=ViewPriceQuoteSummary.ShowPriceDepth";
			this.menuShowPriceDepth.Click += new System.EventHandler(this.menuShowPriceDepth_Click);
			// 
			// menuShowTrade
			// 
			this.menuShowTrade.Index = 6;
			this.menuShowTrade.Text = "=ViewPriceQuoteSummary.ShowTrade";
			this.menuShowTrade.Click += new System.EventHandler(this.menuShowTrade_Click);
			// 
			// menuShowChart
			// 
			this.menuShowChart.Index = 7;
			this.menuShowChart.Text = "=ViewPriceQuoteSummary.ShowChart";
			this.menuShowChart.Click += new System.EventHandler(this.menuShowChart_Click);
			// 
			// menuResetSummaryView
			// 
			this.menuResetSummaryView.Index = 8;
			this.menuResetSummaryView.Text = "=ViewPriceQuoteSummary.ResetSummary";
			this.menuResetSummaryView.Click += new System.EventHandler(this.menuResetSummaryView_Click);
			// 
			// menuResetMarketDepthView
			// 
			this.menuResetMarketDepthView.Index = 9;
			this.menuResetMarketDepthView.Text = "=ViewPriceQuoteSummary.ResetMarketDepth";
			this.menuResetMarketDepthView.Click += new System.EventHandler(this.menuResetMarketDepthView_Click);
			// 
			// menuQuoteRequest
			// 
			this.menuQuoteRequest.Index = 10;
			this.menuQuoteRequest.Text = "=ViewPriceQuoteSummary.QuoteRequest";
			this.menuQuoteRequest.Click += new System.EventHandler(this.menuQuoteRequest_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = -1;
			this.menuItem2.Text = "-";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = -1;
			this.menuItem3.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = -1;
			this.menuItem4.Text = "-";
			// 
			// grid
			// 
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.grid.Appearance.HorizontalLines = true;
			this.grid.Appearance.VerticalLines = true;
			this.grid.DataConnection.AllowNew = false;
			this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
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
            this.gsChg,
            this.gsMktStatus,
            this.gsLast,
            this.gsLastVol,
            this.gsProductGroupName,
            this.gsContractMonth,
            this.gsExpiryDate,
            this.gsOpenContract,
            this.gsChangePercent});
			this.grid.gridAttribute.showRecordNavigator = false;
			column1.Id = "BidQty";
			column1.Name = "Bid qty";
			column1.Width = 50;
			column2.Id = "Bid";
			column2.Name = "Bid";
			column2.Width = 50;
			column3.Groupable = false;
			column3.Id = "Orders";
			column3.Name = "Orders";
			column3.Width = 50;
			column4.Id = "Ask";
			column4.Name = "Ask";
			column4.Width = 50;
			column5.Id = "AskQty";
			column5.Name = "Ask qty";
			column5.Width = 50;
			column6.Id = "Last";
			column6.Name = "Last";
			column6.Width = 55;
			column7.Id = "LastQty";
			column7.Name = "Last qty";
			column7.Width = 50;
			column8.Id = "ChangePercent";
			column8.Name = "% Change";
			column8.Width = 55;
			column9.Id = "Volume";
			column9.Name = "Volume";
			column9.Width = 50;
			column10.Id = "Hi";
			column10.Name = "+ Hi";
			column10.Width = 50;
			column11.Id = "Low";
			column11.Name = "- Low";
			column11.Width = 50;
			column12.Id = "Open";
			column12.Name = "Open";
			column12.Width = 50;
			column13.Id = "Close";
			column13.Name = "Close";
			column13.Width = 50;
			column14.Id = "PD_bid_5";
			column14.Name = "B5";
			column14.Width = 60;
			column15.Id = "PD_bid_4";
			column15.Name = "B4";
			column15.Width = 60;
			column16.Id = "PD_bid_3";
			column16.Name = "B3";
			column16.Width = 60;
			column17.Id = "PD_bid_2";
			column17.Name = "B2";
			column17.Width = 60;
			column18.Id = "PD_bid_1";
			column18.Name = "B1";
			column18.Width = 60;
			column19.Id = "PD_ask_1";
			column19.Name = "A1";
			column19.Width = 60;
			column20.Id = "PD_ask_2";
			column20.Name = "A2";
			column20.Width = 60;
			column21.Id = "PD_ask_3";
			column21.Name = "A3";
			column21.Width = 60;
			column22.Id = "PD_ask_4";
			column22.Name = "A4";
			column22.Width = 60;
			column23.Id = "PD_ask_5";
			column23.Name = "A5";
			column23.Width = 60;
			column24.Id = "Nominal";
			column24.Name = "Nominal";
			column24.Width = 60;
			column25.Id = "name";
			column25.Name = "Name";
			column25.Width = 60;
			column26.Id = "exchange";
			column26.Name = "Exchange";
			column26.Width = 60;
			column27.Id = "code";
			column27.Name = "Code";
			column27.Width = 60;
			column28.Id = "MarketState";
			column28.Name = "Market State";
			column28.Width = 60;
			column29.Id = "Change";
			column29.Name = "Change";
			column29.Width = 60;
			header1.Columns.Add(column1);
			header1.Columns.Add(column2);
			header1.Columns.Add(column3);
			header1.Columns.Add(column4);
			header1.Columns.Add(column5);
			header1.Columns.Add(column6);
			header1.Columns.Add(column7);
			header1.Columns.Add(column8);
			header1.Columns.Add(column9);
			header1.Columns.Add(column10);
			header1.Columns.Add(column11);
			header1.Columns.Add(column12);
			header1.Columns.Add(column13);
			header1.Columns.Add(column14);
			header1.Columns.Add(column15);
			header1.Columns.Add(column16);
			header1.Columns.Add(column17);
			header1.Columns.Add(column18);
			header1.Columns.Add(column19);
			header1.Columns.Add(column20);
			header1.Columns.Add(column21);
			header1.Columns.Add(column22);
			header1.Columns.Add(column23);
			header1.Columns.Add(column24);
			header1.Columns.Add(column25);
			header1.Columns.Add(column26);
			header1.Columns.Add(column27);
			header1.Columns.Add(column28);
			header1.Columns.Add(column29);
			this.grid.Headers.Add(header1);
			this.grid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpandOnButtonClic;
			this.grid.Location = new System.Drawing.Point(4, 30);
			this.grid.Name = "grid";
			this.grid.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.grid.noScrollWhenRowClick = true;
			this.grid.RowSelector.Visible = true;
			this.grid.Size = new System.Drawing.Size(694, 379);
			this.grid.TabIndex = 0;
			this.grid.TabStop = false;
			this.grid.RowClick += new System.Windows.Forms.MouseEventHandler(this.grid_RowClick);
			this.grid.GroupingChanged += new System.EventHandler<Dapfor.Net.Ui.GridHeaderEventArgs>(this.grid_GroupingChanged);
			this.grid.RowUpdated += new System.EventHandler<Dapfor.Net.Ui.GridRowUpdateEventArgs>(this.grid_RowUpdated);
			this.grid.BeforeDeletingRecords += new System.ComponentModel.CancelEventHandler(this.grid_BeforeDeletingRecords);
			this.grid.RowRemoved += new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.grid_RowRemoved);
			this.grid.PaintCell += new System.EventHandler<Dapfor.Net.Ui.PaintCellEventArgs>(this.grid_PaintCell);
			this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_MouseUp);
			this.grid.PaintGroupRow += new System.EventHandler<Dapfor.Net.Ui.PaintGroupRowEventArgs>(this.grid_PaintGroupRow);
			this.grid.FontChanged += new System.EventHandler(this.grid_FontChanged);
			// 
			// gsCode
			// 
			this.gsCode.headerText = "=Code";
			this.gsCode.key = "code";
			// 
			// gsExchange
			// 
			this.gsExchange.headerText = "=Exchange";
			this.gsExchange.key = "exchange";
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
			this.gsVol.key = "volume";
			// 
			// gsBid
			// 
			this.gsBid.headerText = "=PQ.Bid";
			this.gsBid.key = "bid";
			// 
			// gsBidVol
			// 
			this.gsBidVol.headerText = "=PQ.BidVol";
			this.gsBidVol.key = "bidqty";
			// 
			// gsAsk
			// 
			this.gsAsk.headerText = "=PQ.Ask";
			this.gsAsk.key = "ask";
			// 
			// gsAskVol
			// 
			this.gsAskVol.headerText = "=PQ.AskVol";
			this.gsAskVol.key = "askqty";
			// 
			// gsTurnover
			// 
			this.gsTurnover.headerText = "=Order";
			this.gsTurnover.key = "orders";
			// 
			// gsHigh
			// 
			this.gsHigh.headerText = "=PQ.DayHigh";
			this.gsHigh.key = "hi";
			// 
			// gsLow
			// 
			this.gsLow.headerText = "=PQ.DayLow";
			this.gsLow.key = "low";
			// 
			// gsPrevClose
			// 
			this.gsPrevClose.headerText = "=PQ.PrevClose";
			this.gsPrevClose.key = "close";
			// 
			// gsOpen
			// 
			this.gsOpen.headerText = "=PQ.DayOpen";
			this.gsOpen.key = "open";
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
			this.gsChg.headerText = "=Change";
			this.gsChg.key = "change";
			// 
			// gsMktStatus
			// 
			this.gsMktStatus.headerText = "[Market][Status]";
			this.gsMktStatus.key = "MarketState";
			// 
			// gsLast
			// 
			this.gsLast.headerText = "=PQ.Last";
			this.gsLast.key = "last";
			// 
			// gsLastVol
			// 
			this.gsLastVol.headerText = "=PQ.LastVol";
			this.gsLastVol.key = "lastqty";
			// 
			// gsProductGroupName
			// 
			this.gsProductGroupName.headerText = "[ProductGrp] [Name]";
			this.gsProductGroupName.key = "product_group_name";
			// 
			// gsContractMonth
			// 
			this.gsContractMonth.headerText = "[ContractMonthDate]";
			this.gsContractMonth.key = "contract_month";
			// 
			// gsExpiryDate
			// 
			this.gsExpiryDate.dataType = lib.info.DataType.DateTime;
			this.gsExpiryDate.headerText = "[ViewExchange.LastTradeDate]";
			this.gsExpiryDate.key = "expiry_date";
			// 
			// gsOpenContract
			// 
			this.gsOpenContract.headerText = "=PQ.OpenContract";
			this.gsOpenContract.key = "open_contract";
			// 
			// gsChangePercent
			// 
			this.gsChangePercent.headerText = "[Change] %";
			this.gsChangePercent.key = "changepercent";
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
            this.colChange,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10});
			this.tablePQ.TableName = "pq";
			// 
			// colExchange
			// 
			this.colExchange.ColumnName = "exchange_code";
			// 
			// colProductCode
			// 
			this.colProductCode.ColumnName = "product_code";
			// 
			// colName
			// 
			this.colName.ColumnName = "name";
			// 
			// colPDBidVol5
			// 
			this.colPDBidVol5.ColumnName = "PD_bidvol_5";
			// 
			// colPDBid5
			// 
			this.colPDBid5.ColumnName = "PD_bid_5";
			// 
			// colPDBidVol4
			// 
			this.colPDBidVol4.ColumnName = "PD_bidvol_4";
			// 
			// colPDBid4
			// 
			this.colPDBid4.ColumnName = "PD_bid_4";
			// 
			// colPDBidVol3
			// 
			this.colPDBidVol3.ColumnName = "PD_bidvol_3";
			// 
			// colPDBid3
			// 
			this.colPDBid3.ColumnName = "PD_bid_3";
			// 
			// colPDBidVol2
			// 
			this.colPDBidVol2.ColumnName = "PD_bidvol_2";
			// 
			// colPDBid2
			// 
			this.colPDBid2.ColumnName = "PD_bid_2";
			// 
			// colPDBidVol1
			// 
			this.colPDBidVol1.ColumnName = "PD_bidvol_1";
			// 
			// colPDBid1
			// 
			this.colPDBid1.ColumnName = "PD_bid_1";
			// 
			// colBidVol
			// 
			this.colBidVol.ColumnName = "bid_vol";
			// 
			// colBid
			// 
			this.colBid.ColumnName = "bid";
			// 
			// colAsk
			// 
			this.colAsk.ColumnName = "ask";
			// 
			// colAskVol
			// 
			this.colAskVol.ColumnName = "ask_vol";
			// 
			// colPDAsk1
			// 
			this.colPDAsk1.ColumnName = "PD_ask_1";
			// 
			// colPDAskVol1
			// 
			this.colPDAskVol1.ColumnName = "PD_askvol_1";
			// 
			// colPDAsk2
			// 
			this.colPDAsk2.ColumnName = "PD_ask_2";
			// 
			// colPDAskVol2
			// 
			this.colPDAskVol2.ColumnName = "PD_askvol_2";
			// 
			// colPDAsk3
			// 
			this.colPDAsk3.ColumnName = "PD_ask_3";
			// 
			// colPDAskVol3
			// 
			this.colPDAskVol3.ColumnName = "PD_askvol_3";
			// 
			// colPDAsk4
			// 
			this.colPDAsk4.ColumnName = "PD_ask_4";
			// 
			// colPDAskVol4
			// 
			this.colPDAskVol4.ColumnName = "PD_askvol_4";
			// 
			// colPDAsk5
			// 
			this.colPDAsk5.ColumnName = "PD_ask_5";
			// 
			// colPDAskVol5
			// 
			this.colPDAskVol5.ColumnName = "PD_askvol_5";
			// 
			// colNominal
			// 
			this.colNominal.ColumnName = "nominal";
			// 
			// colDayVol
			// 
			this.colDayVol.ColumnName = "day_volume";
			// 
			// colDayTurnover
			// 
			this.colDayTurnover.ColumnName = "day_turnover";
			// 
			// colDayHigh
			// 
			this.colDayHigh.ColumnName = "day_high";
			// 
			// colDayLow
			// 
			this.colDayLow.ColumnName = "day_low";
			// 
			// colDayOpen
			// 
			this.colDayOpen.ColumnName = "day_open";
			// 
			// colPrevClose
			// 
			this.colPrevClose.ColumnName = "prev_close";
			// 
			// colChange
			// 
			this.colChange.ColumnName = "chg";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "mkt_status";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "last";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "last_vol";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "decimal_denominator";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "product_group";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "contract_month";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "expiry_date";
			this.dataColumn9.DataType = typeof(System.DateTime);
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "open_contract";
			// 
			// contextMenuBuy
			// 
			this.contextMenuBuy.ActionPerformed += new lib.events.StateEventHandler(this.contextMenuBuy_ActionPerformed);
			// 
			// contextMenuSell
			// 
			this.contextMenuSell.ActionPerformed += new lib.events.StateEventHandler(this.contextMenuSell_ActionPerformed);
			// 
			// solace
			// 
			this.solace.PriceQuoteReceived += new obmeno.pricefeed.solace.SolaceDistributor.PriceQuoteEventHandler(this.receiver_MessageReceived);
			this.solace.PriceQuoteDetailReceived += new obmeno.pricefeed.solace.SolaceDistributor.PriceQuoteEventHandler(this.receiver_MessageReceived);
			// 
			// receiver
			// 
			this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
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
			// txtExchange
			// 
			this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
			this.txtExchange.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtExchange.DesignTimeLayout = gridEXLayout1;
			this.txtExchange.DisplayMember = "";
			this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.txtExchange.Location = new System.Drawing.Point(0, 0);
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.setFirstRowDefault = true;
			this.txtExchange.Size = new System.Drawing.Size(75, 20);
			this.txtExchange.TabIndex = 5;
			this.txtExchange.TabStop = false;
			this.txtExchange.ValueMember = "";
			this.txtExchange.ValueChanged += new System.EventHandler(this.txtExchange_ValueChanged);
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
            this.dataColumn2,
            this.dataColumn1});
			this.tableSetting.TableName = "setting";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "font";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "hide_header";
			// 
			// txtStock
			// 
			this.txtStock.AcceptsReturn = true;
			this.txtStock.CausesValidation = false;
			this.txtStock.Location = new System.Drawing.Point(76, 0);
			this.txtStock.Name = "txtStock";
			this.txtStock.Size = new System.Drawing.Size(96, 20);
			this.txtStock.TabIndex = 11;
			this.txtStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStock_KeyDown);
			this.txtStock.LookupValueChanging += new lib.ui.events.LookupValueChangingEventHandler(this.txtStock_LookupValueChanging);
			// 
			// panelHeader
			// 
			this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelHeader.Controls.Add(this.btnUp);
			this.panelHeader.Controls.Add(this.btnDown);
			this.panelHeader.Controls.Add(this.lblMessage);
			this.panelHeader.Controls.Add(this.btnSearch);
			this.panelHeader.Controls.Add(this.txtStock);
			this.panelHeader.Controls.Add(this.txtExchange);
			this.panelHeader.Location = new System.Drawing.Point(4, 4);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(697, 26);
			this.panelHeader.TabIndex = 23;
			// 
			// btnUp
			// 
			this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUp.BackgroundImage = global::obmeno.Properties.Resources._1uparrow_32;
			this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnUp.imageSize = new System.Drawing.Size(24, 24);
			this.btnUp.Location = new System.Drawing.Point(498, 0);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(24, 25);
			this.btnUp.TabIndex = 16;
			this.btnUp.Text = "";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDown.BackgroundImage = global::obmeno.Properties.Resources._1downarrow1_32;
			this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnDown.imageSize = new System.Drawing.Size(24, 24);
			this.btnDown.Location = new System.Drawing.Point(470, 0);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(24, 25);
			this.btnDown.TabIndex = 15;
			this.btnDown.Text = "";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblMessage.Location = new System.Drawing.Point(233, 0);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(233, 25);
			this.lblMessage.TabIndex = 14;
			this.lblMessage.Text = "";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSearch
			// 
			this.btnSearch.imageSize = new System.Drawing.Size(24, 24);
			this.btnSearch.Location = new System.Drawing.Point(176, 0);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(51, 25);
			this.btnSearch.TabIndex = 13;
			this.btnSearch.Text = "=Btn.Select";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// ViewPriceQuoteListSolace
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.grid);
			this.Name = "ViewPriceQuoteListSolace";
			this.Size = new System.Drawing.Size(705, 412);
			this.Load += new System.EventHandler(this.ViewPriceQuoteList_Load);
			this.Controls.SetChildIndex(this.grid, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSetting)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Forwards to Library.debugOut with this control as the source. Used for Solace wait
		/// messages, skipped expired products and grid drag events.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// Fixes the exchange combo to one value and disables it, so the user can no longer change
		/// the exchange that getExchange returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setExchange(string a_exchange)
		{
			txtExchange.Value = a_exchange;
			txtExchange.Enabled = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setMessage(string a_message)
		{
			lblMessage.Text = a_message;
		}

		/// <summary>
		/// Prefixes the formatted magnitude with its sign and passes formatPrice only non-negative
		/// values. With a denominator of 0, -1.5 gives "-" + "1.5" = "-1.5"; 2.25 over 32 gives
		/// "+2.25/32"; exact zero returns "0" with no sign.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatSignAndNumber(decimal a_num, int a_decimal_denom)
		{
			if (a_num > 0)
			{
				return "+" + formatPrice(a_num, a_decimal_denom);
			}

			if (a_num < 0)
			{
				return "-" + formatPrice(-a_num, a_decimal_denom);
			}

			return "0";
		}

		/// <summary>
		/// Handles both Solace price quote events. The feeder is found by product_id, and unknown
		/// ids are ignored. Each non-null string field is parsed into the matching Feeder property,
		/// then the bid and sell depth lists are copied into the five-level PD_ properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void receiver_MessageReceived(object sender, SolaceDistributor.PriceQuoteEventArgs e)
		{
			string l_productId = e.data.product_id;
			Feeder l_feeder = (Feeder)instrumentHashtable[l_productId];
			if (l_feeder != null)
			{
				PriceQuoteData l_data = e.data;
				// getAllData returns values indexed by field number. The same index i is cast to
				// PQField below and passed to PQMapping.getAttribute, so the array order must
				// follow the PQField numbering.
				object[] fields = l_data.getAllData();
				for (int i = 0; i < fields.Length; i++)
				{
					if (fields[i] != null)
					{
						if (fields[i] is string)
						{
							string l_fieldName = PQMapping.getAttribute(i).fieldName;
							string l_data_value = (string)fields[i];
							try
							{
								// An empty string means no update for this field: the loop moves
								// on and the feeder keeps its previous value.
								if (string.IsNullOrEmpty(l_data_value))
								{
									continue;
								}
								switch ((PQField)i)
								{
									// These three fields are consumed without effect. The feeder's
									// Close comes from Previous_Close_Price below and, when the
									// feeder is created, from the product's prev_close.
									case PQField.Previous_Close: break;
									case PQField.Decimal_Denominator: break;
									case PQField.STEP: break;
									case PQField.Pri_Nominal:
										l_feeder.Nominal = Convert.ToDouble(l_data_value);
										break;
									case PQField.LAST_DONE_PRICE:
										l_feeder.Last = Convert.ToDouble(l_data_value);
										break;
									case PQField.LAST_DONE_VOLUME:
										l_feeder.LastQty = Convert.ToInt64(l_data_value);
										break;
									case PQField.BUY_PRICE:
										l_feeder.Bid = Convert.ToDouble(l_data_value);
										break;
									case PQField.BUY_VOLUME:
									{
										// Volumes may carry a K or M suffix: "1.5K" becomes 1.5 *
										// 1000 = 1500 and "2M" becomes 2000000, truncated to long.
										// The letter must come after position 0, so a bare "K"
										// reaches Convert.ToInt64, throws and is logged.
										if (l_data_value.IndexOf("K") > 0)
										{
											l_data_value = l_data_value.Replace("K", "");
											l_feeder.BidQty = (long)(Convert.ToDecimal(l_data_value) * 1000);
										}
										else
										if (l_data_value.IndexOf("M") > 0)
										{
											l_data_value = l_data_value.Replace("M", "");
											l_feeder.BidQty = (long)(Convert.ToDecimal(l_data_value) * 1000000);
										}
										else
										{
											// Without a suffix the text must be a whole number:
											// "1500" parses, while "1500.5" throws and leaves
											// BidQty unchanged.
											l_feeder.BidQty = Convert.ToInt64(l_data_value);
										}
										break;
									}
									case PQField.SELL_PRICE:
										l_feeder.Ask = Convert.ToDouble(l_data_value);
										break;
									case PQField.SELL_VOLUME:
									{
										// Same K/M scaling as BUY_VOLUME, written to AskQty;
										// "0.5M" gives 500000.
										if (l_data_value.IndexOf("K") > 0)
										{
											l_data_value = l_data_value.Replace("K", "");
											l_feeder.AskQty = (long)(Convert.ToDecimal(l_data_value) * 1000);
										}
										else
										if (l_data_value.IndexOf("M") > 0)
										{
											l_data_value = l_data_value.Replace("M", "");
											l_feeder.AskQty = (long)(Convert.ToDecimal(l_data_value) * 1000000);
										}
										else
										{
											l_feeder.AskQty = Convert.ToInt64(l_data_value);
										}
										break;
									}
									case PQField.Previous_Close_Price:
										l_feeder.Close = Convert.ToDouble(l_data_value);
										break;
									case PQField.Opening_Price:
										l_feeder.Open = Convert.ToDouble(l_data_value);
										break;
									case PQField.Volume:
										// Volume is stored as the raw text, so a suffixed value
										// such as "1.2M" is shown as received rather than scaled
										// like the bid and ask quantities.
										l_feeder.Volume = l_data_value;
										break;
									case PQField.Highest_Price:
										l_feeder.Hi = Convert.ToDouble(l_data_value);
										break;
									case PQField.Lowest_Price:
										l_feeder.Low = Convert.ToDouble(l_data_value);
										break;
									case PQField.Turnover:
										// The list has no turnover column, so turnover is consumed
										// without effect and the Volume column keeps the volume.
										break;
									case PQField.PRODUCT_CONDITION:
										// addProduct gives each feeder its own Market, so this
										// state change affects only this product's row.
										l_feeder.Market.MarketState = l_data_value;
										break;
								}
							}
							catch (Exception e1)
							{
								// The catch sits inside the field loop. One bad value is logged
								// with its product id, raw text and field index, and the remaining
								// fields still apply.
								Console.WriteLine("Error: " + e1.Message);
								Console.WriteLine("Show value error: " + l_data.product_id + " value: " + l_data_value + " i " + i);
							}
						}
					}
				}

				// Depth levels are applied after the scalar fields. updateDataRowList changes
				// nothing when the message carries no list for that side.
				updateDataRowList(l_feeder, e.data, PQFieldList.Pri_Bid);

				updateDataRowList(l_feeder, e.data, PQFieldList.Pri_Sell);
			}
		}
		
		/// <summary>
		/// Handles receiver.MessageReceived with the same field mapping as the Solace overload, but
		/// brackets the work with BeginEdit and EndEdit on the product's registered tablePQ row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			string l_productId = e.data.product_id;
			DataRow l_row = registeredStock[l_productId] as DataRow;
			Feeder l_feeder = (Feeder)instrumentHashtable[l_productId];
			if (l_feeder != null)
			{
				try
				{
					// The finally below pairs this with EndEdit, so the row leaves edit mode even
					// if the depth update throws.
					l_row.BeginEdit();
					object[] fields = e.data.getAllData();
					for (int i = 0; i < fields.Length; i++)
					{
						if (fields[i] != null)
						{
							if (fields[i] is string)
							{
								string l_fieldName = PQMapping.getAttribute(i).fieldName;
								string l_data_value = (string)fields[i];
								try
								{
									if (string.IsNullOrEmpty(l_data_value))
									{
										continue;
									}
									switch ((PQField)i)
									{
										case PQField.Previous_Close: break;
										case PQField.Decimal_Denominator: break;
										case PQField.STEP: break;
										case PQField.Pri_Nominal:
											l_feeder.Nominal = Convert.ToDouble(l_data_value);
											break;
										case PQField.LAST_DONE_PRICE:
											l_feeder.Last = Convert.ToDouble(l_data_value);
											break;
										case PQField.LAST_DONE_VOLUME:
											l_feeder.LastQty = Convert.ToInt64(l_data_value);
											break;
										case PQField.BUY_PRICE:
											l_feeder.Bid = Convert.ToDouble(l_data_value);
											break;
										case PQField.BUY_VOLUME:
										{
											if (l_data_value.IndexOf("K") > 0)
											{
												l_data_value = l_data_value.Replace("K", "");
												l_feeder.BidQty = (long)(Convert.ToDecimal(l_data_value) * 1000);
											}
											else
											if (l_data_value.IndexOf("M") > 0)
											{
												l_data_value = l_data_value.Replace("M", "");
												l_feeder.BidQty = (long)(Convert.ToDecimal(l_data_value) * 1000000);
											}
											else
											{
												l_feeder.BidQty = Convert.ToInt64(l_data_value);
											}
											break;
										}
										case PQField.SELL_PRICE:
											l_feeder.Ask = Convert.ToDouble(l_data_value);
											break;
										case PQField.SELL_VOLUME:
										{
											if (l_data_value.IndexOf("K") > 0)
											{
												l_data_value = l_data_value.Replace("K", "");
												l_feeder.AskQty = (long)(Convert.ToDecimal(l_data_value) * 1000);
											}
											else
											if (l_data_value.IndexOf("M") > 0)
											{
												l_data_value = l_data_value.Replace("M", "");
												l_feeder.AskQty = (long)(Convert.ToDecimal(l_data_value) * 1000000);
											}
											else
											{
												l_feeder.AskQty = Convert.ToInt64(l_data_value);
											}
											break;
										}
										case PQField.Previous_Close_Price:
											l_feeder.Close = Convert.ToDouble(l_data_value);
											break;
										case PQField.Opening_Price:
											l_feeder.Open = Convert.ToDouble(l_data_value);
											break;
										case PQField.Volume:
											l_feeder.Volume = l_data_value;
											break;
										case PQField.Highest_Price:
											l_feeder.Hi = Convert.ToDouble(l_data_value);
											break;
										case PQField.Lowest_Price:
											l_feeder.Low = Convert.ToDouble(l_data_value);
											break;
										case PQField.Turnover:
											break;
										case PQField.PRODUCT_CONDITION:
											l_feeder.Market.MarketState = l_data_value;
											break;
									}
								}
								catch (Exception e1)
								{
									Console.WriteLine("Error: " + e1.Message);
									Console.WriteLine("Show value error: " + l_productId + " value: " + l_data_value + " i " + i);
								}
							}
						}
					}

					updateDataRowList(l_feeder, e.data, PQFieldList.Pri_Bid);
					updateDataRowList(l_feeder, e.data, PQFieldList.Pri_Sell);
				} finally
				{
					l_row.EndEdit();
				}
			}
		}

		/// <summary>
		/// Copies one field into the DataRow column that PQMapping names for that field. A null
		/// value leaves the column untouched, so absent fields keep their last value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateDataRow(DataRow a_row, PriceQuoteData a_data, PQField a_field)
		{
			string l_data = a_data.getValue(a_field);
			if (l_data != null)
			{
				a_row[PQMapping.getAttribute((int)a_field).fieldName] = l_data;
			}
		}

		/// <summary>
		/// Fills up to five depth levels for one side. The side's PQMapping field name is the key
		/// prefix: with the prefix PD_bid, level i gives the price key PD_bid_i and the volume key
		/// PD_bidvol_i, and the two switches route them to the matching Feeder properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateDataRowList(Feeder a_feeder, PriceQuoteData a_data, PQFieldList a_field)
		{
			IList l_data = a_data.getValueList(a_field);
			if (l_data != null)
			{
				// Levels beyond the list's Count are not touched. When a message carries only
				// three levels, levels 4 and 5 keep whatever they held before.
				for (int i = 0; i < 5; i++)
				{
					string l_fieldName = PQMapping.getAttribute((int)a_field).fieldName;
					if (i < l_data.Count)
					{
						PriceQuoteData l_rec = (PriceQuoteData)l_data[i];
						// Each level record supplies its price from BROKER_QUEUE, its volume from
						// NUMBER_OF_ORDER and an optional remark from
						// SPECIAL_QUOTE_AND_MORE_THAN_2_LOTS_FLAGS.
						string l_bid = l_rec.getValue(PQField.BROKER_QUEUE);
						string l_vol = l_rec.getValue(PQField.NUMBER_OF_ORDER);
						string l_remark = l_rec.getValue(PQField.SPECIAL_QUOTE_AND_MORE_THAN_2_LOTS_FLAGS);
						// A prefix other than PD_bid or PD_ask matches no case in either switch,
						// and the level is skipped without notice.
						string l_id = l_fieldName + "_" + (i + 1);
						string l_idvol = l_fieldName + "vol_" + (i + 1);
						switch (l_id)
						{
							case "PD_ask_1":
								a_feeder.PD_ask_1 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
							case "PD_ask_2":
								a_feeder.PD_ask_2 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
							case "PD_ask_3":
								a_feeder.PD_ask_3 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
							case "PD_ask_4":
								a_feeder.PD_ask_4 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
							case "PD_ask_5":
								a_feeder.PD_ask_5 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
							case "PD_bid_1":
								a_feeder.PD_bid_1 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
							case "PD_bid_2":
								a_feeder.PD_bid_2 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
							case "PD_bid_3":
								a_feeder.PD_bid_3 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
							case "PD_bid_4":
								a_feeder.PD_bid_4 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
							case "PD_bid_5":
								a_feeder.PD_bid_5 = !Library.isEmpty(l_bid) ? Convert.ToDouble(l_bid) : 0;
								break;
						}

						switch (l_idvol)
						{
							case "PD_askvol_1":
								// Any non-empty remark is added to the volume text in parentheses:
								// volume "12" with remark "S" becomes "12 (S)". A null volume with
								// no remark becomes an empty string, which grid_PaintCell paints
								// as blank.
								a_feeder.PD_askvol_1 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
							case "PD_askvol_2":
								a_feeder.PD_askvol_2 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
							case "PD_askvol_3":
								a_feeder.PD_askvol_3 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
							case "PD_askvol_4":
								a_feeder.PD_askvol_4 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
							case "PD_askvol_5":
								a_feeder.PD_askvol_5 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
							case "PD_bidvol_1":
								a_feeder.PD_bidvol_1 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
							case "PD_bidvol_2":
								a_feeder.PD_bidvol_2 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
							case "PD_bidvol_3":
								a_feeder.PD_bidvol_3 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
							case "PD_bidvol_4":
								a_feeder.PD_bidvol_4 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
							case "PD_bidvol_5":
								a_feeder.PD_bidvol_5 = l_vol + (!Library.isEmpty(l_remark) ? " (" + l_remark + ")" : string.Empty);
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs when the grid deletes the selected records. Each selected feeder is removed from
		/// instrumentHashtable, _instruments and viewFeeders; removing it from viewFeeders, the
		/// grid's data source, takes its row out of the grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_BeforeDeletingRecords(object sender, CancelEventArgs e)
		{
			IList<Feeder> deletingFeeders = new ThreadSafeBindingList<Feeder>();

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Selected feeders are copied to a separate list first, because removing rows from
				// the data source changes the grid's selection while it is being enumerated.
				foreach (Row feeder in grid.Selection)
				{
					Feeder feed = (Feeder)feeder.DataObject;
					deletingFeeders.Add(feed);
				}

				foreach (Feeder feed in deletingFeeders)
				{
					// Entries are matched by Isin and the search stops at the first match, so at
					// most one view entry is removed per selected feeder.
					instrumentHashtable.Remove(feed.Instrument.Isin);
					for (int i = 0; i < viewFeeders.Count; i++)
					{
						if (viewFeeders[i].Instrument.Isin.Equals(feed.Instrument.Isin))
						{
							// _instruments shares viewFeeders' indexes, so both RemoveAt calls use
							// the same i.
							_instruments.RemoveAt(i);
							viewFeeders.RemoveAt(i);
							break;
						}
					}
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_MouseDown(object sender, MouseEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initColumnSet()
		{
		}

		/// <summary>
		/// Connects the Solace cache with the host, user, VPN and password from the current feature
		/// settings before the base initialization, then prepares the table, menus and column
		/// layout. addProduct writes the product_id column added here, so products can only be
		/// added after this has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			solace.cacheConnect(OBMENOClientInfo.CurrentFeature.Solace_Host, OBMENOClientInfo.CurrentFeature.Solace_UserName,
			                    OBMENOClientInfo.CurrentFeature.Solace_VPNName, OBMENOClientInfo.CurrentFeature.Solace_Password);

			base.initializeUI();
			contextMenu.initializeUI();

			// create data columns
			tablePQ.Columns.Add("product_id", typeof (string));

			new Market("VELTEVEL", new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 9, 0, 0),
			           new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 16, 0, 0), "");

			// Merges this view's menu items into the grid's default context menu, so
			// right-clicking the grid shows both sets.
			ContextMenu l_menu = grid.createDefaultContextMenu();
			l_menu.MergeMenu(contextMenu);

			initColumnSet();

			// Initialization always ends in the summary column layout, with single-line row
			// heights.
			menuResetSummaryView_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Puts the cursor in the product code box as soon as the view loads, so a code can be
		/// typed and submitted with Enter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteList_Load(object sender, EventArgs e)
		{
			ClientLib.setFocus(this, txtStock);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUIForm()
		{
			base.initializeUIForm();
		}

		/// <summary>
		/// The buy and sell menus share openOrderInput. The side comes from
		/// selectedProduct.bs_flag, set in showContextMenu, and the chosen price comes from the
		/// event state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contextMenuBuy_ActionPerformed(object sender, StateEventArgs e)
		{
			openOrderInput(Library.toDecimal(e.state));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contextMenuSell_ActionPerformed(object sender, StateEventArgs e)
		{
			openOrderInput(Library.toDecimal(e.state));
		}

		/// <summary>
		/// Snapshot of the product and side for which a price menu was last opened, read back when
		/// the user picks a price.
		/// </summary>
		public class SelectedProductInfo
		{
			public string exchange_code;
			public string product_code;
			public string bs_flag;
		}

		/// <summary>
		/// Null until showContextMenu first runs. openOrderInput dereferences it, so an order can
		/// be opened only after a price menu has been shown.
		/// </summary>
		private SelectedProductInfo selectedProduct = null;

		/// <summary>
		/// Passes the last-selected exchange, product and side, with the picked price, to the order
		/// input screen of this view's form group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void openOrderInput(decimal a_price)
		{
			string l_exchange = selectedProduct.exchange_code;
			string l_productCode = selectedProduct.product_code;
			string l_bsFlag = selectedProduct.bs_flag;
			decimal l_price = a_price;
			OBMENOClientInfo.fillDataToOrderInputScreen(this, base.formGroupCode, l_bsFlag, l_exchange, l_productCode, l_price);
		}

		/// <summary>
		/// Opens the buy or sell price menu for a feeder at the given point. Bid, ask, last and
		/// nominal are converted from the feeder to decimal, while ps_code and product_sub_type
		/// come from the product record for the feeder's exchange and code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void showContextMenu(string a_bs, Feeder a_feeder, int a_x, int a_y)
		{
			decimal l_bid = Library.toDecimal(a_feeder.Bid);
			decimal l_ask = Library.toDecimal(a_feeder.Ask);
			decimal l_last = Library.toDecimal(a_feeder.Last);
			string l_exchange = a_feeder.Market.Name;
			string l_productCode = a_feeder.Instrument.Code;
			DataRow l_product = OBMENOClientInfo.getProductByCode(l_exchange, l_productCode);
			string l_psCode = l_product["ps_code"].ToString();
			string l_productSecType = l_product["product_sub_type"].ToString();
			decimal l_nominal = Library.toDecimal(a_feeder.Nominal);

			// The {0} and {1} placeholders are left unformatted here; only the product code and
			// the localized word Price are inserted.
			string l_title = l_productCode + "  " + ClientInfo.msg("Price") + " : {0} ({1})";

			SelectedProductInfo l_selectedProduct = new SelectedProductInfo();
			l_selectedProduct.bs_flag = a_bs;
			l_selectedProduct.exchange_code = l_exchange;
			l_selectedProduct.product_code = l_productCode;
			// Stored before the menu opens, because the ActionPerformed handlers read it when a
			// price is chosen.
			selectedProduct = l_selectedProduct;
			decimal l_price = 0;
			// Buy starts from PriceFeedData.getEffectiveBid and sell from getEffectiveAsk, both
			// given bid, ask and last. Any other flag still replaces selectedProduct but shows no
			// menu.
			if (a_bs == BSFlag.Buy)
			{
				l_price = PriceFeedData.getEffectiveBid(l_bid, l_ask, l_last);
				contextMenuBuy.show(grid, l_price, l_nominal, l_psCode, l_productSecType, l_exchange, l_title, a_x, a_y, true);
			}
			else
			if (a_bs == BSFlag.Sell)
			{
				l_price = PriceFeedData.getEffectiveAsk(l_bid, l_ask, l_last);
				contextMenuSell.show(grid, l_price, l_nominal, l_psCode, l_productSecType, l_exchange, l_title, a_x, a_y, true);
			}
		}

		/// <summary>
		/// Counts the feeders shown in the grid, not the rows in tablePQ.
		/// </summary>
		public int rowCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return viewFeeders.Count;
			}
		}

		/// <summary>
		/// Adds one product id of the form "EXCHANGE:CODE" unless it is already registered. It
		/// builds and registers the tablePQ row, creates a Feeder with a 9:00 to 16:00 market for
		/// today, waits for Solace, then publishes the feeder to the lookup table, the grid and the
		/// receiver.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void addProduct(string a_id)
		{
			// An id such as "ABC:1234" yields exchange ABC and code 1234. An id without a colon
			// throws IndexOutOfRangeException at index 1 before anything is registered.
			string l_exchangeCode = a_id.Split(':')[0];
			string l_productCode = a_id.Split(':')[1];
			string l_name = "", l_ps = "";
			double l_prevClose;
			// A repeated id does nothing: no event, row, feeder or subscription.
			if (!registeredStock.Contains(a_id))
			{
				if (AddingProduct != null)
				{
					AddingProduct(this, EventArgs.Empty);
				}

				DataRow l_row = tablePQ.NewRow();
				l_row["product_id"] = a_id;
				l_row["exchange_code"] = l_exchangeCode;
				l_row["product_code"] = l_productCode;

				DataRow l_prod = OBMENOClientInfo.getProductById(a_id);
				// Only these three columns are copied from the product record; name, ccy and
				// prev_close are read below into the Instrument and Feeder instead.
				Library.copyDataRow(l_prod, l_row, "expiry_date, product_group, contract_month");

				l_name = l_prod["name"].ToString();
				l_prevClose = Library.toDouble(l_prod["prev_close"]);
				l_ps = l_prod["ccy"].ToString();
				// The id is registered before the Solace wait below; if that wait gives up, the id
				// and the table row are released before the error is thrown, so the same id can be
				// added again.
				registeredStock[a_id] = l_row;
				tablePQ.Rows.Add(l_row);
				tablePQ.AcceptChanges();
				// Each feeder gets a fresh Market named by the exchange code, open from 9:00 to
				// 16:00 on today's date.
				Market l_market = new Market(l_exchangeCode, new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 9, 0, 0), new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 16, 0, 0), "");
				Feeder l_feeder = new Feeder(new Instrument(l_exchangeCode, l_productCode, l_name, "AC", 227556372, 5292961213, 1, l_ps), l_market, 0, 0, "", l_prevClose);

				int l_count = 0;
				// Polls on the calling thread, sleeping 500 ms between checks. The count passes 20
				// only after the 21st sleep, about 10.5 seconds in.
				while (!solace.isSolaceReady())
				{
					debugOut("Wait for Solace ready. Sleep 0.5 sec.");
					System.Threading.Thread.Sleep(500);
					l_count++;
					if (l_count > 20)
					{
						debugOut("Subscription error for Solace not ready after 10 seconds");
						registeredStock.Remove(a_id);
						tablePQ.Rows.Remove(l_row);
						throw new Exception("Subscription error for Price feed server not ready after 10 seconds.");
					}
				}
				// The feeder is published only after Solace is ready: first to instrumentHashtable
				// so incoming quotes can find it, then to _instruments and viewFeeders together to
				// keep their indexes aligned, then to the receiver. Hashtable.Add throws if
				// another feeder already has this Isin.
				instrumentHashtable.Add(l_feeder.Instrument.Isin, l_feeder);
				_instruments.Add(l_feeder.Instrument);
				viewFeeders.Add(l_feeder);
				receiver.registerProductCode(l_exchangeCode, l_productCode);
				// Row heights are recomputed so the new row matches the current layout's
				// single-line or double-line height.
				recalcColumnSetRowCount();
			}
		}

		/// <summary>
		/// Virtual so a subclass can supply the exchange; by default it is the combo's displayed
		/// text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual string getExchange()
		{
			return txtExchange.Text;
		}

		/// <summary>
		/// Enter adds the typed code under the current exchange; other keys pass through. Nothing
		/// is added when either the code or the exchange is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtStock_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				try
				{
					if (!Library.isEmpty(txtStock.Text) && !Library.isEmpty(getExchange()))
					{
						string l_exchangeCode = getExchange();
						// The typed text goes through OBMENOInfo.formatProductCode for the
						// exchange before it is joined into the "EXCHANGE:CODE" id that addProduct
						// splits.
						string l_code = OBMENOInfo.formatProductCode(l_exchangeCode, txtStock.Text);
						string id = l_exchangeCode + ":" + l_code;
						addProduct(id);
					}
				}
				catch (Exception l_ex)
				{
					ClientLib.errHandle(this, l_ex);
				}
				finally
				{
					// Runs even after an error, so the text stays selected and focused for the
					// next entry.
					txtStock.SelectAll();
					ClientLib.setFocus(this, txtStock);
				}
			}
		}

		/// <summary>
		/// Errors from the layout change are reported through ClientLib.errHandle instead of being
		/// thrown; initializeUI calls this handler directly to set the first layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuResetSummaryView_Click(object sender, EventArgs e)
		{
			try
			{
				resetToSummaryView();
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		/// <summary>
		/// Sets the header panel and every row to one text line, or to two when any depth column is
		/// visible, plus 2 pixels. The header's row font is used when it is set; otherwise the grid
		/// font is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void recalcColumnSetRowCount()
		{
			int l_height;

			bool l_havePD = false;
			foreach (Column col in grid.Headers[0].VisibleColumns)
			{
				// Depth columns are recognized by a digit from 1 to 5 in their Id (PD_bid_1 to
				// PD_ask_5). No other column Id in the header has a digit, so one visible depth
				// column is enough to switch to double height.
				if (col.Id.Contains("1") || col.Id.Contains("2") || col.Id.Contains("3") || col.Id.Contains("4") || col.Id.Contains("5"))
				{
					l_havePD = true;
					break;
				}
			}

			if (grid.Headers[0].Appearance.RowFont != null)
			{
				l_height = grid.Headers[0].Appearance.RowFont.Height;
			}
			else
			{
				l_height = grid.Font.Height;
			}
			
			// A 15-pixel font gives 15 * 2 + 2 = 32 when depth columns are visible and 15 + 2 = 17
			// when they are not; depth cells paint price and volume on two lines.
			if (l_havePD)
			{
				l_height = l_height * 2;
			}

			l_height = l_height + 2; // add some spacing too

			// Each row is invalidated so the new height shows without waiting for a data change.
			grid.Headers[0].ColumnPanelHeight = l_height;
			foreach (Row l_row in grid.Rows)
			{
				l_row.Height = l_height;
				l_row.Invalidate();
			}
		}

		/// <summary>
		/// Switches to the summary layout: code, name, nominal, best bid and ask with quantities
		/// and the order bar, last trade, change, percent change, volume, high, low, open, close
		/// and market state. The exchange column and all ten depth columns are hidden with
		/// VisibleIndex -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void resetToSummaryView()
		{
			// Indexes follow header1's column order: 26 code, 24 name, 25 exchange, 23 Nominal, 0
			// to 6 BidQty through LastQty, 28 Change, 7 ChangePercent, 8 to 12 Volume through
			// Close, 13 to 22 the depth levels B5 through A5, 27 MarketState.
			grid.Headers[0].Columns[26].VisibleIndex = 0;
			grid.Headers[0].Columns[24].VisibleIndex = 1;
			grid.Headers[0].Columns[25].VisibleIndex = -1;
			grid.Headers[0].Columns[23].VisibleIndex = 2;
			grid.Headers[0].Columns[0].VisibleIndex = 3;
			grid.Headers[0].Columns[1].VisibleIndex = 4;
			grid.Headers[0].Columns[2].VisibleIndex = 5;
			grid.Headers[0].Columns[3].VisibleIndex = 6;
			grid.Headers[0].Columns[4].VisibleIndex = 7;
			grid.Headers[0].Columns[5].VisibleIndex = 8;
			grid.Headers[0].Columns[6].VisibleIndex = 9;
			grid.Headers[0].Columns[28].VisibleIndex = 10;
			grid.Headers[0].Columns[7].VisibleIndex = 11;
			grid.Headers[0].Columns[8].VisibleIndex = 12;
			grid.Headers[0].Columns[9].VisibleIndex = 13;
			grid.Headers[0].Columns[10].VisibleIndex = 14;
			grid.Headers[0].Columns[11].VisibleIndex = 15;
			grid.Headers[0].Columns[12].VisibleIndex = 16;
			grid.Headers[0].Columns[13].VisibleIndex = -1;
			grid.Headers[0].Columns[14].VisibleIndex = -1;
			grid.Headers[0].Columns[15].VisibleIndex = -1;
			grid.Headers[0].Columns[16].VisibleIndex = -1;
			grid.Headers[0].Columns[17].VisibleIndex = -1;
			grid.Headers[0].Columns[18].VisibleIndex = -1;
			grid.Headers[0].Columns[19].VisibleIndex = -1;
			grid.Headers[0].Columns[20].VisibleIndex = -1;
			grid.Headers[0].Columns[21].VisibleIndex = -1;
			grid.Headers[0].Columns[22].VisibleIndex = -1;
			grid.Headers[0].Columns[27].VisibleIndex = 17;
			int l_height;

			// Summary rows are one line high, font height plus 2, without the depth check that
			// recalcColumnSetRowCount makes.
			if (grid.Headers[0].Appearance.RowFont != null)
			{
				l_height = grid.Headers[0].Appearance.RowFont.Height + 2;
			}
			else
			{
				l_height = grid.Font.Height + 2;
			}

			grid.Headers[0].ColumnPanelHeight = l_height;
			foreach (Row l_row in grid.Rows)
			{
				l_row.Height = l_height;
				l_row.Invalidate();
			}
		}

		/// <summary>
		/// Shows code, name, the ten depth levels from B5 to A5, then nominal, change, percent
		/// change, volume and market state; best bid and ask, last trade and the other day figures
		/// are hidden.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void resetToMarketDepthView()
		{
			grid.Headers[0].Columns[26].VisibleIndex = 0;
			grid.Headers[0].Columns[24].VisibleIndex = 1;
			grid.Headers[0].Columns[25].VisibleIndex = -1;
			grid.Headers[0].Columns[0].VisibleIndex = -1;
			grid.Headers[0].Columns[1].VisibleIndex = -1;
			grid.Headers[0].Columns[2].VisibleIndex = -1;
			grid.Headers[0].Columns[3].VisibleIndex = -1;
			grid.Headers[0].Columns[4].VisibleIndex = -1;
			grid.Headers[0].Columns[5].VisibleIndex = -1;
			grid.Headers[0].Columns[6].VisibleIndex = -1;
			grid.Headers[0].Columns[9].VisibleIndex = -1;
			grid.Headers[0].Columns[10].VisibleIndex = -1;
			grid.Headers[0].Columns[11].VisibleIndex = -1;
			grid.Headers[0].Columns[12].VisibleIndex = -1;
			grid.Headers[0].Columns[13].VisibleIndex = 2;
			grid.Headers[0].Columns[14].VisibleIndex = 3;
			grid.Headers[0].Columns[15].VisibleIndex = 4;
			grid.Headers[0].Columns[16].VisibleIndex = 5;
			grid.Headers[0].Columns[17].VisibleIndex = 6;
			grid.Headers[0].Columns[18].VisibleIndex = 7;
			grid.Headers[0].Columns[19].VisibleIndex = 8;
			grid.Headers[0].Columns[20].VisibleIndex = 9;
			grid.Headers[0].Columns[21].VisibleIndex = 10;
			grid.Headers[0].Columns[22].VisibleIndex = 11;
			grid.Headers[0].Columns[23].VisibleIndex = 12;
			grid.Headers[0].Columns[28].VisibleIndex = 13;
			grid.Headers[0].Columns[7].VisibleIndex = 14;
			grid.Headers[0].Columns[8].VisibleIndex = 15;
			grid.Headers[0].Columns[27].VisibleIndex = 16;
			int l_height;

			// Depth cells hold price and volume on two lines, so the height is font height * 2 +
			// 2, for example 32 for a 15-pixel font.
			if (grid.Headers[0].Appearance.RowFont != null)
			{
				l_height = grid.Headers[0].Appearance.RowFont.Height * 2 + 2;
			}
			else
			{
				l_height = grid.Font.Height * 2 + 2;
			}

			grid.Headers[0].ColumnPanelHeight = l_height;
			foreach (Row l_row in grid.Rows)
			{
				l_row.Height = l_height;
				l_row.Invalidate();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuResetMarketDepthView_Click(object sender, EventArgs e)
		{
			try
			{
				resetToMarketDepthView();
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		/// <summary>
		/// Reads the exchange and product from the selected DataRow and opens the shared detail
		/// form for that product; when no row is selected, nothing opens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuShowDetail_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				DataRow l_row = grid.getSelectedRow();
				if (l_row != null)
				{
					string l_exchangeCode = l_row["exchange_code"].ToString();
					string l_productCode = l_row["product_code"].ToString();
					UIFunctionForm l_form;
					// Only VELTEVEL has a detail form; any other exchange raises a FeatureNotEnabled
					// message.
					if (l_exchangeCode == "VELTEVEL")
					{
						l_form = UIMainForm.activeMainForm.getFunctionForm("OBMENO.PriceQuoteDetailVELTEVEL");
					}
					else
					{
						throw new lib.exception.AppException("Error.FeatureNotEnabled");
					}

					UIMainForm.activeMainForm.showForm(l_form);
					((ViewPriceQuoteDetail)l_form.view).setProduct(l_exchangeCode, l_productCode);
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

		/// <summary>
		/// Restores a view from the XML that getMiscSettings produces. Only the first setting row
		/// is used, for column settings, header visibility, font and the comma-separated product
		/// list; an empty string changes nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setMiscSettings(string a_setting)
		{
			if (!Library.isEmpty(a_setting))
			{
				// Clearing first keeps rows from an earlier read out of this one, since only row 0
				// is read.
				dataSetSetting.Clear();
				dataSetSetting.ReadXml(new StringReader(a_setting));

				if (tableSetting.Rows.Count > 0)
				{
					DataRow l_row = tableSetting.Rows[0];
					grid.populateColumnSettings(l_row["grid"].ToString());
					// Only "Y" hides the header; any other value, including an empty one, shows
					// it. setHeaderVisible acts only while the control is visible.
					bool l_visible = (l_row["hide_header"].ToString() != "Y");
					setHeaderVisible(l_visible);
					grid.setFontSetting(l_row["font"].ToString());
					string l_csv = l_row["product"].ToString();

					if (!Library.isEmpty(l_csv))
					{
                        DateTime l_now = UIMainForm.activeMainForm.serverClock.getServerTime();

						// Blank entries, such as the one between two consecutive commas, are
						// skipped.
						foreach (string l_productId in l_csv.Split(','))
						{
							if (!Library.isEmpty(l_productId))
							{
								try
								{
									DataRow rec = OBMENOClientInfo.getProductById(l_productId);
									string l_exchangeCode = rec["exchange_code"].ToString();
									// A product with no expiry date is always added. Otherwise its
									// expiry must not fall before the date of the server time
									// shifted by the exchange's minute offset. When the shift
									// crosses midnight, the cutoff moves to the next day, so
									// products expiring on the server's own day are skipped.
									if (rec.IsNull("expiry_date") || Library.toDateTime(rec["expiry_date"]) >= l_now.AddMinutes(OBMENOClientInfo.getExchangeOffsetMin(l_exchangeCode)).Date)
									{
										addProduct(l_productId);
									}
									else
									{
										debugOut("don't register product into price quote window as it is expired : " + l_productId);
									}
								}
								catch (Exception l_ex)
								{
									// A failing product is reported and the loop continues with
									// the rest. In searchProduct, by contrast, the first failure
									// ends the batch.
									Library.errHandle(this, l_ex);
								}
							}
						}
						// Recomputes heights once more after the whole list, including when every
						// entry was skipped or failed.
						recalcColumnSetRowCount();
					}
				}
			}
		}

		/// <summary>
		/// Returns every tablePQ row with its copied product fields; the live prices are held in
		/// the feeders.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataRow[] getRegisteredProducts()
		{
			return tablePQ.Select();
		}

		/// <summary>
		/// Serializes the current products, column settings, header state and font into one
		/// "setting" row of XML, which setMiscSettings reads back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getMiscSettings()
		{
			StringBuilder l_sb = new StringBuilder();
			foreach (Feeder l_feeder in viewFeeders)
			{
				if (l_sb.Length > 0)
				{
					l_sb.Append(",");
				}
				// Products are saved by Instrument.Solace_Code, joined with commas.
				// setMiscSettings splits this list and passes each entry to getProductById and
				// addProduct.
				l_sb.Append(l_feeder.Instrument.Solace_Code);
			}

			string l_gridSetting = grid.getColumnSettings();
			// Clearing first leaves exactly one row, so repeated saves never add up rows.
			dataSetSetting.Clear();
			DataRow l_row = tableSetting.NewRow();
			tableSetting.Rows.Add(l_row);
			l_row["product"] = l_sb;
			l_row["grid"] = l_gridSetting;
            // Stored inverted: "Y" means the header is hidden, matching the check in
            // setMiscSettings.
            l_row["hide_header"] = (panelHeader.Visible ? "N" : "Y");
			l_row["font"] = grid.getFontSetting();
			dataSetSetting.AcceptChanges();
			return dataSetSetting.GetXml();
		}

		/// <summary>
		/// Keeps the product box's exchange in step with the combo, so the lookup popup searches
		/// the chosen exchange.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtExchange_ValueChanged(object sender, EventArgs e)
		{
			txtStock.exchangeCode = getExchange();
		}

		/// <summary>
		/// Reads the chg cell, then clears the format styles on chg and nominal so those cells fall
		/// back to the default style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_FormattingRow(object sender, RowLoadEventArgs e)
		{
			try
			{
				decimal l_chg = Library.toDecimal(e.Row.Cells["chg"].Value);
				GridEXFormatStyle l_nullStyle = null;
				e.Row.Cells["chg"].FormatStyle = l_nullStyle;

				e.Row.Cells["nominal"].FormatStyle = l_nullStyle;
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		/// <summary>
		/// Opens a new day chart view for the first selected feeder on each click; the view's
		/// header is hidden before the product is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuShowChart_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				Feeder l_feeder = (Feeder)grid.Selection[0].DataObject;
				if (l_feeder != null)
				{
					string l_exchangeCode = l_feeder.Instrument.Exchange;
					string l_productCode = l_feeder.Instrument.Code;
					UIFunctionForm l_form;
					ViewPriceQuoteDayChart l_view = new ViewPriceQuoteDayChart();
					l_form = UIFunctionForm.createForm(l_view);
					UIMainForm.activeMainForm.showForm(l_form);
					l_view.setHeaderVisible(false);
					l_view.setProduct(l_exchangeCode, l_productCode);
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

		/// <summary>
		/// Same pattern as the chart: a new trades view per click, header hidden, product taken
		/// from the first selected feeder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuShowTrade_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				Feeder l_feeder = (Feeder)grid.Selection[0].DataObject;
				if (l_feeder != null)
				{
					string l_exchangeCode = l_feeder.Instrument.Exchange;
					string l_productCode = l_feeder.Instrument.Code;
					ViewPriceQuoteTrades l_view = new ViewPriceQuoteTrades();
					UIFunctionForm l_form = UIFunctionForm.createForm(l_view);
					UIMainForm.activeMainForm.showForm(l_form);
					l_view.setHeaderVisible(false);
					l_view.setProduct(l_exchangeCode, l_productCode);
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

		/// <summary>
		/// Unlike chart and trades, this reuses the function form registered as
		/// OBMENO.PriceQuoteDetailMD, so repeated clicks point the same market depth view at a new
		/// product.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuShowPriceDepth_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				Feeder l_feeder = (Feeder)grid.Selection[0].DataObject;
				if (l_feeder != null)
				{
					string l_exchangeCode = l_feeder.Instrument.Exchange;
					string l_productCode = l_feeder.Instrument.Code;
					UIFunctionForm l_form;
					l_form = UIMainForm.activeMainForm.getFunctionForm("OBMENO.PriceQuoteDetailMD");
					UIMainForm.activeMainForm.showForm(l_form);
					ViewPriceQuoteDetailMarketDepth l_view = (ViewPriceQuoteDetailMarketDepth)l_form.view;
					l_view.setHeaderVisible(false);
					l_view.setProduct(l_exchangeCode, l_productCode);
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

		/// <summary>
		/// Shows or hides the header panel and moves the grid by the panel's height to fill or free
		/// that space; the menu check mark always shows the opposite of the panel's visibility.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setHeaderVisible(bool a_visible)
		{
			// Nothing happens while the control is not Visible or when the panel is already in the
			// requested state, so calling twice never moves the grid twice.
			if (Visible && panelHeader.Visible != a_visible)
			{
				menuHideHeader.Checked = !a_visible;
				panelHeader.Visible = a_visible;
				if (a_visible)
				{
					// With a 26-pixel panel and the grid at y = 4, showing the panel moves the
					// grid to y = 30 and makes it 26 pixels shorter; hiding does the reverse.
					int lc_move = panelHeader.Height;
					Point l_loc = grid.Location;
					grid.Location = new Point(l_loc.X, l_loc.Y + lc_move);
					grid.Size = new Size(grid.Width, grid.Height - lc_move);
				}
				else
				{
					int lc_move = panelHeader.Height;
					Point l_loc = grid.Location;
					grid.Location = new Point(l_loc.X, grid.Location.Y - lc_move);
					grid.Size = new Size(grid.Width, grid.Height + lc_move);
				}
			}
		}

		/// <summary>
		/// Toggles the header; getMiscSettings saves the resulting state as hide_header.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuHideHeader_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				setHeaderVisible(!panelHeader.Visible);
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

		/// <summary>
		/// Opens the product lookup, then returns focus to the code box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnSearch_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				searchProduct();
				ClientLib.setFocus(this, txtStock);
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

		/// <summary>
		/// Menu version of btnSearch_Click, without the refocus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuAddProduct_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				searchProduct();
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

		/// <summary>
		/// Shows a multi-select product lookup filtered by txtStock.exchangeCode and adds each
		/// chosen row by its product_id; a null result adds nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void searchProduct()
		{
			ViewLookupProduct l_popup = new ViewLookupProduct();
			IList l_rowList = l_popup.showLookupMultiSelect(this, txtStock.exchangeCode);
			if (l_rowList != null)
			{
				// An exception from addProduct leaves this loop: products after the failing one
				// are not added, and those before it stay added.
				foreach (DataRow l_row in l_rowList)
				{
					addProduct(l_row["product_id"].ToString());
				}
			}
		}

		/// <summary>
		/// Removes the selected products with the same steps as grid_BeforeDeletingRecords, after
		/// an optional confirmation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuRemoveProduct_Click(object sender, EventArgs e)
		{
			IList<Feeder> deletingFeeders = new ThreadSafeBindingList<Feeder>();

			try
			{
				// The confirmation is asked only when the grid defines a delete warning message;
				// any answer other than Yes returns before anything is removed.
				if (!Library.isEmpty(grid.gridAttribute.deleteRowWarningMessage) &&
				    ClientLib.showConfirm(this, ClientLib.getLocalizedString(grid.gridAttribute.deleteRowWarningMessage), MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return;
				}

				Cursor.Current = Cursors.WaitCursor;

				// The selection is copied first so the removals cannot change the collection being
				// enumerated.
				foreach (Row feeder in grid.Selection)
				{
					Feeder feed = (Feeder)feeder.DataObject;
					deletingFeeders.Add(feed);
				}

				foreach (Feeder feed in deletingFeeders)
				{
					instrumentHashtable.Remove(feed.Instrument.Isin);
					for (int i = 0; i < viewFeeders.Count; i++)
					{
						if (viewFeeders[i].Instrument.Isin.Equals(feed.Instrument.Isin))
						{
							_instruments.RemoveAt(i);
							viewFeeders.RemoveAt(i);
							break;
						}
					}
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

		/// <summary>
		/// Sends a quote request for the first selected product through the OAPIController server
		/// service and confirms it with a message; focus returns to the code box afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuQuoteRequest_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				Feeder l_feeder = (Feeder)grid.Selection[0].DataObject;
				if (l_feeder != null)
				{
					string l_exchangeCode = l_feeder.Instrument.Exchange;
					// Quote requests are sent only for exchange HKF; for other exchanges the
					// NoQuoteRequest message is shown instead.
					if (l_exchangeCode == "HKF")
					{
						string l_productCode = l_feeder.Instrument.Code;
						var l_server = (IOAPIController) ObjectRepository.getServerService(OBMENOServiceNames.OAPIController);
						l_server.sendQuoteRequest(l_productCode);
						ClientLib.showMessage(this, ClientInfo.msg("Msg.ActionCompleted", "=ViewPriceQuoteSummary.QuoteRequest"));
					}
					else
					{
						ClientLib.showMessage(this, ClientInfo.msg("ViewPriceQuoteSummary.NoQuoteRequest"));
					}
				}
				else
				{
					throw new lib.exception.AppException("Error.NoRowSelected");
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				ClientLib.setFocus(this, txtStock);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_MouseUp(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Re-raises grid row clicks through this view's public RowClick event, with the view as
		/// sender; handler errors are reported, not thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_RowClick(object sender, MouseEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				if (RowClick != null)
				{
					RowClick(this, e);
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

		#region Auto sort
		/// <summary>
		/// Manual row moves are refused while any column is sorted; the button handlers do not
		/// catch this exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkGridAutoSort()
		{
			if (grid.Headers[0].SortedColumns.Count > 0)
			{
				throw new Exception("Please Disable Auto Sort In Order To Move Row Manually");
			}
		}

		/// <summary>
		/// Swaps two tablePQ rows by content through a temporary row, so the DataRow objects stay
		/// in place while their values trade places.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void swapDataRow(int l_idx1, int l_idx2)
		{
			DataTable l_dt = tablePQ;
			DataRow l_newRow = l_dt.NewRow();
			Library.copyDataRow(l_dt.Rows[l_idx1], l_newRow);
			Library.copyDataRow(l_dt.Rows[l_idx2], l_dt.Rows[l_idx1]);
			Library.copyDataRow(l_newRow, l_dt.Rows[l_idx2]);
			l_dt.AcceptChanges();
			// The contents moved but the row objects did not, so each product id is pointed at the
			// row that now holds its data.
			registeredStock[l_dt.Rows[l_idx1]["product_id"].ToString()] = l_dt.Rows[l_idx1];
			registeredStock[l_dt.Rows[l_idx2]["product_id"].ToString()] = l_dt.Rows[l_idx2];
		}

		public event MouseEventHandler RowClick;

		/// <summary>
		/// Moves the focused row one position down among its siblings, then clears the selection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDown_Click(object sender, EventArgs e)
		{
			checkGridAutoSort();
			// The last row cannot move down, and nothing moves when no row has focus; the
			// selection is cleared either way.
			if (grid.FocusedRow != null && grid.FocusedRow.ChildIndex < grid.Rows.Count - 1)
			{
				grid.FocusedRow.ChildIndex = grid.FocusedRow.ChildIndex + 1;
			}
			grid.Selection.Clear();
		}

		/// <summary>
		/// Mirror of btnDown_Click: the first row cannot move up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnUp_Click(object sender, EventArgs e)
		{
			checkGridAutoSort();
			if (grid.FocusedRow != null && grid.FocusedRow.ChildIndex > 0)
			{
				grid.FocusedRow.ChildIndex = grid.FocusedRow.ChildIndex - 1;
			}
			grid.Selection.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_DrawGridArea(object sender, DrawGridAreaEventArgs e)
		{
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_ColumnMoved(object sender, ColumnActionEventArgs e)
		{
			debugOut("column moved");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_DragDrop(object sender, DragEventArgs e)
		{
			debugOut("drag/drop");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_DraggingColumnSet(object sender, ColumnSetActionCancelEventArgs e)
		{
			debugOut("dragging column set");
		}

		/// <summary>
		/// A font change alters the line height, so row and header heights are recomputed for the
		/// current layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_FontChanged(object sender, EventArgs e)
		{
			try
			{
				recalcColumnSetRowCount();
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		/// <summary>
		/// Picking a product in the lookup sets both the product box's exchange and the combo to
		/// that product's exchange_code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtStock_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
		{
			txtStock.exchangeCode = e.selectedRow["exchange_code"].ToString();
			txtExchange.Value = txtStock.exchangeCode;
		}

		/// <summary>
		/// Commits pending deletions in tablePQ so the deleted rows leave the table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_RecordsDeleted(object sender, EventArgs e)
		{
			tablePQ.AcceptChanges();
		}

		/// <summary>
		/// For a row backed by a DataRowView, formats the price columns by the row's
		/// decimal_denominator and fills product_group_name from the exchange and group; any error
		/// is reported for that row only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_LoadingRow(object sender, RowLoadEventArgs e)
		{
			DataRowView l_row = e.Row.DataRow as DataRowView;
			if (l_row != null)
			{
				try
				{
					int l_decimal = Library.toInt(l_row["decimal_denominator"]);
					// A denominator of 0 leaves the price cells with their default text.
					if (l_decimal != 0)
					{
						formatPrice(e, "nominal", l_decimal);
						formatPrice(e, "bid", l_decimal);
						formatPrice(e, "PD_bid_1", l_decimal);
						formatPrice(e, "PD_bid_2", l_decimal);
						formatPrice(e, "PD_bid_3", l_decimal);
						formatPrice(e, "PD_bid_4", l_decimal);
						formatPrice(e, "PD_bid_5", l_decimal);
						formatPrice(e, "ask", l_decimal);
						formatPrice(e, "PD_ask_1", l_decimal);
						formatPrice(e, "PD_ask_2", l_decimal);
						formatPrice(e, "PD_ask_3", l_decimal);
						formatPrice(e, "PD_ask_4", l_decimal);
						formatPrice(e, "PD_ask_5", l_decimal);
						formatPrice(e, "day_high", l_decimal);
						formatPrice(e, "day_low", l_decimal);
						formatPrice(e, "day_open", l_decimal);
						formatPrice(e, "prev_close", l_decimal);
						formatPrice(e, "last", l_decimal);
					}
					string l_exchange = l_row["exchange_code"].ToString();
					string l_productGroup = l_row["product_group"].ToString();
					// product_group_name is not a tablePQ column; its cell is filled from
					// OBMENOClientInfo.getProductGroupName each time a row loads.
					e.Row.Cells["product_group_name"].Value = OBMENOClientInfo.getProductGroupName(l_exchange, l_productGroup);
				}
				catch (Exception l_ex)
				{
					Library.errHandle(this, l_ex);
				}
			}
		}

		/// <summary>
		/// Replaces a cell's displayed text with the fractional form; empty cells are left alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void formatPrice(RowLoadEventArgs e, string a_col, int a_decimal_denom)
		{
			if (!Library.isEmpty(e.Row.Cells[a_col].Value))
			{
				decimal l_value = Library.toDecimal(e.Row.Cells[a_col].Value);
				e.Row.Cells[a_col].Text = formatPrice(l_value, a_decimal_denom);
			}
		}

		/// <summary>
		/// With a non-zero denominator the result is the integer part, the fraction digits and the
		/// denominator. For 12.25 over 32: n = 12, two digits (the length of "32"), m = 25, giving
		/// "12.25/32"; 12.0 gives just "12".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatPrice(decimal a_num, int a_decimal_denom)
		{
			// A zero denominator prints a plain decimal. Magnitudes under 0.0001 use
			// decimal.ToString as is; larger ones drop trailing zeros, so 12.5000 becomes "12.5".
			if (a_decimal_denom == 0)
			{
				if (Math.Abs(a_num) < (decimal)0.0001)
				{
					return a_num.ToString();
				}
				return a_num.ToString("0.##########");
			}

			int n = (int)a_num;
			int l_numLen = a_decimal_denom.ToString().Length;
			// Digits beyond l_numLen are cut, not rounded: 12.256 over 32 gives m = 25.
			int m = (int)((a_num - n) * (decimal)Math.Pow(10, l_numLen));
			if (m == 0)
			{
				return n.ToString();
			}

			return n.ToString() + "." + m.ToString().PadLeft(l_numLen, '0') + "/" + a_decimal_denom;
		}

		/// <summary>
		/// Highlights a cell whenever its feeder property changes, with color and duration chosen
		/// by column. Last trade is green or red by direction, change by sign, depth prices light
		/// green, depth volumes pink, and best bid and ask with day figures orange; other columns
		/// use the grid's default highlight.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_RowUpdated(object sender, GridRowUpdateEventArgs e)
		{
			Feeder l_feeder = (Feeder)e.Row.DataObject;
			if (e.DataField != null && l_feeder != null)
			{
				Color l_color = grid.Highlighting.Color;
				TimeSpan l_span = grid.Highlighting.Interval;
				grid.Highlighting.Fading = true;

				switch (e.DataField.Id)
				{
					case "History":
						l_color = Color.Transparent;
						break;
					case "Last":
					case "LastQty":
						// An unchanged last price makes PrevLast < Last false, so it flashes red
						// just like a fall.
						l_color = (l_feeder.PrevLast < l_feeder.Last) ? Color.FromArgb(128, Color.Green) : Color.FromArgb(128, Color.Red);
						break;
					case "Change":
						// The Change value is cast straight to double; zero counts as not positive
						// and flashes dark red.
						l_color = ((double) e.Row[e.DataField.Id].Value > 0) ? Color.FromArgb(128, Color.DarkGreen) : Color.FromArgb(128, Color.DarkRed);
						break;
					case "State":
						l_color = Object.Equals(FeederState.OK, e.Row[e.DataField.Id].Value) ? Color.FromArgb(128, Color.DarkGreen) :
						          Object.Equals(FeederState.Down, e.Row[e.DataField.Id].Value) ? Color.FromArgb(128, Color.DarkRed) : Color.FromArgb(128, Color.DarkOrange);
						break;
					case "PD_ask_1":
					case "PD_ask_2":
					case "PD_ask_3":
					case "PD_ask_4":
					case "PD_ask_5":
					case "PD_bid_1":
					case "PD_bid_2":
					case "PD_bid_3":
					case "PD_bid_4":
					case "PD_bid_5":
						l_color = Color.FromArgb(128, Color.GreenYellow);
						// Depth and best-price highlights last 500 ms instead of the grid's
						// default interval.
						l_span = TimeSpan.FromMilliseconds(500);
						break;
					case "PD_askvol_1":
					case "PD_askvol_2":
					case "PD_askvol_3":
					case "PD_askvol_4":
					case "PD_askvol_5":
					case "PD_bidvol_1":
					case "PD_bidvol_2":
					case "PD_bidvol_3":
					case "PD_bidvol_4":
					case "PD_bidvol_5":
						l_color = Color.FromArgb(128, Color.HotPink);
						l_span = TimeSpan.FromMilliseconds(500);
						break;
					case "Bid":
					case "BidQty":
					case "Ask":
					case "AskQty":
					case "Volume":
					case "Hi":
					case "Low":
						l_color = Color.FromArgb(128, Color.Orange);
						l_span = TimeSpan.FromMilliseconds(500);
						// The Orders cell draws its bar from BidQty and AskQty, so it is
						// invalidated on any of these updates.
						e.Row["Orders"].Invalidate();
						break;
				}
				e.Row[e.DataField.Id].Highlight(l_span, l_color);
			}
		}

		/// <summary>
		/// Custom-paints cells by column Id: tinted backgrounds for bid, ask, last and day figures,
		/// colors by sign for change, two-line price-and-volume text for depth levels, and a
		/// proportion bar for Orders.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_PaintCell(object sender, PaintCellEventArgs e)
		{
			Feeder l_feeder = e.Cell.Row != null ? (Feeder)e.Cell.Row.DataObject : null;
			if (e.Cell.Column != null && l_feeder != null)
			{
				switch (e.Cell.Column.Id)
				{
					case "Bid":
					case "BidQty":
						// The bid side is tinted dark red and the ask side dark green at alpha 20,
						// matching the depth colors below.
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;
					case "Ask":
					case "AskQty":
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					case "Last":
					case "Nominal":
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkBlue));
						break;
					case "Change":
						double l_chg = (double) e.Cell.Value;
						// Zero change gets a transparent blend, so only moves are colored.
						PaintHelper.AlphaBlend(e.Appearance, l_chg > 0 ? Color.FromArgb(128, Color.DarkGreen) : l_chg < 0 ? Color.FromArgb(128, Color.DarkRed) : Color.Transparent);
						break;
					case "ChangePercent":
						// An unchanged percentage renders empty, and the cast to double is reached
						// only for other text.
						if (e.Text == zeroPrecentString)
						{
							e.Text = string.Empty;
							break;
						}
						double l_chgPer = (double) e.Cell.Value;
						PaintHelper.AlphaBlend(e.Appearance, l_chgPer > 0 ? Color.FromArgb(128, Color.DarkGreen) : l_chgPer < 0 ? Color.FromArgb(128, Color.DarkRed) : Color.Transparent);
						break;
					case "LastQty":
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkBlue));
						break;
					case "Hi":
					case "Low":
					case "Volume":
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(30, Color.Orange));
						break;
					case "State":
						e.Text = string.Empty;
						e.Image = Object.Equals(FeederState.OK, e.Cell.Value) ? Resources.bullet_ball_glass_green :
							Object.Equals(FeederState.Down, e.Cell.Value) ? Resources.bullet_ball_glass_red : Resources.bullet_ball_glass_yellow;
						break;
					case "PD_ask_5":
						// A depth cell shows price and volume on two lines: 10.5 with volume "3
						// (S)" becomes "10.5", a newline, then "3 (S)". A level's price and volume
						// columns paint the same text, and a level whose volume is "0" or empty is
						// blank.
						if (l_feeder.PD_askvol_5 == zeroString || l_feeder.PD_askvol_5 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_5 + Environment.NewLine + l_feeder.PD_askvol_5;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						// Ask levels use the dark green tint of the best ask.
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					case "PD_askvol_5":
						if (l_feeder.PD_askvol_5 == zeroString || l_feeder.PD_askvol_5 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_5 + Environment.NewLine + l_feeder.PD_askvol_5;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					case "PD_ask_4":
						if (l_feeder.PD_askvol_4 == zeroString || l_feeder.PD_askvol_4 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_4 + Environment.NewLine + l_feeder.PD_askvol_4;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					case "PD_askvol_4":
						if (l_feeder.PD_askvol_4 == zeroString || l_feeder.PD_askvol_4 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_4 + Environment.NewLine + l_feeder.PD_askvol_4;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					case "PD_ask_3":
						if (l_feeder.PD_askvol_3 == zeroString || l_feeder.PD_askvol_3 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_3 + Environment.NewLine + l_feeder.PD_askvol_3;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					case "PD_askvol_3":
						if (l_feeder.PD_askvol_3 == zeroString || l_feeder.PD_askvol_3 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_3 + Environment.NewLine + l_feeder.PD_askvol_3;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					case "PD_ask_2":
						if (l_feeder.PD_askvol_2 == zeroString || l_feeder.PD_askvol_2 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_2 + Environment.NewLine + l_feeder.PD_askvol_2;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					case "PD_askvol_2":
						if (l_feeder.PD_askvol_2 == zeroString || l_feeder.PD_askvol_2 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_2 + Environment.NewLine + l_feeder.PD_askvol_2;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					
					case "PD_ask_1":
						if (l_feeder.PD_askvol_1 == zeroString || l_feeder.PD_askvol_1 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_1 + Environment.NewLine + l_feeder.PD_askvol_1;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;
					case "PD_askvol_1":
						if (l_feeder.PD_askvol_1 == zeroString || l_feeder.PD_askvol_1 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_ask_1 + Environment.NewLine + l_feeder.PD_askvol_1;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
						break;

					case "PD_bid_1":
						if (l_feeder.PD_bidvol_1 == zeroString || l_feeder.PD_bidvol_1 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_1 + Environment.NewLine + l_feeder.PD_bidvol_1;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						// Bid levels use the dark red tint of the best bid.
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;
					case "PD_bidvol_1":
						if (l_feeder.PD_bidvol_1 == zeroString || l_feeder.PD_bidvol_1 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_1 + Environment.NewLine + l_feeder.PD_bidvol_1;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;

					case "PD_bid_2":
						if (l_feeder.PD_bidvol_2 == zeroString || l_feeder.PD_bidvol_2 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_2 + Environment.NewLine + l_feeder.PD_bidvol_2;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;
					case "PD_bidvol_2":
						if (l_feeder.PD_bidvol_2 == zeroString || l_feeder.PD_bidvol_2 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_2 + Environment.NewLine + l_feeder.PD_bidvol_2;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;

					case "PD_bid_3":
						if (l_feeder.PD_bidvol_3 == zeroString || l_feeder.PD_bidvol_3 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_3 + Environment.NewLine + l_feeder.PD_bidvol_3;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;
					case "PD_bidvol_3":
						if (l_feeder.PD_bidvol_3 == zeroString || l_feeder.PD_bidvol_3 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_3 + Environment.NewLine + l_feeder.PD_bidvol_3;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;

					case "PD_bid_4":
						if (l_feeder.PD_bidvol_4 == zeroString || l_feeder.PD_bidvol_4 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_4 + Environment.NewLine + l_feeder.PD_bidvol_4;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;
					case "PD_bidvol_4":
						if (l_feeder.PD_bidvol_4 == zeroString || l_feeder.PD_bidvol_4 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_4 + Environment.NewLine + l_feeder.PD_bidvol_4;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;

					case "PD_bid_5":
						if (l_feeder.PD_bidvol_5 == zeroString || l_feeder.PD_bidvol_5 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_5 + Environment.NewLine + l_feeder.PD_bidvol_5;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;
					case "PD_bidvol_5":
						if (l_feeder.PD_bidvol_5 == zeroString || l_feeder.PD_bidvol_5 == string.Empty)
						{
							e.Text = string.Empty;
							break;
						}

						e.Text = l_feeder.PD_bid_5 + Environment.NewLine + l_feeder.PD_bidvol_5;
						if (e.Text.Trim() == zeroString)
						{
							e.Text = string.Empty;
						}
						PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
						break;
					case "History":
						e.PaintBackground();
						// Clears only the Text flag. When the flag is set, Parts ^ Text removes it
						// and the AND keeps the rest; when it is unset, the AND cancels the bit
						// the XOR added. The background is painted and the text suppressed.
						e.Parts &= e.Parts ^ PaintPart.Text;
						break;
					case "Orders":
						e.PaintBackground();
						e.Parts &= e.Parts ^ PaintPart.Text;
						// The bar is drawn inside the cell's virtual bounds from the feeder's
						// current bid and ask quantities.
						DrawOrders(l_feeder.BidQty, l_feeder.AskQty, e.Cell.VirtualBounds, e.Graphics);
						break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
		{
		}

		/// <summary>
		/// Draws a line of up to 40 steps from the right edge leftwards, item 0 at the right,
		/// scaled between the list's minimum and maximum to the cell height. Null or empty lists
		/// and zero-height bounds draw nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics)
		{
			if (list != null && list.Count > 0 && bounds.Height > 0)
			{
				double minValue = 0, maxValue = 0;
				foreach (double val in list)
				{
					double data = val;
					// minValue starts at 0 and takes each value until it becomes positive, then
					// tracks the minimum. maxValue starts at 0, so the top of the scale is never
					// below 0; for 10, 12, 8 the range is 8 to 12.
					minValue = (minValue > 0) ? Math.Min(minValue, data) : data;
					maxValue = Math.Max(maxValue, data);
				}
				double step = (maxValue - minValue) / bounds.Height;
				List<Point> points = new List<Point>();

				for (int i = 0; i < list.Count; i++)
				{
					var item = list[i];
					// Larger values are drawn further down from the top. With a 20-pixel cell and
					// range 8 to 12, step = 0.2, so 12 maps to y = 19 and 8 to y = 0 after the -1
					// and the clamp. A flat series (step 0) is drawn at mid-height.
					int y = (step > 0) ? (int)((item - minValue) / step) - 1 : bounds.Height / 2;
					y = Math.Max(0, y);
					y = bounds.Y + y;
					// Each item steps width/40 pixels to the left: in an 80-pixel cell, item 0 is
					// at right - 2 and item 39 at the left edge.
					int x = bounds.Right - (i + 1) * bounds.Width / 40;

					if (points.Count == 0)
					{
						// The first point is also anchored at the right edge, so even a single
						// value yields the two points DrawLines needs.
						points.Add(new Point(bounds.Right, y));
					}
					points.Add(new Point(x, y));
				}

				using (Pen l_pen = new Pen(Color.Blue))
				{
					graphics.DrawLines(l_pen, points.ToArray());
				}
			}
		}

		/// <summary>
		/// Draws a horizontal bar 3 pixels below the cell top, green for the ask share on the left
		/// and red for the rest, with a triangle marking the split. Nothing is drawn unless at
		/// least one of the two quantities is positive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawOrders(long bid, long ask, Rectangle bounds, Graphics graphics)
		{
			using (Pen l_red = new Pen(Color.Red, 1f), l_green = new Pen(Color.Green, 1f))
			{
				if (bid > 0 || ask > 0)
				{
					// With width 50, bid 300 and ask 100, offset = 50 * 100 / 400 = 12: green runs
					// from the left edge to left + 11, and red from left + 12 to the right edge.
					int offset = (int) (bounds.Width * (double) ask / (bid + ask));
					graphics.DrawLine(l_green, new Point(bounds.X, bounds.Y + 3), new Point(bounds.Left + offset - 1, bounds.Y + 3));
					graphics.DrawLine(l_red, new Point(bounds.Left + offset, bounds.Y + 3), new Point(bounds.Right - 1, bounds.Y + 3));

					// The marker is clamped to the range 3 to width - 3, keeping it from sitting
					// at either edge of the cell.
					offset = Math.Max(offset, 3);
					offset = Math.Min(offset, bounds.Width - 3);
					Point[] position = new[] {new Point(bounds.Left + offset, bounds.Y + 3), new Point(bounds.Left + offset - 4, bounds.Y + 10), new Point(bounds.Left + offset + 4, bounds.Y + 10)};
					// The triangle is red when the split lies in the left half, so an offset of 12
					// out of 50 gives red; at half or beyond it is green.
					graphics.FillPolygon((offset < bounds.Width / 2) ? Brushes.Red : Brushes.Green, position);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_GroupingChanged(object sender, GridHeaderEventArgs e)
		{
		}

		/// <summary>
		/// When a row leaves the grid, the feeder's Isin is removed from registeredStock and
		/// unsubscribed from Solace; errors are reported, not thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_RowRemoved(object sender, GridRowEventArgs e)
		{
			try
			{
				Feeder l_feeder = (Feeder)e.Row.DataObject;
				registeredStock.Remove(l_feeder.Instrument.Isin);
				solace.unsubscribePriceQuote(l_feeder.Instrument.Isin);
			}
			catch (Exception l_ex)
			{
				ClientLib.errHandle(this, l_ex);
			}
		}
	}
}

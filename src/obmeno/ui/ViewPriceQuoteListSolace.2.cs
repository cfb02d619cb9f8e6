/*
 * Shows a user-chosen list of instruments with live quotes from a Solace price distributor in a
 * Dapfor grid, and offers menus that open order entry, depth, trade and chart views for a selected
 * row. Instruments enter through addProduct, which is reached from the code text box, the product
 * lookup or saved settings; it builds a row in tablePQ, a Feeder bound to the grid through
 * viewFeeders, an entry in instrumentHashtable, and a Solace subscription. Each quote event looks
 * up its Feeder in instrumentHashtable and writes the parsed fields onto it, and the grid's
 * RowUpdated and PaintCell handlers then flash and draw the changed cells. Removing rows clears
 * them from the hashtable and the lists, and the grid's RowRemoved handler unsubscribes them.
 * getMiscSettings and setMiscSettings save and restore the product list, column layout, header
 * visibility and font as XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using Janus.Windows.GridEX;

using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using Dapfor.Net.Theming;

using lib.events;
using lib.exception;
using lib.info;
using lib.service;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.util;

using obmeno.info;
using obmeno.pricefeed;
using obmeno.pricefeed.solace;
using obmeno.order;
using obmeno.common;
using obmeno.common.DapforBusinessData;
using obmeno.control;
using obmeno.veltevel.oapi;

namespace obmeno.ui
{
    /// <summary>
    /// Derives from ViewPriceQuote and overrides its initializeUI, initializeUIForm,
    /// getMiscSettings and setMiscSettings hooks. The constructor must run InitializeComponent
    /// before init, because init uses the solace component that InitializeComponent creates.
    /// </summary>
    public class ViewPriceQuoteListSolace : ViewPriceQuote
    {

        #region protected members

        /// <summary>
        /// Created in InitializeComponent inside the components container. Both its quote events
        /// are routed to receiver_MessageReceived. initializeUI connects it, and addProduct waits
        /// for it to report ready before subscribing.
        /// </summary>
        protected SolaceDistributor solace;
        /// <summary>
        /// Public so that a host can reach it. Its data source is viewFeeders, so each row's
        /// DataObject is a Feeder, and the menu, update and paint handlers cast it back to Feeder.
        /// </summary>
        public UIGrid2 grid;

        #endregion

        #region designer members

        /// <summary>
        /// Owns the designer-created components that were constructed with it, such as the column
        /// styles, the two price menus and the solace distributor. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Data.DataSet dataSet;
        /// <summary>
        /// Holds one DataRow per added product, identified by the product_id column that
        /// initializeUI appends. The grid displays Feeder objects rather than this table;
        /// getRegisteredProducts and swapDataRow read the table.
        /// </summary>
        private System.Data.DataTable tablePQ;
        /// <summary>
        /// Column styles for grid.gridAttribute, each pairing a localisable header text with a
        /// field key. The Dapfor columns built in InitializeComponent carry their own Ids, names
        /// and widths.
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
        /// <summary>
        /// Exchange picker. Its text is what getExchange returns for codes typed into txtStock, and
        /// setExchange locks it to one exchange.
        /// </summary>
        protected TextBoxExchange txtExchange;
        private UIGridColumnStyle gsBid;
        private UIGridColumnStyle gsAsk;
        private UIGridColumnStyle gsTurnover;
        private UIGridColumnStyle gsHigh;
        private UIGridColumnStyle gsLow;
        private UIGridColumnStyle gsPrevClose;
        private UIGridColumnStyle gsOpen;
        /// <summary>
        /// Price menus opened by showContextMenu. Choosing a price raises ActionPerformed with the
        /// price as the event state, which flows on to openOrderInput.
        /// </summary>
        private ContextMenuPrice contextMenuBuy;
        private ContextMenuPrice contextMenuSell;
        protected UIContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        /// <summary>
        /// dataColumn24, dataColumn25, dataColumn2 and dataColumn1 are the tableSetting columns
        /// product, grid, font and hide_header, named only in InitializeComponent.
        /// </summary>
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        /// <summary>
        /// Scratch data set for the settings XML. getMiscSettings fills a single row of
        /// tableSetting, and setMiscSettings reads back only the first row.
        /// </summary>
        private System.Data.DataSet dataSetSetting;
        private System.Data.DataTable tableSetting;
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
        /// <summary>
        /// Code entry box. Pressing Return adds the typed code. Its exchangeCode is kept equal to
        /// the chosen exchange by txtExchange_ValueChanged and by the lookup handler.
        /// </summary>
        protected TextBoxProduct txtStock;
        private System.Windows.Forms.MenuItem menuItem3;
        private UIGridColumnStyle gsChg;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn colChange;
        private System.Data.DataColumn colBidVol;
        private System.Data.DataColumn colAskVol;
        private UIGridColumnStyle gsBidVol;
        private UIGridColumnStyle gsAskVol;
        private UIGridColumnStyle gsExchange;
        /// <summary>
        /// Strip that holds the exchange, code, search and row-move controls. setHeaderVisible
        /// hides or shows it and shifts the grid's top edge by its height.
        /// </summary>
        protected UIPanel panelHeader;
        /// <summary>
        /// Its check mark is set only by setHeaderVisible and is on while the header panel is
        /// hidden.
        /// </summary>
        private System.Windows.Forms.MenuItem menuHideHeader;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Data.DataColumn dataColumn1;
        private System.Windows.Forms.MenuItem menuAddProduct;
        private UIButton btnSearch;
        private System.Windows.Forms.MenuItem menuRemoveProduct;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuResetSummaryView;
        private System.Windows.Forms.MenuItem menuResetMarketDepthView;
        private System.Windows.Forms.MenuItem menuShowChart;
        private System.Windows.Forms.MenuItem menuShowDetail;
        private System.Windows.Forms.MenuItem menuShowPriceDepth;
        private System.Windows.Forms.MenuItem menuShowTrade;
        private System.Windows.Forms.MenuItem menuQuoteRequest;
        private UILabel lblMessage;
        /// <summary>
        /// btnDown and btnUp move the focused grid row one place. Both are refused while any column
        /// is sorted.
        /// </summary>
        private UIButton btnDown;
        private UIButton btnUp;
        /// <summary>
        /// dataColumn3 to dataColumn10 are the tablePQ columns mkt_status, last, last_vol,
        /// decimal_denominator, product_group, contract_month, expiry_date (typed DateTime) and
        /// open_contract.
        /// </summary>
        private System.Data.DataColumn dataColumn3;
        private UIGridColumnStyle gsMktStatus;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private UIGridColumnStyle gsLast;
        private UIGridColumnStyle gsLastVol;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private UIGridColumnStyle gsProductGroupName;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private UIGridColumnStyle gsContractMonth;
        private UIGridColumnStyle gsExpiryDate;
        private System.Data.DataColumn dataColumn10;
        private UIGridColumnStyle gsOpenContract;
        private UIGridColumnStyle gsChangePercent;
        private System.Windows.Forms.MenuItem menuShowChart2;

        #endregion

        #region events

        // Raise event to parent
        public event MouseEventHandler RowClick;
        /// <summary>
        /// Raised by addProduct before a new product's row is built, and only for ids that are not
        /// yet in registeredStock.
        /// </summary>
        public event EventHandler AddingProduct;

        #endregion


        /// <summary>
        /// Maps each added product id of the form exchange:code to its tablePQ row. addProduct
        /// checks it to skip duplicates and removes the entry again if the feed does not become
        /// ready in time.
        /// </summary>
        private IDictionary registeredStock = new System.Collections.Hashtable();
        private IDictionary updatingStock = new System.Collections.Hashtable();
        /// <summary>
        /// Maps an Instrument's Isin to its Feeder. receiver_MessageReceived looks up incoming
        /// quotes here by their product_id, and the removal paths delete entries so that later
        /// quotes for those products are ignored.
        /// </summary>
        private System.Collections.Hashtable instrumentHashtable = new System.Collections.Hashtable();

        /// <summary>
        /// Kept parallel to viewFeeders. addProduct appends to both lists, and the removal loops
        /// remove the same index from both.
        /// </summary>
        private readonly IList<Instrument> _instruments = new List<Instrument>();
        /// <summary>
        /// The grid's data source, set in the constructor. Adding a Feeder here adds a grid row,
        /// and removing one removes its row.
        /// </summary>
        private readonly IList<Feeder> viewFeeders = new ThreadSafeBindingList<Feeder>();

        /// <summary>
        /// Compared with depth volume text and painted cell text in grid_PaintCell, so that levels
        /// showing a zero quantity are painted blank.
        /// </summary>
        private static string zeroString = "0";
        /// <summary>
        /// Matched against the formatted text of the ChangePercent column, so that a zero change is
        /// painted as an empty cell.
        /// </summary>
        private static string zeroPrecentString = "0 %";

        /// <summary>
        /// Order matters here. InitializeComponent creates grid and solace, the grid is bound to
        /// viewFeeders before any Feeder exists, and init then gives solace this control.
        /// </summary>
        public ViewPriceQuoteListSolace()
        {
            InitializeComponent();
            grid.DataSource = viewFeeders;
            grid.Theme = Theme.Chrome;
            init();
        }

        /// <summary>
        /// Called once from the constructor, after the distributor exists. It hands the distributor
        /// this control as its invoker.
        /// </summary>
        private void init()
        {
            solace.setInvoker(this);
        }

        /// <summary>
        /// Disposing the designer container also disposes the components registered with it, such
        /// as the column styles, the price menus and the distributor. The base class then finishes
        /// its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Builds the layout. The 29 Dapfor columns are added to header1 in order, so columnN sits
        /// at index N-1 of Headers[0].Columns. resetToSummaryView and resetToMarketDepthView
        /// address columns by those indexes, so reordering the additions changes which column each
        /// index moves. Both Solace quote events share receiver_MessageReceived.
        /// </summary>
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
            this.menuShowChart2 = new System.Windows.Forms.MenuItem();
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
            this.menuShowChart2,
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
            // menuShowChart2
            // 
            this.menuShowChart2.Index = 8;
            this.menuShowChart2.Text = "=ViewPriceQuoteSummary.ShowChart2";
            this.menuShowChart2.Click += new System.EventHandler(this.menuShowChart2_Click);
            // 
            // menuResetSummaryView
            // 
            this.menuResetSummaryView.Index = 9;
            this.menuResetSummaryView.Text = "=ViewPriceQuoteSummary.ResetSummary";
            this.menuResetSummaryView.Click += new System.EventHandler(this.menuResetSummaryView_Click);
            // 
            // menuResetMarketDepthView
            // 
            this.menuResetMarketDepthView.Index = 10;
            this.menuResetMarketDepthView.Text = "=ViewPriceQuoteSummary.ResetMarketDepth";
            this.menuResetMarketDepthView.Click += new System.EventHandler(this.menuResetMarketDepthView_Click);
            // 
            // menuQuoteRequest
            // 
            this.menuQuoteRequest.Index = 11;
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
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.grid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grid.Location = new System.Drawing.Point(4, 30);
            this.grid.Name = "grid";
            this.grid.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.TopRow;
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
            this.gsExpiryDate.dataType = lib.info.DataType.Date;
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
            this.solace.PriceQuoteDetailReceived += new obmeno.pricefeed.solace.SolaceDistributor.PriceQuoteEventHandler(this.receiver_MessageReceived);
            this.solace.PriceQuoteReceived += new obmeno.pricefeed.solace.SolaceDistributor.PriceQuoteEventHandler(this.receiver_MessageReceived);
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
            this.btnUp.BackgroundImage = Properties.Resources._1uparrow_32;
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
            this.btnDown.BackgroundImage = Properties.Resources._1downarrow1_32;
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


        #region debug message utilities

        /// <summary>
        /// Forwards to Library.debugOut with this control as the source and the extra arguments
        /// passed along.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        #endregion

        #region ...

        /// <summary>
        /// Fixes the view to one exchange. It sets the exchange box and disables it, so the user
        /// cannot change the exchange that getExchange supplies for typed codes.
        /// </summary>
        public void setExchange(string a_exchange)
        {
            this.txtExchange.Value = a_exchange;
            this.txtExchange.Enabled = false;
        }

        public void setMessage(String a_message)
        {
            lblMessage.Text = a_message;
        }

        /// <summary>
        /// Writes the sign explicitly and formats the magnitude with formatPrice. For example, -1.5
        /// with denominator 0 gives "-1.5" and 2 gives "+2". Zero always gives "0", whatever the
        /// denominator.
        /// </summary>
        private String formatSignAndNumber(decimal a_num, int a_decimal_denom)
        {

            if (a_num > 0)
            {
                return "+" + formatPrice(a_num, a_decimal_denom);
            }
            else if (a_num < 0)
            {
                return "-" + formatPrice(-a_num, a_decimal_denom);
            }
            else
            { // a_num == 0
                return "0";
            }
        }

        #endregion

        #region Entry utilities

        private delegate void Receiver_MessageReceivedDelegate(object sender, SolaceDistributor.PriceQuoteEventArgs e);

        /// <summary>
        /// Handles both quote events from the distributor. Each string field from getAllData is
        /// matched by its array position, treated as a PQField value, and parsed onto the Feeder.
        /// Fields missing from the switch, non-string entries and empty strings leave the Feeder
        /// unchanged. The bid and ask depth lists are applied after the scalar fields.
        /// </summary>
        private void receiver_MessageReceived(object sender, SolaceDistributor.PriceQuoteEventArgs e)
        {
            string symbol = e.data.product_id;

            // A Hashtable indexer returns null for a missing key. A quote for a product that was
            // never added, or has since been removed, therefore finds no Feeder and is dropped.
            Feeder feeder = (Feeder)instrumentHashtable[symbol];

            if (feeder != null)
            {
                PriceQuoteData data = e.data;

                // The array index doubles as the PQField value in the switch below, so the array
                // order must line up with that enumeration.
                object[] value = data.getAllData();
                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i] != null && value[i] is String)
                    {

                        String fieldName = PQMapping.getAttribute(i).fieldName;
                        String valueString = (String)value[i];
                        try
                        {
                            // An empty string counts as no update, so a field the message does not
                            // carry keeps its last value on the Feeder.
                            if (!String.IsNullOrEmpty(valueString))
                            {
                                switch ((PQField)i)
                                {

                                    case PQField.Nominal:
                                        feeder.Nominal = Convert.ToDouble(valueString);
                                        break;
                                    case PQField.Last:
                                        feeder.Last = Convert.ToDouble(valueString);
                                        break;
                                    case PQField.LastQty:
                                        feeder.LastQty = Convert.ToInt64(valueString);

                                        break;
                                    case PQField.Bid:

                                        feeder.Bid = Convert.ToDouble(valueString);

                                        break;
                                    case PQField.BidVol:

                                        // Quantities may carry a K or M suffix after at least one
                                        // character. "1.5K" becomes 1.5 * 1000 = 1500 and "2M"
                                        // becomes 2000000, and the decimal product is cast to
                                        // long. A suffix at position 0 fails the > 0 test and
                                        // reaches Convert.ToInt64, which throws; the catch below
                                        // logs that.
                                        if (valueString.IndexOf("K") > 0)
                                        {
                                            valueString = valueString.Replace("K", "");
                                            feeder.BidQty = (long)(Convert.ToDecimal(valueString) * 1000);
                                        }
                                        else if (valueString.IndexOf("M") > 0)
                                        {
                                            valueString = valueString.Replace("M", "");
                                            feeder.BidQty = (long)(Convert.ToDecimal(valueString) * 1000000);
                                        }
                                        else
                                            feeder.BidQty = Convert.ToInt64(valueString);
                                        break;

                                    case PQField.Ask:

                                        feeder.Ask = Convert.ToDouble(valueString);
                                        break;

                                    case PQField.AskVol:

                                        // Same suffix rule as BidVol. For example, "3K" gives 3000
                                        // and "0.25M" gives 250000.
                                        if (valueString.IndexOf("K") > 0)
                                        {
                                            valueString = valueString.Replace("K", "");
                                            feeder.AskQty = (long)(Convert.ToDecimal(valueString) * 1000);
                                        }
                                        else if (valueString.IndexOf("M") > 0)
                                        {
                                            valueString = valueString.Replace("M", "");
                                            feeder.AskQty = (long)(Convert.ToDecimal(valueString) * 1000000);
                                        }
                                        else
                                            feeder.AskQty = Convert.ToInt64(valueString);
                                        break;
                                    case PQField.PrevClose:

                                        feeder.Close = Convert.ToDouble(valueString);
                                        break;
                                    case PQField.DayOpen:

                                        feeder.Open = Convert.ToDouble(valueString);
                                        break;
                                    case PQField.DayVolume:
                                        // Volume is stored as the raw text, so suffixed figures
                                        // reach the Feeder unparsed.
                                        feeder.Volume = valueString;
                                        break;
                                    case PQField.DayHigh:

                                        feeder.Hi = Convert.ToDouble(valueString);
                                        break;
                                    case PQField.DayLow:
                                        feeder.Low = Convert.ToDouble(valueString);
                                        break;

                                    case PQField.DayTurnover:
                                        feeder.Volume = valueString;
                                        break;
                                    case PQField.MktStatus:
                                        // The market state text is stored on the Feeder's Market
                                        // object, not on the Feeder itself.
                                        feeder.Market.MarketState = (valueString);
                                        break;
                                    default: break;
                                }
                            } // end if null
                        }
                        catch (Exception ex)
                        {
                            // A bad value is logged with the product id, the raw text and the
                            // field index. The loop then goes on with the next field, so one bad
                            // field does not block the others or the depth update.
                            Console.WriteLine("Error: " + ex.Message);
                            Console.WriteLine("Show value error: " + data.product_id + " value: " + valueString + " i " + i);
                        }
                    }

                }

                // Ask depth and bid depth each fill up to five levels of the Feeder through
                // updateDataRowList.
                updateDataRowList(feeder, data, PQFieldList.AskPriceDepth);
                updateDataRowList(feeder, data, PQFieldList.BidPriceDepth);
            }
        }

        /// <summary>
        /// Writes one field into the DataRow column whose name PQMapping gives for that field. A
        /// null value leaves the column as it was.
        /// </summary>
        private void updateDataRow(DataRow a_row, PriceQuoteData a_data, PQField a_field)
        {
            string value = a_data.getValue(a_field);
            if (value != null)
            {
                a_row[PQMapping.getAttribute((int)a_field).fieldName] = value;
            }
        }

        /// <summary>
        /// Copies up to five depth levels into the Feeder. Keys are built from the PQMapping name
        /// plus the level: if the name is "PD_ask", level index 0 gives "PD_ask_1" and
        /// "PD_askvol_1". Names producing no matching key change nothing. A null list leaves every
        /// level as it was. Levels beyond list.Count are not touched, so a shorter list keeps the
        /// older values on deeper levels.
        /// </summary>
        private void updateDataRowList(Feeder a_feeder, PriceQuoteData a_data, PQFieldList a_field)
        {
            IList list = a_data.getValueList(a_field);
            if (list != null)
            {

                for (int idx = 0; idx < 5; idx++)
                {
                    String fieldName = PQMapping.getAttribute((int)a_field).fieldName;
                    if (idx < list.Count)
                    {
                        PriceQuoteData d = (PriceQuoteData)list[idx];
                        string price = d.getValue(PQField.Price);
                        string vol = d.getValue(PQField.Vol);
                        string orders = d.getValue(PQField.Orders);
                        String priceKey = fieldName + "_" + (idx + 1);
                        String volKey = fieldName + "vol_" + (idx + 1);
                        switch (priceKey)
                        {
                            case "PD_ask_1":
                                // An empty price is stored as 0.00 rather than parsed.
                                a_feeder.PD_ask_1 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            case "PD_ask_2":
                                a_feeder.PD_ask_2 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            case "PD_ask_3":
                                a_feeder.PD_ask_3 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            case "PD_ask_4":
                                a_feeder.PD_ask_4 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            case "PD_ask_5":
                                a_feeder.PD_ask_5 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            case "PD_bid_1":
                                a_feeder.PD_bid_1 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            case "PD_bid_2":
                                a_feeder.PD_bid_2 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            case "PD_bid_3":
                                a_feeder.PD_bid_3 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            case "PD_bid_4":
                                a_feeder.PD_bid_4 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            case "PD_bid_5":
                                a_feeder.PD_bid_5 = Library.isEmpty(price) ? 0.00 : Convert.ToDouble(price);
                                break;
                            default:
                                break;
                        }

                        switch (volKey)
                        {
                            case "PD_askvol_1":
                                // The order count, when present, follows the volume in
                                // parentheses: vol "20" with orders "3" gives "20 (3)", and with
                                // no orders just "20". A null vol concatenates as empty, giving "
                                // (3)" or "".
                                a_feeder.PD_askvol_1 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            case "PD_askvol_2":
                                a_feeder.PD_askvol_2 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            case "PD_askvol_3":
                                a_feeder.PD_askvol_3 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            case "PD_askvol_4":
                                a_feeder.PD_askvol_4 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            case "PD_askvol_5":
                                a_feeder.PD_askvol_5 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            case "PD_bidvol_1":
                                a_feeder.PD_bidvol_1 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            case "PD_bidvol_2":
                                a_feeder.PD_bidvol_2 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            case "PD_bidvol_3":
                                a_feeder.PD_bidvol_3 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            case "PD_bidvol_4":
                                a_feeder.PD_bidvol_4 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            case "PD_bidvol_5":
                                a_feeder.PD_bidvol_5 = vol + (Library.isEmpty(orders) ? string.Empty : " (" + orders + ")");
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs before the grid deletes its selected records. The selected Feeders are copied to a
        /// separate list first, so the loop does not walk grid.Selection while rows leave the grid.
        /// Each Feeder is removed from instrumentHashtable, then from _instruments and viewFeeders
        /// at the first index whose Isin matches. Any error is reported and the cursor is restored.
        /// </summary>
        private void grid_BeforeDeletingRecords(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IList<Feeder> rowList = new ThreadSafeBindingList<Feeder>();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Feeder feeder;
                foreach (Row row in grid.Selection)
                {
                    feeder = (Feeder)row.DataObject;
                    rowList.Add(feeder);
                }

                foreach (Feeder eachRow in rowList)
                {
                    instrumentHashtable.Remove(eachRow.Instrument.Isin);

                    for (int j = 0; j < viewFeeders.Count; j++)
                    {
                        // Only the first match is removed. The break also keeps j from running
                        // past the list, which has just become shorter.
                        if (viewFeeders[j].Instrument.Isin.Equals(eachRow.Instrument.Isin))
                        {
                            _instruments.RemoveAt(j);
                            viewFeeders.RemoveAt(j);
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

        private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #region Grid Column and Column Set setting

        private void initColumnSet()
        {
        }

        #endregion

        #region core interface

        /// <summary>
        /// Connects to Solace first, then initialises the base view and the context menu. It
        /// appends the product_id column that addProduct writes, so addProduct can only succeed
        /// after this method has run. It ends by applying the summary column layout.
        /// </summary>
        override public void initializeUI()
        {

            ISecurityService service = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
            IDictionary userRemarks = service.getUserRemarks();
            // A SOLACE_USER remark overrides the feature user name. The site id and the remark are
            // both lower-cased and joined by a hyphen, so site "ABC" with remark "Trader1" gives
            // "abc-trader1". Without the remark, the feature's user name is used unchanged.
            String userName = userRemarks["SOLACE_USER"] == null ?  MTSClientInfo.CurrentFeature.Solace_UserName : AppInfo.CurrentSecuritySession.site_id.ToLower() + "-" + ((String)userRemarks["SOLACE_USER"]).ToLower();

            // A missing SOLACE_PWD remark falls back to the feature password.
            String userPwd = userRemarks["SOLACE_PWD"] == null ? MTSClientInfo.CurrentFeature.Solace_Password : (String)userRemarks["SOLACE_PWD"];

            debugOut("Pelvodex RTQuote login: " + userName);
            // Uses the feature's host and VPN name. addProduct polls isSolaceReady before each
            // subscription, so products added right after this call may have to wait.
            solace.cacheConnect(MTSClientInfo.CurrentFeature.Solace_Host, userName, MTSClientInfo.CurrentFeature.Solace_VPNName, userPwd);

            base.initializeUI();
            contextMenu.initializeUI();



            // Must exist before addProduct writes prod["product_id"]. Adding a second column with
            // the same name raises DuplicateNameException, so this method is meant to run once per
            // instance.
            tablePQ.Columns.Add("product_id", typeof(string));

            Market market = new Market("VELTEVEL", new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 9, 00,
                    00), new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 16, 00, 00), "");

            ContextMenu m = grid.createDefaultContextMenu();
            m.MergeMenu(contextMenu);

            initColumnSet();

            // Applies the summary layout and row heights through the menu handler, so any failure
            // is reported by ClientLib.errHandle instead of being thrown.
            menuResetSummaryView_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Puts focus in the code box when the control loads, so a code can be typed straight away.
        /// </summary>
        private void ViewPriceQuoteList_Load(object sender, EventArgs e)
        {
            ClientLib.setFocus(this, this.txtStock);
        }

        override public void initializeUIForm()
        {
            base.initializeUIForm();
        }

        #endregion

        #region

        /// <summary>
        /// The price menus return the chosen price as the event state. Buy and sell both go through
        /// openOrderInput, which takes the side from the selectedProduct recorded when the menu was
        /// shown.
        /// </summary>
        private void contextMenuBuy_ActionPerformed(object sender, StateEventArgs e)
        {
            openOrderInput(Library.toDecimal(e.state));
        }

        private void contextMenuSell_ActionPerformed(object sender, StateEventArgs e)
        {
            openOrderInput(Library.toDecimal(e.state));
        }

        /// <summary>
        /// Set by showContextMenu just before either price menu opens, and read by openOrderInput.
        /// It stays null until showContextMenu has run once.
        /// </summary>
        private SelectedProductInfo selectedProduct;

        /// <summary>
        /// Fills the order input screen for this view's form group. It uses the side, exchange and
        /// code of the product last passed to showContextMenu, plus the price picked from the menu.
        /// </summary>
        private void openOrderInput(decimal a_price)
        {

            String l_exchange_code = selectedProduct.exchange_code;
            String l_product_code = selectedProduct.product_code;
            String l_bs = selectedProduct.bs_flag;
            decimal l_price = a_price;
            MTSClientInfo.fillDataToOrderInputScreen(this, base.formGroupCode, l_bs, l_exchange_code, l_product_code, l_price);

        }

        /// <summary>
        /// Plain holder for the exchange code, product code and buy/sell flag of the menu currently
        /// in use.
        /// </summary>
        public class SelectedProductInfo
        {
            public String exchange_code;
            public String product_code;
            public String bs_flag;
        }

        /// <summary>
        /// Public entry for a host to open the buy or sell price menu for one Feeder at a_x, a_y.
        /// It reads ps_code and product_sub_type from the product table and records selectedProduct
        /// before showing the menu. The starting price comes from getEffectiveBid for buy and
        /// getEffectiveAsk for sell. An a_bs matching neither flag records the product but opens no
        /// menu.
        /// </summary>
        public void showContextMenu(String a_bs, Feeder a_feeder, int a_x, int a_y)
        {
            decimal bid = Library.toDecimal(a_feeder.Bid);
            decimal ask = Library.toDecimal(a_feeder.Ask);
            decimal last = Library.toDecimal(a_feeder.Last);
            String exchange = a_feeder.Market.Name;
            String code = a_feeder.Instrument.Code;
            DataRow prod = MTSClientInfo.getProductByCode(exchange, code);
            String lotSize = prod["ps_code"].ToString();
            String groupId = prod["product_sub_type"].ToString();
            decimal nominal = Library.toDecimal(a_feeder.Nominal);

            // The {0} and {1} placeholders are not filled here. The text is passed as it is to the
            // price menu's show call.
            String headerText = code + "  "
            + ClientInfo.msg("Price", new string[] {}) + " : {0} ({1})";

            SelectedProductInfo spi = new SelectedProductInfo();
            spi.bs_flag = a_bs;
            spi.exchange_code = exchange;
            spi.product_code = code;

            selectedProduct = spi;

            decimal price = 0;
            if (a_bs == BSFlag.Buy)
            {
                price = PriceFeedData.getEffectiveBid(bid, ask, last);
                this.contextMenuBuy.show(this.grid, price, nominal, lotSize, groupId, exchange, headerText, a_x, a_y, true);
            }
            else if (a_bs == BSFlag.Sell)
            {
                price = PriceFeedData.getEffectiveAsk(bid, ask, last);
                this.contextMenuSell.show(this.grid, price, nominal, lotSize, groupId, exchange, headerText, a_x, a_y, true);
            }
        }


        #endregion

        /// <summary>
        /// Number of products in the list, taken from viewFeeders rather than from tablePQ.
        /// </summary>
        public int rowCount
        {
            get { return viewFeeders.Count; }
        }

        /// <summary>
        /// Adds one product given as "exchange:code"; for example, "HKF:ABC" splits into exchange
        /// "HKF" and code "ABC". An id without a colon throws IndexOutOfRangeException at the
        /// second split. Ids already in registeredStock are ignored. Otherwise it raises
        /// AddingProduct, builds the table row, creates a Feeder, waits for the feed, then indexes,
        /// lists and subscribes the Feeder and resizes the rows.
        /// </summary>
        protected void addProduct(String a_id)
        {
            String id = a_id;
            String exchange = id.Split(':')[0];
            String code = a_id.Split(':')[1];
            String name = "";
            String currency = "";

            if (!registeredStock.Contains(a_id))
            {

                if (AddingProduct != null)
                {
                    AddingProduct(this, EventArgs.Empty);
                }

                DataRow prod = tablePQ.NewRow();

                prod["product_id"] = a_id;
                prod["exchange_code"] = exchange;
                prod["product_code"] = code;

                // Name, previous close and currency come from the product table row for the full
                // id. expiry_date, product_group and contract_month are copied into the new
                // tablePQ row.
                DataRow productRow = MTSClientInfo.getProductById(a_id);
                Library.copyDataRow(productRow, prod, "expiry_date, product_group, contract_month", null);

                name = productRow["name"].ToString();
                double closePrice = Library.toDouble(productRow["prev_close"]);
                currency = productRow["ccy"].ToString();

                registeredStock[a_id] = prod;
                tablePQ.Rows.Add(prod);

                // Commits the new row so it no longer counts as an added, uncommitted change in
                // tablePQ.
                tablePQ.AcceptChanges();

                // Each Feeder gets its own Market, named after the exchange and spanning 09:00 to
                // 16:00 of the current local day.
                Market mark = new Market(exchange,
                            new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 9, 00, 00),
                           new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 16, 00, 00), "");
                Feeder instrument = new Feeder(new Instrument(exchange, code, name, "AC", 227556372L, 5292961213L, 1d, currency, "", "", ""), mark, 0d, 0L, "", closePrice, 0, 0, 0);


                int count = 0;
                // Blocks the calling thread, which is the UI thread for the key, menu and settings
                // paths. It polls every 500 ms and throws after the 21st failed poll, about 10.5
                // s. Before throwing, the row is taken out of registeredStock and tablePQ again, so
                // a later add of the same id is tried afresh.
                while (!solace.isSolaceReady())
                {
                    debugOut("Wait for Solace ready. Sleep 0.5 sec.");
                    System.Threading.Thread.Sleep(500);
                    count++;
                    if (count > 20)
                    {
                        debugOut("Subscription error for Solace not ready after 10 seconds");
                        registeredStock.Remove(a_id);
                        tablePQ.Rows.Remove(prod);
                        tablePQ.AcceptChanges();
                        throw new Exception("Subscription error for Price feed server not ready after 10 seconds.");
                    }
                }

                // Runs only after the feed is ready. Hashtable.Add throws ArgumentException when a
                // Feeder with the same Isin is already indexed, which stops the add before the
                // lists and the subscription are touched.
                instrumentHashtable.Add(instrument.Instrument.Isin, instrument);

                _instruments.Add(instrument.Instrument);
                viewFeeders.Add(instrument);



                // Subscribes using the full exchange:code id. Quotes that come back reach this
                // Feeder through the instrumentHashtable lookup in receiver_MessageReceived.
                this.solace.subscribePriceQuote(a_id);

                // Resizes the rows so the new one matches the current layout, which is two lines
                // high when depth columns are visible.
                recalcColumnSetRowCount();
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply the exchange differently. Here it is the exchange box
        /// text, used to build ids for typed codes.
        /// </summary>
        protected virtual String getExchange()
        {
            return this.txtExchange.Text;
        }

        /// <summary>
        /// On Return, with both a code and an exchange present, it formats the typed code for that
        /// exchange and adds "exchange:code". Errors, including the feed-readiness timeout in
        /// addProduct, go to ClientLib.errHandle. The box is always reselected and refocused for
        /// the next code.
        /// </summary>
        private void txtStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (!Library.isEmpty(this.txtStock.Text) && (!Library.isEmpty(this.getExchange())))
                    {

                        String l_exchange = this.getExchange();
                        String l_product = MTSInfo.formatProductCode(l_exchange, this.txtStock.Text);
                        String id = l_exchange + ":" + l_product;
                        addProduct(id);
                    }

                }
                catch (Exception ex)
                {
                    ClientLib.errHandle(this, ex);
                }
                finally
                {
                    txtStock.SelectAll();
                    ClientLib.setFocus(this, this.txtStock);
                }
            }
        }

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
        /// Sets the header and row heights from the visible columns. If any visible column Id
        /// contains a digit from 1 to 5, as the depth columns do, rows are two text lines high;
        /// otherwise one. The header's row font wins over the grid font when set. With a 15-pixel
        /// font this gives 15 * 2 + 2 = 32 with depth columns showing, else 15 + 2 = 17.
        /// </summary>
        private void recalcColumnSetRowCount()
        {
            int rowCount;
            bool multipleRow = false;
            foreach (Column column in grid.Headers[0].VisibleColumns)
            {
                if (column.Id.Contains("1") || column.Id.Contains("2")
                    || column.Id.Contains("3") || column.Id.Contains("4")
                    || column.Id.Contains("5"))
                {
                    multipleRow = true;
                    break;
                }
            }            
            if (grid.Headers[0].Appearance.RowFont != null)
            {
                rowCount = grid.Headers[0].Appearance.RowFont.Height;

            }
            else
            {
                rowCount = grid.Font.Height;
            }

            if (multipleRow)
            {
                rowCount *= 2;
            }
            rowCount += 2;
            grid.Headers[0].ColumnPanelHeight = rowCount;
            foreach (Row row in grid.Rows)
            {
                row.Height = rowCount;
                // Each row is invalidated so it repaints at its new height.
                row.Invalidate();
            }

        }

        /// <summary>
        /// Shows the one-line quote layout: code, name, nominal, bid quantity, bid, orders, ask,
        /// ask quantity, last, last quantity, change, change percent, volume, high, low, open,
        /// close and market state, in that order. Exchange and the ten depth columns are hidden by
        /// VisibleIndex -1. Indexes follow the order of the additions in InitializeComponent, and
        /// rows become one font height plus 2.
        /// </summary>
        protected void resetToSummaryView()
        {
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

            int rowCount;
            if (grid.Headers[0].Appearance.RowFont != null)
            {
                rowCount = grid.Headers[0].Appearance.RowFont.Height + 2;

            }
            else
            {
                rowCount = grid.Font.Height + 2;
            }
            grid.Headers[0].ColumnPanelHeight = rowCount;
            foreach (Row row in grid.Rows)
            {
                row.Height = rowCount;
                row.Invalidate();
            }
        }

        /// <summary>
        /// Shows the depth layout: code and name, then bid levels 5 down to 1 and ask levels 1 up
        /// to 5, so both level-1 columns sit side by side. These are followed by nominal, change,
        /// change percent, volume and market state. Rows are two font heights plus 2, because each
        /// depth cell paints its price and volume on two lines.
        /// </summary>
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

            int rowCount;
            if (grid.Headers[0].Appearance.RowFont != null)
            {
                rowCount = grid.Headers[0].Appearance.RowFont.Height * 2 + 2;

            }
            else
            {
                rowCount = grid.Font.Height * 2 + 2;
            }
            grid.Headers[0].ColumnPanelHeight = rowCount;
            foreach (Row row in grid.Rows)
            {
                row.Height = rowCount;
                row.Invalidate();
            }
        }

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
        /// Detail view is only available for "VELTEVEL". Any other exchange raises
        /// Error.FeatureNotEnabled.
        /// </summary>
        private void menuShowDetail_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow row = grid.getSelectedRow();
                if (row != null)
                {
                    string exchange_code = row["exchange_code"].ToString();
                    string product_code = row["product_code"].ToString();
                    UIFunctionForm form;

                    if (exchange_code == "VELTEVEL")
                    {
                        form = UIMainForm.activeMainForm.getFunctionForm("MTS.PriceQuoteDetailVELTEVEL");
                    }
                    else
                    {
                        throw new AppException("Error.FeatureNotEnabled");
                    }

                    UIMainForm.activeMainForm.showForm(form);
                    ((ViewPriceQuoteDetail)form.view).setProduct(exchange_code, product_code);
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
        /// Restores the state written by getMiscSettings: column settings, header visibility, font
        /// and the comma-separated product ids. A hide_header of "Y" hides the header, and any
        /// other value shows it. Empty input changes nothing. A failure for one id is reported and
        /// the loop moves on to the next. Row heights are recomputed once, after all products are
        /// added.
        /// </summary>
        public override void setMiscSettings(String a_setting)
        {
            if (!Library.isEmpty(a_setting))
            {
                // Clears earlier settings rows so that only the row parsed from a_setting is read
                // as row 0.
                dataSetSetting.Clear();
                dataSetSetting.ReadXml(new System.IO.StringReader(a_setting));
                if (this.tableSetting.Rows.Count > 0)
                {
                    DataRow row = this.tableSetting.Rows[0];
                    grid.populateColumnSettings(row["grid"].ToString());
                    bool headerVisible = (row["hide_header"].ToString() == "Y") ? false : true;
                    setHeaderVisible(headerVisible);
                    grid.setFontSetting(row["font"].ToString());
                    String a_prod = row["product"].ToString();
                    if (!Library.isEmpty(a_prod))
                    {
                        DateTime serverDate = UIMainForm.activeMainForm.serverClock.getServerTime();

                        // Blank entries, such as those left by doubled or trailing commas, are
                        // skipped.
                        foreach (string a_id in a_prod.Split(','))
                        {
                            if (!Library.isEmpty(a_id))
                            {

                                try
                                {
                                    DataRow product = MTSClientInfo.getProductById(a_id);
                                    String exchange = product["exchange_code"].ToString();

                                    // A product is added when it has no expiry date, or when it
                                    // expires on or after the server date shifted by the
                                    // exchange's offset. Example: at server time 23:30 with an
                                    // offset of 60 minutes, the shifted date is the next day, so a
                                    // product expiring on the current server date is skipped.
                                    if (product.IsNull("expiry_date")
                                        || (Library.toDateTime(product["expiry_date"]) >= serverDate.AddMinutes(MTSClientInfo.getExchangeOffsetMin(exchange)).Date))
                                    {
                                        addProduct(a_id);
                                    }
                                    else
                                    {
                                        debugOut("don't register product into price quote window as it is expired : " + a_id);
                                    }
                                }
                                catch (Exception t)
                                {
                                    Library.errHandle(this, t);
                                }
                            }
                        }
                        recalcColumnSetRowCount();
                    }
                }
            }
        }

        /// <summary>
        /// Returns every tablePQ row, in table order, because Select without a filter matches all
        /// rows.
        /// </summary>
        public DataRow[] getRegisteredProducts()
        {
            return tablePQ.Select();
        }

        /// <summary>
        /// Serialises one settings row. product holds each Feeder's Solace_Code in list order,
        /// joined by commas. grid holds the grid's column settings, hide_header is "Y" while the
        /// header panel is hidden, and font holds the grid font setting. setMiscSettings passes
        /// each product entry to addProduct as an id.
        /// </summary>
        public override String getMiscSettings()
        {
            StringBuilder products = new StringBuilder();
            foreach (Feeder item in viewFeeders)
            {
                if (products.Length > 0)
                    products.Append(",");
                products.Append(item.Instrument.Solace_Code);
            }

            String colSettings = this.grid.getColumnSettings();
            // Clears any previous settings so the XML holds exactly one row.
            this.dataSetSetting.Clear();
            DataRow row = tableSetting.NewRow();
            tableSetting.Rows.Add(row);
            row["product"] = products;
            row["grid"] = colSettings;
            row["hide_header"] = this.panelHeader.Visible ? "N" : "Y";
            row["font"] = this.grid.getFontSetting();
            dataSetSetting.AcceptChanges();
            // GetXml returns the data set as XML text without its schema, which setMiscSettings
            // reads back with ReadXml.
            return dataSetSetting.GetXml();
        }

        /// <summary>
        /// Keeps the code box's exchange in step with the exchange box, so lookups and
        /// searchProduct use the chosen exchange.
        /// </summary>
        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
            this.txtStock.exchangeCode = this.getExchange();
        }

        private void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {
            try
            {
                decimal chg = Library.toDecimal(e.Row.Cells["chg"].Value);
                GridEXFormatStyle style = null;
                e.Row.Cells["chg"].FormatStyle = style;
                e.Row.Cells["nominal"].FormatStyle = style;
            }
            catch (Exception ex)
            {
                Library.errHandle(this, ex);
            }
        }

        /// <summary>
        /// Opens a new day chart form for the first selected Feeder's exchange and code, with the
        /// chart's own header hidden. Errors are reported by ClientLib.errHandle.
        /// </summary>
        private void menuShowChart_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Feeder row = (Feeder)grid.Selection[0].DataObject;
                if (row != null)
                {
                    string l_exchange = row.Instrument.Exchange;
                    string l_product = row.Instrument.Code;

                    UIFunctionForm form = UIFunctionForm.createForm(new ViewPriceQuoteDayChart());

                    UIMainForm.activeMainForm.showForm(form);
                    ((ViewPriceQuoteDayChart)form.view).setHeaderVisible(false);
                    ((ViewPriceQuoteDayChart)form.view).setProduct(l_exchange, l_product);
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
        /// Same pattern as menuShowChart_Click, but it creates a trades view for the first selected
        /// Feeder.
        /// </summary>
        private void menuShowTrade_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Feeder row = (Feeder)grid.Selection[0].DataObject;

                if (row != null)
                {
                    string l_exchange = row.Instrument.Exchange;
                    string l_product = row.Instrument.Code;

                    UIFunctionForm form = UIFunctionForm.createForm(new ViewPriceQuoteTrades());

                    UIMainForm.activeMainForm.showForm(form);
                    ((ViewPriceQuoteTrades)form.view).setHeaderVisible(false);
                    ((ViewPriceQuoteTrades)form.view).setProduct(l_exchange, l_product);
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
        /// Unlike the chart and trade handlers, it gets the form from the main form by the function
        /// name MTS.PriceQuoteDetailMD instead of constructing a view here. It then hides that
        /// depth view's header and sets the product.
        /// </summary>
        private void menuShowPriceDepth_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Feeder row = (Feeder)grid.Selection[0].DataObject;

                if (row != null)
                {
                    string l_exchange = row.Instrument.Exchange;
                    string l_product = row.Instrument.Code;

                    UIFunctionForm form = UIMainForm.activeMainForm.getFunctionForm("MTS.PriceQuoteDetailMD");

                    UIMainForm.activeMainForm.showForm(form);
                    ViewPriceQuoteDetailMarketDepth mdView = (ViewPriceQuoteDetailMarketDepth)form.view;
                    mdView.setHeaderVisible(false);
                    mdView.setProduct(l_exchange, l_product);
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

        #region hide/show header panel

        /// <summary>
        /// Does nothing while this control is not Visible, or when the panel already has the
        /// requested state. Otherwise it toggles the panel and the menu check and moves the grid's
        /// top edge by the panel height, keeping the bottom edge in place. With a 26-pixel panel,
        /// hiding moves a grid at y 30 to y 4 and makes it 26 pixels taller.
        /// </summary>
        private void setHeaderVisible(bool a_visible)
        {
            if (this.Visible)
            {
                if (this.panelHeader.Visible != a_visible)
                {
                    this.menuHideHeader.Checked = !a_visible;
                    this.panelHeader.Visible = a_visible;
                    if (a_visible)
                    {
                        int height = this.panelHeader.Height;
                        Point loc = this.grid.Location;
                        this.grid.Location = new Point(loc.X, loc.Y + height);
                        this.grid.Size = new Size(this.grid.Width, this.grid.Height - height);
                    }
                    else
                    {
                        int height = this.panelHeader.Height;
                        Point loc;
                        Point prevLoc = this.grid.Location;
                        loc = new Point(prevLoc.X, this.grid.Location.Y - height);
                        this.grid.Location = loc;
                        this.grid.Size = new Size(this.grid.Width, this.grid.Height + height);
                    }
                }
            }
        }

        private void menuHideHeader_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.setHeaderVisible(!this.panelHeader.Visible);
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
        #endregion

        /// <summary>
        /// Opens the product lookup, then returns focus to the code box. Errors from the lookup or
        /// from addProduct skip the refocus and go to ClientLib.errHandle.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                searchProduct();
                ClientLib.setFocus(this, this.txtStock);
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

        #region Items in context Menu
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
        /// Opens a multi-select product lookup for the code box's exchange and adds each chosen
        /// row's product_id in order. A null result adds nothing. An exception from one addProduct
        /// stops the rest of the list.
        /// </summary>
        private void searchProduct()
        {
            ViewLookupProduct viewLookupProduct = new ViewLookupProduct();
            IList selectedList = viewLookupProduct.showLookupMultiSelect(this, this.txtStock.exchangeCode);
            if (selectedList != null)
            {
                foreach (DataRow id in selectedList)
                {
                    addProduct(id["product_id"].ToString());
                }
            }
        }

        /// <summary>
        /// Removes the selected products after an optional Yes/No confirmation. The prompt appears
        /// only when the grid has a delete warning message, and any answer other than Yes cancels.
        /// Removal follows the same steps as grid_BeforeDeletingRecords; unsubscribing is left to
        /// grid_RowRemoved.
        /// </summary>
        private void menuRemoveProduct_Click(object sender, EventArgs e)
        {
            IList<Feeder> rowList = new ThreadSafeBindingList<Feeder>();

            try
            {
                if (!Library.isEmpty(grid.gridAttribute.deleteRowWarningMessage)
                    && ClientLib.showConfirm(this, ClientLib.getLocalizedString(grid.gridAttribute.deleteRowWarningMessage), MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                Feeder feeder;
                foreach (Row row in grid.Selection)
                {
                    feeder = (Feeder)row.DataObject;
                    rowList.Add(feeder);
                }

                foreach (Feeder eachRow in rowList)
                {
                    instrumentHashtable.Remove(eachRow.Instrument.Isin);

                    for (int j = 0; j < viewFeeders.Count; j++)
                    {
                        if (viewFeeders[j].Instrument.Isin.Equals(eachRow.Instrument.Isin))
                        {
                            _instruments.RemoveAt(j);
                            viewFeeders.RemoveAt(j);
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
        /// Sends a quote request through the OAPI controller only for products on exchange "HKF";
        /// other exchanges get an explanatory message instead. A null Feeder raises
        /// Error.NoRowSelected. Focus returns to the code box in every case.
        /// </summary>
        private void menuQuoteRequest_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Feeder selectedRow = (Feeder)grid.Selection[0].DataObject;

                if (selectedRow != null)
                {
                    string exchCode = selectedRow.Instrument.Exchange;
                    if (exchCode == "HKF")
                    {
                        string prodCode = selectedRow.Instrument.Code;
                        IOAPIController controller = (IOAPIController)ObjectRepository.getServerService(MTSServiceNames.OAPIController);
                        controller.sendQuoteRequest(prodCode);
                        ClientLib.showMessage(this, ClientInfo.msg("Msg.ActionCompleted", new String[] { "=ViewPriceQuoteSummary.QuoteRequest" }));
                    }
                    else
                    {
                        ClientLib.showMessage(this, ClientInfo.msg("ViewPriceQuoteSummary.NoQuoteRequest", new String[] { }));
                    }
                }
                else
                {
                    throw new AppException("Error.NoRowSelected");
                }
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                ClientLib.setFocus(this, this.txtStock);
            }
        }

        #endregion

        private void grid_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Relays grid row clicks to the host through RowClick, with this control as the sender. A
        /// handler's exception is reported rather than rethrown.
        /// </summary>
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


        /// <summary>
        /// Manual row moves are refused while any column is sorted, since the sort decides the row
        /// order. The exception is not caught by btnUp_Click or btnDown_Click.
        /// </summary>
        private void checkGridAutoSort()
        {
            if (grid.Headers[0].SortedColumns.Count > 0)
                throw new Exception("Please Disable Auto Sort In Order To Move Row Manually");
        }

        /// <summary>
        /// Swaps the contents of two tablePQ rows through a temporary row. It then points
        /// registeredStock at the rows that now hold each product id, so the map matches the table
        /// again.
        /// </summary>
        private void swapDataRow(int l_idx1, int l_idx2)
        {

            DataTable dt = tablePQ;
            DataRow dr_swap = dt.NewRow();
            Library.copyDataRow(dt.Rows[l_idx1], dr_swap);
            Library.copyDataRow(dt.Rows[l_idx2], dt.Rows[l_idx1]);
            Library.copyDataRow(dr_swap, dt.Rows[l_idx2]);
            dt.AcceptChanges();

            registeredStock[(dt.Rows[l_idx1]["product_id"].ToString())] = dt.Rows[l_idx1];
            registeredStock[(dt.Rows[l_idx2]["product_id"].ToString())] = dt.Rows[l_idx2];
        }

        /// <summary>
        /// Moves the focused row one place down by raising its ChildIndex, unless it is already
        /// last. The selection is cleared afterwards in either case.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            checkGridAutoSort();
            if (grid.FocusedRow != null && grid.FocusedRow.ChildIndex < grid.Rows.Count - 1)
            {
                grid.FocusedRow.ChildIndex += 1;
            }
            grid.Selection.Clear();
        }

        /// <summary>
        /// Mirror of btnDown_Click. It lowers ChildIndex unless the focused row is already first.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            checkGridAutoSort();
            if (grid.FocusedRow != null && grid.FocusedRow.ChildIndex > 0)
            {
                grid.FocusedRow.ChildIndex -= 1;
            }
            grid.Selection.Clear();

        }

        private void grid_DrawGridArea(object sender, DrawGridAreaEventArgs e)
        {
        }

        private void grid_ColumnMoved(object sender, ColumnActionEventArgs e)
        {
            debugOut("column moved");
        }

        private void grid_DragDrop(object sender, DragEventArgs e)
        {
            debugOut("drag/drop");
        }

        private void grid_DraggingColumnSet(object sender, ColumnSetActionCancelEventArgs e)
        {
            debugOut("dragging column set");
        }

        /// <summary>
        /// A font change alters the text height, so the row and header heights are recomputed.
        /// Errors go to Library.errHandle.
        /// </summary>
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
        /// When a product is picked in the code box's lookup, its exchange becomes the current
        /// exchange of both boxes, so the Return path builds the id with that exchange.
        /// </summary>
        private void txtStock_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
        {
            txtStock.exchangeCode = e.selectedRow["exchange_code"].ToString();
            this.txtExchange.Value = this.txtStock.exchangeCode;
        }

        private void grid_RecordsDeleted(object sender, EventArgs e)
        {
            tablePQ.AcceptChanges();
        }

        private void grid_LoadingRow(object sender, RowLoadEventArgs e)
        {
            DataRowView dataRow = e.Row.DataRow as DataRowView;

            if (dataRow != null)
            {
                try
                {
                    int decimal_denom = Library.toInt(dataRow["decimal_denominator"]);
                    if (decimal_denom != 0)
                    {
                        formatPrice(e, "nominal", decimal_denom);

                        formatPrice(e, "bid", decimal_denom);
                        formatPrice(e, "PD_bid_1", decimal_denom);
                        formatPrice(e, "PD_bid_2", decimal_denom);
                        formatPrice(e, "PD_bid_3", decimal_denom);
                        formatPrice(e, "PD_bid_4", decimal_denom);
                        formatPrice(e, "PD_bid_5", decimal_denom);
                        formatPrice(e, "ask", decimal_denom);
                        formatPrice(e, "PD_ask_1", decimal_denom);
                        formatPrice(e, "PD_ask_2", decimal_denom);
                        formatPrice(e, "PD_ask_3", decimal_denom);
                        formatPrice(e, "PD_ask_4", decimal_denom);
                        formatPrice(e, "PD_ask_5", decimal_denom);
                        formatPrice(e, "day_high", decimal_denom);
                        formatPrice(e, "day_low", decimal_denom);
                        formatPrice(e, "day_open", decimal_denom);
                        formatPrice(e, "prev_close", decimal_denom);
                        formatPrice(e, "last", decimal_denom);


                    }

                    String exchange_code = dataRow["exchange_code"].ToString();
                    String product_group = dataRow["product_group"].ToString();
                    e.Row.Cells["product_group_name"].Value = MTSClientInfo.getProductGroupName(exchange_code, product_group);
                }
                catch (Exception ex)
                {
                    Library.errHandle(this, ex);
                }
            }
        }

        /// <summary>
        /// Replaces a non-empty cell's display text with the formatted price from the overload
        /// below. The cell's value itself is left unchanged.
        /// </summary>
        private void formatPrice(RowLoadEventArgs e, String a_col, int a_decimal_denom)
        {
            if (!Library.isEmpty(e.Row.Cells[a_col].Value))
            {
                decimal price = Library.toDecimal(e.Row.Cells[a_col].Value);
                e.Row.Cells[a_col].Text = formatPrice(price, a_decimal_denom);
            }
        }

        /// <summary>
        /// With denominator 0 the number prints as a plain decimal: values smaller than 0.0001 in
        /// size keep their default form, and others drop trailing zeros with up to ten decimals, so
        /// 12.500 gives "12.5". Otherwise the fraction is scaled by ten to the denominator's digit
        /// count and shown over the denominator: 12.25 with 32 gives 0.25 * 100 = 25, so
        /// "12.25/32". A value of 12.0 gives "12".
        /// </summary>
        private String formatPrice(decimal a_num, int a_decimal_denom)
        {
            if (a_decimal_denom == 0)
            {
                if (Math.Abs(a_num) < 0.0001m)
                {
                    return a_num.ToString();
                }
                else
                {
                    return a_num.ToString("0.##########");
                }
            }
            else
            {
                int integer = (int)a_num;
                int decimalDigits = a_decimal_denom.ToString().Length; // if 100, it is 3
                int decimals = (int)((a_num - integer) * (decimal)Math.Pow(10, decimalDigits));
                if (decimals == 0)
                {
                    return integer.ToString();
                }
                else
                {
                    return integer.ToString() + "." + decimals.ToString().PadLeft(decimalDigits, '0') + "/" + a_decimal_denom;
                }

            }
        }

        /// <summary>
        /// Flashes a cell whenever the grid reports a changed Feeder field, with fading on. Last
        /// and last quantity flash green when Last rose above PrevLast, and red otherwise. Change
        /// flashes dark green when positive, else dark red. Depth prices flash green-yellow and
        /// depth volumes hot pink, both for 500 ms. Bid, ask, their quantities, volume, high and
        /// low flash orange for 500 ms. Other columns keep the grid's default colour and interval.
        /// </summary>
        private void grid_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
            Feeder feeder = (Feeder)e.Row.DataObject;
            if (e.DataField != null
                && feeder != null)
            {
                var color = this.grid.Highlighting.Color;
                var interval = this.grid.Highlighting.Interval;
                this.grid.Highlighting.Fading = true;
                switch (e.DataField.Id)
                {
                    case "History":
                        color = Color.Transparent;
                        break;
                    case "Last":
                    case "LastQty":
                        color = feeder.PrevLast < feeder.Last
                            ? Color.FromArgb(128, Color.Green)
                            : Color.FromArgb(128, Color.Red);
                        break;
                    case "Change":
                        double change = (double)e.Row[e.DataField.Id].Value;
                        color = Color.FromArgb(128, change > 0 ? Color.DarkGreen : Color.DarkRed);
                        break;
                    case "State":
                        FeederState state = (FeederState)e.Row[e.DataField.Id].Value;
                        color = Color.FromArgb(128, state == FeederState.Off
                            ? Color.DarkGreen : state == FeederState.Broken
                            ? Color.DarkRed : Color.DarkOrange);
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
                        color = Color.FromArgb(128, Color.GreenYellow);
                        interval = TimeSpan.FromMilliseconds(500.0);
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
                        color = Color.FromArgb(128, Color.HotPink);
                        interval = TimeSpan.FromMilliseconds(500.0);
                        break;
                    case "Bid":
                    case "BidQty":
                    case "Ask":
                    case "AskQty":
                    case "Volume":
                    case "Hi":
                    case "Low":
                        color = Color.FromArgb(128, Color.Orange);
                        interval = TimeSpan.FromMilliseconds(500);
                        // The Orders cell draws its bar from BidQty and AskQty, so it is repainted
                        // whenever one of these quote columns changes.
                        e.Row["Orders"].Invalidate();//invalidate
                        break;
                }

                e.Row[e.DataField.Id].Highlight(interval, color);
            }
        }

        /// <summary>
        /// Tints and rewrites cells as they are painted, using the row's Feeder. Bid-side cells get
        /// a faint dark-red tint, ask-side cells a faint dark-green tint, and last and nominal a
        /// faint blue. Change and change percent take a stronger green or red by sign. Each depth
        /// cell, price or volume column alike, shows its level's price and volume on two lines. The
        /// Orders cell is replaced by the bar from DrawOrders.
        /// </summary>
        private void grid_PaintCell(object sender, PaintCellEventArgs e)
        {
            Feeder feeder = (e.Cell.Row == null) ? null : (Feeder)e.Cell.Row.DataObject;

            if (e.Cell.Column != null && feeder != null)
            {
                switch (e.Cell.Column.Id)
                {
                    case "Bid":
                    case "BidQty":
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
                    case "LastQty":
                        PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkBlue));
                        break;
                    case "Change":
                        double change = (double)e.Cell.Value;

                        PaintHelper.AlphaBlend(e.Appearance, change > 0 ? Color.FromArgb(128, Color.DarkGreen) : change < 0 ? Color.FromArgb(128, Color.DarkRed)
                            : Color.Transparent);
                        break;
                    case "ChangePercent":
                        // e.Text is the grid's formatted text, so blanking depends on a zero
                        // change being formatted exactly as "0 %".
                        if (e.Text == zeroPrecentString)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            var changePercent = (double)e.Cell.Value;
                            PaintHelper.AlphaBlend(e.Appearance, changePercent > 0 ? Color.FromArgb(128, Color.DarkGreen) : changePercent < 0 ? Color.FromArgb(128, Color.DarkRed)
                                : Color.Transparent);
                        }
                        break;
                    case "Hi":
                    case "Low":
                    case "Volume":
                        PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(30, Color.Orange));
                        break;
                    case "State":
                        e.Text = string.Empty;
                        e.Image = FeederState.Off.Equals(e.Cell.Value) ? Properties.Resources.bullet_ball_glass_green
                            : FeederState.Broken.Equals(e.Cell.Value) ? Properties.Resources.bullet_ball_glass_red
                            : Properties.Resources.bullet_ball_glass_yellow;
                        break;
                    case "PD_ask_5":
                    case "PD_askvol_5":
                        // Example: price 101.5 with volume "20 (3)" paints "101.5" on one line and
                        // "20 (3)" below it. Volume "0" or an empty volume paints nothing for the
                        // whole level.
                        if (feeder.PD_askvol_5 == zeroString || feeder.PD_askvol_5 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_ask_5 + Environment.NewLine + feeder.PD_askvol_5;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                        }
                        break;
                    case "PD_ask_4":
                    case "PD_askvol_4":
                        if (feeder.PD_askvol_4 == zeroString || feeder.PD_askvol_4 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_ask_4 + Environment.NewLine + feeder.PD_askvol_4;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                        }
                        break;
                    case "PD_ask_3":
                    case "PD_askvol_3":
                        if (feeder.PD_askvol_3 == zeroString || feeder.PD_askvol_3 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_ask_3 + Environment.NewLine + feeder.PD_askvol_3;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                        }
                        break;
                    case "PD_ask_2":
                    case "PD_askvol_2":
                        if (feeder.PD_askvol_2 == zeroString || feeder.PD_askvol_2 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_ask_2 + Environment.NewLine + feeder.PD_askvol_2;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                        }
                        break;
                    case "PD_ask_1":
                    case "PD_askvol_1":
                        if (feeder.PD_askvol_1 == zeroString || feeder.PD_askvol_1 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_ask_1 + Environment.NewLine + feeder.PD_askvol_1;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                        }
                        break;
                    case "PD_bid_1":
                    case "PD_bidvol_1":
                        if (feeder.PD_bidvol_1 == zeroString || feeder.PD_bidvol_1 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_bid_1 + Environment.NewLine + feeder.PD_bidvol_1;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                        }
                        break;
                    case "PD_bid_2":
                    case "PD_bidvol_2":
                        if (feeder.PD_bidvol_2 == zeroString || feeder.PD_bidvol_2 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_bid_2 + Environment.NewLine + feeder.PD_bidvol_2;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                        }
                        break;
                    case "PD_bid_3":
                    case "PD_bidvol_3":
                        if (feeder.PD_bidvol_3 == zeroString || feeder.PD_bidvol_3 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_bid_3 + Environment.NewLine + feeder.PD_bidvol_3;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                        }
                        break;
                    case "PD_bid_4":
                    case "PD_bidvol_4":
                        if (feeder.PD_bidvol_4 == zeroString || feeder.PD_bidvol_4 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_bid_4 + Environment.NewLine + feeder.PD_bidvol_4;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                        }
                        break;
                    case "PD_bid_5":
                    case "PD_bidvol_5":
                        if (feeder.PD_bidvol_5 == zeroString || feeder.PD_bidvol_5 == string.Empty)
                        {
                            e.Text = string.Empty;
                        }
                        else
                        {
                            e.Text = feeder.PD_bid_5 + Environment.NewLine + feeder.PD_bidvol_5;
                            if (e.Text.Trim() == zeroString)
                            {
                                e.Text = string.Empty;
                            }
                            PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                        }
                        break;
                    case "History":
                        e.PaintBackground();
                        e.Parts &= ~PaintPart.Text;
                        break;
                    case "Orders":
                        e.PaintBackground();
                        e.Parts &= ~PaintPart.Text;
                        DrawOrders(feeder.BidQty, feeder.AskQty, e.Cell.VirtualBounds, e.Graphics);
                        break;
                }
            }
        }

        private void grid_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
        {
        }

        /// <summary>
        /// Plots the values from the right edge leftwards. Each value sits one step of bounds.Width
        /// / 40 further left, with an extra first point on the right edge. Values are scaled so
        /// that the range from min to max spans the cell height; when all values are equal, every
        /// point sits at half height.
        /// </summary>
        private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics)
        {
            if (list != null && list.Count > 0 && bounds.Height > 0)
            {
                var min = 0d;
                var max = 0d;

                foreach (var item in list)
                {
                    var v = (double)item;
                    min = min > 0 ? Math.Min(min, v) : v;
                    max = Math.Max(max, v);
                }

                var y = (max - min) / (bounds.Height);

                var points = new List<Point>();

                for (int i = 0; i < list.Count; i++)
                {
                    var v = list[i];
                    var d = y > 0 ? (int)((v - min) / y) - 1 : (bounds.Height / 2);
                    d = Math.Max(0, d);

                    var y1 = bounds.Y + d;
                    var x1 = bounds.Right - ((i + 1) * bounds.Width / 40);
                    if (points.Count == 0)
                        points.Add(new Point(bounds.Right, y1));
                    points.Add(new Point(x1, y1));
                }

                using (var p1 = new Pen(Color.Blue))
                {
                    graphics.DrawLines(p1, points.ToArray());
                }
            }
        }
        /// <summary>
        /// Draws the bid/ask balance bar three pixels below the cell top. The green part's length
        /// is the ask share of the width and the rest is red, with a triangle marking the split.
        /// The marker is clamped 3 pixels from either end and filled red in the left half, green
        /// otherwise. Example: bid 300, ask 100 in a 100-pixel cell gives 25 pixels green, 75 red
        /// and a red marker. Nothing is drawn unless one quantity is positive.
        /// </summary>
        private static void DrawOrders(long bid, long ask, Rectangle bounds, Graphics graphics)
        {
            using (var p1 = new Pen(Color.Red, 1))
            {
                using (var p2 = new Pen(Color.Green, 1))
                {
                    if (bid > 0 || ask > 0)
                    {
                        // bounds.Width * ask is computed in long arithmetic before the division,
                        // so the share is not truncated to zero first; 100 * 100 / 400 = 25.
                        var v = (int)(bounds.Width * ask / (bid + ask));
                        graphics.DrawLine(p2, new Point(bounds.X, bounds.Y + 3), new Point(bounds.Left + v - 1, bounds.Y + 3));
                        graphics.DrawLine(p1, new Point(bounds.Left + v, bounds.Y + 3), new Point(bounds.Right - 1, bounds.Y + 3));

                        v = Math.Max(v, 3);
                        v = Math.Min(v, bounds.Width - 3);

                        var points = new[] {
                            new Point(bounds.Left + v, bounds.Y + 3),
                            new Point(bounds.Left + v - 4, bounds.Y + 10),
                            new Point(bounds.Left + v + 4, bounds.Y + 10),
                        };

                        graphics.FillPolygon(v < (bounds.Width / 2) ? Brushes.Red : Brushes.Green, points);
                    }
                }
            }
        }

        private void grid_GroupingChanged(object sender, GridHeaderEventArgs e)
        {
        }

        /// <summary>
        /// Runs for each row the grid removes. It uses that row's Feeder to drop its Isin from
        /// registeredStock and to unsubscribe that Isin from Solace. Failures are reported and do
        /// not stop the removal.
        /// </summary>
        private void grid_RowRemoved(object sender, GridRowEventArgs e)
        {
            try
            {
                Feeder feeder = (Feeder)e.Row.DataObject;
                this.registeredStock.Remove(feeder.Instrument.Isin);
                this.solace.unsubscribePriceQuote(feeder.Instrument.Isin);
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
        }

        /// <summary>
        /// Opens a Solace chart form for the first selected Feeder. Unlike the other show handlers,
        /// it checks for an empty selection first and reports Error.NoRowSelected.
        /// </summary>
        private void menuShowChart2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (grid.Selection.Count > 0)
                {
                    Feeder row = (Feeder)grid.Selection[0].DataObject;
                    if (row != null)
                    {
                        string l_exchange = row.Instrument.Exchange;
                        string l_product = row.Instrument.Code;

                        UIFunctionForm form = UIFunctionForm.createForm(new ViewPriceQuoteSolaceChart());

                        UIMainForm.activeMainForm.showForm(form);
                        ((ViewPriceQuoteSolaceChart)form.view).setProduct(l_exchange, l_product);
                    }
                }
                else
                {                    
                    throw new AppException("Error.NoRowSelected");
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
    }
}

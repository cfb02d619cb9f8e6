/*
 * Shows a live price-quote list in which each registered product is one row of tablePQ, and
 * tablePQ is bound to a Janus grid. Products come in three ways: typing a code and pressing Enter,
 * the multi-select lookup, or the product list saved in settings. Every path ends in addProduct,
 * which creates the row, maps product_id to it in registeredStock and subscribes the product with
 * the feed receiver. receiver_MessageReceived finds the row through that map and copies field
 * strings and five depth levels into it. grid_LoadingRow and grid_FormattingRow then format prices
 * and colour the change only in the displayed cells. initializeUI must run once before any product
 * is added, because it creates the product_id column that the map, deletion, settings and quote
 * requests all read.
 */
using System.ComponentModel;
using Janus.Windows.GridEX;
using System.Collections;
using obmeno.info;
using lib.info;
using System;
using lib.ui.control;
using obmeno.veltevel.oapi;
using lib.service;
using obmeno.order;
using obmeno.pricefeed;
using lib.exception;
using obmeno.control;
using System.Windows.Forms;
using lib.events;
using System.Data;
using lib.ui.model;
using lib.ui.events;
using lib.ui.form;
using lib.ui.appform;
using System.Drawing;
using lib.util;

namespace obmeno.ui
{
    /// <summary>
    /// Takes the feed receiver and formGroupCode from ViewPriceQuote. The receiver's
    /// MessageReceived event is hooked in InitializeComponent, so updates can arrive as soon as a
    /// product is registered.
    /// </summary>
    public class ViewPriceQuoteList : ViewPriceQuote
    {
        /// <summary>
        /// The product and side from the last price context menu, kept for prefilling the order
        /// screen.
        /// </summary>
        public class SelectedProductInfo
        {
            public string exchange_code;
            public string product_code;
            /// <summary>
            /// Holds the side passed to showContextMenu. The value is compared there with
            /// BSFlag.Buy and BSFlag.Sell and later handed to the order input screen unchanged.
            /// </summary>
            public string bs_flag;
        }

        public UIGrid grid;
        /// <summary>
        /// Contains only tablePQ. Its locale is fixed to en-US in InitializeComponent.
        /// </summary>
        private System.Data.DataSet dataSet;
        /// <summary>
        /// One row per registered product. Column names match the feed's field names, so
        /// receiver_MessageReceived can find a column by name. Every column stores strings except
        /// expiry_date, which is DateTime, because no other DataType is set.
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
        /// <summary>
        /// Exchange picker in the header. setExchange can lock it, and getExchange reads its Text,
        /// not its Value.
        /// </summary>
        protected obmeno.control.TextBoxExchange txtExchange;
        private lib.ui.control.UIGridColumnStyle gsBid;
        private lib.ui.control.UIGridColumnStyle gsAsk;
        private lib.ui.control.UIGridColumnStyle gsTurnover;
        private lib.ui.control.UIGridColumnStyle gsHigh;
        private lib.ui.control.UIGridColumnStyle gsLow;
        private lib.ui.control.UIGridColumnStyle gsPrevClose;
        private lib.ui.control.UIGridColumnStyle gsOpen;
        /// <summary>
        /// Price menus opened by showContextMenu, one per side. Each one reports the chosen price
        /// back through ActionPerformed as e.state.
        /// </summary>
        private obmeno.control.ContextMenuPrice contextMenuBuy;
        private obmeno.control.ContextMenuPrice contextMenuSell;
        protected lib.ui.control.UIContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuResetSummaryView;
        private System.Windows.Forms.MenuItem menuResetMarketDepthView;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        /// <summary>
        /// Holds a single row with the product, grid, font and hide_header columns. getMiscSettings
        /// serialises it and setMiscSettings reads it back.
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
        /// <summary>
        /// Product code box. Enter adds the typed code for the current exchange, and picking from
        /// its lookup also switches the exchange picker.
        /// </summary>
        protected obmeno.control.TextBoxProduct txtStock;
        private System.Windows.Forms.MenuItem menuShowDetail;
        private System.Windows.Forms.MenuItem menuItem3;
        private lib.ui.control.UIGridColumnStyle gsChg;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn colChange;
        private System.Data.DataColumn colBidVol;
        private System.Data.DataColumn colAskVol;
        private lib.ui.control.UIGridColumnStyle gsBidVol;
        private lib.ui.control.UIGridColumnStyle gsAskVol;
        private lib.ui.control.UIGridColumnStyle gsExchange;
        private System.Windows.Forms.MenuItem menuShowPriceDepth;
        /// <summary>
        /// Holds the exchange picker, product box, search button, message label and the up and down
        /// buttons. setHeaderVisible hides it and gives its height to the grid.
        /// </summary>
        protected lib.ui.control.UIPanel panelHeader;
        private System.Windows.Forms.MenuItem menuHideHeader;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Data.DataColumn dataColumn1;
        private System.Windows.Forms.MenuItem menuAddProduct;
        private lib.ui.control.UIButton btnSearch;
        private System.Windows.Forms.MenuItem menuRemoveProduct;
        private System.Windows.Forms.MenuItem menuQuoteRequest;
        private System.Windows.Forms.MenuItem menuItem4;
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
        private System.Windows.Forms.MenuItem menuShowChart;
        private System.Data.DataColumn dataColumn7;
        private lib.ui.control.UIGridColumnStyle gsProductGroupName;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private lib.ui.control.UIGridColumnStyle gsContractMonth;
        private lib.ui.control.UIGridColumnStyle gsExpiryDate;
        private System.Windows.Forms.MenuItem menuShowTrade;
        private System.Data.DataColumn dataColumn10;
        private lib.ui.control.UIGridColumnStyle gsOpenContract;
        private System.Windows.Forms.MenuItem menuShowChart2;

        /// <summary>
        /// Raised from grid_RowClick with this control as sender and the grid's own mouse
        /// arguments.
        /// </summary>
        public event MouseEventHandler RowClick;

        /// <summary>
        /// Raised with empty arguments, so a handler cannot tell which product is about to be
        /// added.
        /// </summary>
        public event EventHandler AddingProduct;

        /// <summary>
        /// Maps product_id ("exchange:product") to that product's DataRow in tablePQ. Add, delete
        /// and swap must all keep it in step with the table, because feed messages find their row
        /// only through this map.
        /// </summary>
        private IDictionary registeredStock = new Hashtable();

        /// <summary>
        /// Designer setup runs first and also subscribes to receiver.MessageReceived. The
        /// product_id column is not created here but in initializeUI.
        /// </summary>
        public ViewPriceQuoteList()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {           
        }

        /// <summary>
        /// The designer container was handed to each column style and to both price menus when they
        /// were created. It is released only on an explicit dispose, while the base call runs in
        /// both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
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
            Janus.Windows.GridEX.GridEXLayout grid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteList));
            Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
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
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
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
            this.contextMenuBuy = new obmeno.control.ContextMenuPrice(this.components);
            this.contextMenuSell = new obmeno.control.ContextMenuPrice(this.components);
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
            // receiver
            // 
            this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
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
            this.menuShowChart2.Text = "=ViewPriceQuoteSummary.ShowChart3";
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
            this.grid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.DataSource = this.tablePQ;
            grid_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.grid.DesignTimeLayout = grid_DesignTimeLayout;
            this.grid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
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
            this.gsOpenContract});
            this.grid.gridAttribute.showRecordNavigator = false;
            this.grid.Location = new System.Drawing.Point(4, 30);
            this.grid.Name = "grid";
            this.grid.noScrollWhenRowClick = true;
            this.grid.Size = new System.Drawing.Size(426, 187);
            this.grid.TabIndex = 0;
            this.grid.TabStop = false;
            this.grid.RowClick += new System.Windows.Forms.MouseEventHandler(this.grid_RowClick);
            this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_MouseUp);
            this.grid.RecordsDeleted += new System.EventHandler(this.grid_RecordsDeleted);
            this.grid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grid_LoadingRow);
            this.grid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grid_FormattingRow);
            this.grid.BeforeDeletingRecords += new System.ComponentModel.CancelEventHandler(this.grid_BeforeDeletingRecords);
            this.grid.FontChanged += new System.EventHandler(this.grid_FontChanged);
            this.grid.DrawGridArea += new Janus.Windows.GridEX.DrawGridAreaEventHandler(this.grid_DrawGridArea);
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
            this.gsChg.headerText = "=PQ.Trend";
            this.gsChg.key = "chg";
            // 
            // gsMktStatus
            // 
            this.gsMktStatus.headerText = "[Market][Status]";
            this.gsMktStatus.key = "mkt_status";
            // 
            // gsLast
            // 
            this.gsLast.headerText = "=PQ.Last";
            this.gsLast.key = "last";
            // 
            // gsLastVol
            // 
            this.gsLastVol.headerText = "=PQ.LastVol";
            this.gsLastVol.key = "last_vol";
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
            // txtExchange
            // 
            this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
            this.txtExchange.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtExchange_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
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
            this.panelHeader.Size = new System.Drawing.Size(429, 26);
            this.panelHeader.TabIndex = 23;
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.BackgroundImage = global::obmeno.Properties.Resources._1uparrow_32;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUp.imageSize = new System.Drawing.Size(24, 24);
            this.btnUp.Location = new System.Drawing.Point(401, 0);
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
            this.btnDown.Location = new System.Drawing.Point(373, 0);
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
            this.lblMessage.Size = new System.Drawing.Size(136, 25);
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
            // ViewPriceQuoteList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.grid);
            this.Name = "ViewPriceQuoteList";
            this.Size = new System.Drawing.Size(437, 235);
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
        /// Forwards to Library.debugOut with this control as the source. It is used for skipped
        /// expired products and for a few grid diagnostics.
        /// </summary>
        private void debugOut( object a_msg, params object[] a_param ) { Library.debugOut( this, a_msg, a_param ); }

        /// <summary>
        /// Applies a product's own settings (from its product master row) to the list; the list
        /// itself has none, subclasses that show per-product settings override it.
        /// </summary>
        protected virtual void setProductSettings( DataRow a_row )
        {
        }

        /// <summary>
        /// Fixes the exchange and locks the picker, so products can only be typed for that
        /// exchange.
        /// </summary>
        public void setExchange( string a_exchange )
        {
            this.txtExchange.Value = a_exchange;
            // Nothing in this class sets Enabled back to true, so the exchange stays fixed for the
            // life of the control.
            this.txtExchange.Enabled = false;
        }

        public void setMessage( string a_message )
        {
            // The label sits inside panelHeader, so the message disappears when the header is
            // hidden.
            this.lblMessage.Text = a_message;
        }

        /// <summary>
        /// Builds the signed parts of the change text. Zero gives "0". A negative value is
        /// formatted as its magnitude with "-" in front, so -0.5 with denom 0 gives "-0.5".
        /// </summary>
        private string formatSignAndNumber( decimal a_num, int a_decimal_denom )
        {
            if ( a_num > 0 )
            {
                // formatPrice with a non-zero denominator truncates its input. The sign is
                // therefore added outside and only the magnitude is formatted, which keeps
                // negatives from being truncated toward zero in the wrong direction.
                return "+" + this.formatPrice( a_num, a_decimal_denom );
            }
            else if ( a_num < 0 )
            {
                return "-" + this.formatPrice( -a_num, a_decimal_denom );
            }
            // Zero is returned as a literal and skips denominator formatting entirely, so a flat
            // change never shows a fraction.
            return "0";
        }

        /// <summary>
        /// Applies one price-feed message to the product's row. Messages for products not in
        /// registeredStock are ignored. EndEdit sits in finally so the row leaves edit mode even if
        /// a field fails.
        /// </summary>
        protected virtual void receiver_MessageReceived( object sender, obmeno.pricefeed.PriceQuoteReceiverEventArgs e )
        {
            // The id must use the same "exchange:product" form that addProduct stores, or the
            // lookup misses and the message is silently dropped.
            string pid = e.data.product_id;
            DataRow row = registeredStock[pid] as DataRow;
            if ( row != null )
            {
                try
                {
                    // BeginEdit defers row-level change events and constraint checks until EndEdit
                    // in the finally block, so the many field writes below are applied as one
                    // edit.
                    row.BeginEdit();

                    // The array is indexed by PQField ordinal. Index j is turned into a column
                    // name through PQMapping and cast to PQField in the switch below.
                    object[] attrAry = e.data.getAllData();
                    for ( int j = 0; j < attrAry.Length; j++ )
                    {
                        // Only string entries are copied. A null entry is a field this message
                        // does not carry, so the cell keeps its previous value.
                        if ( attrAry[j] != null && attrAry[j] is string )
                        {
                            string name = PQMapping.getAttribute( j ).fieldName;

                            string newValue = (string)attrAry[j];

                            // DataColumnCollection's string indexer returns null for an unknown
                            // name instead of throwing, which is what makes the null check work.
                            DataColumn col = tablePQ.Columns[name];
                            // Feed fields with no matching column in tablePQ are skipped.
                            if ( col != null )
                            {
                                // The raw feed string is stored. Price formatting happens only at
                                // display time in grid_LoadingRow, so the stored value stays
                                // usable for later calculations such as chg.
                                row[col] = newValue;
                            }
                            // Only a new nominal or prev_close triggers a recalculation of chg.
                            // Every other field continues to the next one. When both arrive in one
                            // message, chg is computed twice and the second pass sees both new
                            // values.
                            switch ( (obmeno.pricefeed.PQField)j )
                            {
                                case obmeno.pricefeed.PQField.nominal:
                                case obmeno.pricefeed.PQField.prev_close:
                                    break;
                                default:
                                    continue;
                            }

                            // Both values are read back from the row, so the one just written is
                            // already included.
                            decimal lprevClose = Library.toDecimal( row["prev_close"] );
                            decimal lnominal = Library.toDecimal( row["nominal"] );
                            // A zero on either side blanks chg. This avoids dividing by a zero
                            // previous close.
                            if ( lprevClose == 0 || lnominal == 0 )
                            {
                                row["chg"] = "";
                            }
                            else
                            {
                                // The denominator comes from this message, not from the row.
                                // Prices are converted with it before subtracting, and the
                                // difference is converted back for display. Example with converted
                                // values: previous close 100 and nominal 102 give lchange 2 and
                                // percent 2 * 100 / 100 = 2, shown as "(+2%)". The percent is
                                // rounded to 2 places and formatted with denom 0, so it is always
                                // decimal.
                                int ldenom = Library.toInt( e.data.getValue( obmeno.pricefeed.PQField.decimal_denominator ) );
                                decimal lchange = MTSInfo.toNAVPrice( lnominal, ldenom ) - MTSInfo.toNAVPrice( lprevClose, ldenom );
                                // The text has the form "<signed change> (<signed percent>%)".
                                // grid_FormattingRow reads only its first character to choose the
                                // up or down colour.
                                row["chg"] = this.formatSignAndNumber( MTSInfo.toPriceFromNAV( lchange, ldenom ), ldenom )
                                    + " (" + this.formatSignAndNumber( Library.round( lchange * 100 / MTSInfo.toNAVPrice( lprevClose, ldenom ), 2 ), 0 ) + "%)";
                            }
                        }
                    }
                    // Depth levels are refreshed after the scalar fields on every message.
                    this.updateDataRowList( row, e.data, PQFieldList.PD_Bid );
                    // The ask side works like the bid side. Each call leaves its five levels
                    // untouched when the message carries no list for that side.
                    this.updateDataRowList( row, e.data, PQFieldList.PD_Ask );
                }
                finally
                {
                    // There is no catch, so an exception from the loop still propagates to the
                    // receiver after the row leaves edit mode.
                    row.EndEdit();
                }
            }

        }

        /// <summary>
        /// Copies one field by the name PQMapping gives it and leaves the cell alone when the
        /// message has no value for that field.
        /// </summary>
        private void updateDataRow( DataRow a_row, obmeno.pricefeed.PriceQuoteData a_data,
            obmeno.pricefeed.PQField a_field )
        {
            // Writes the field only when the message carries it. The mapped field name must be a
            // tablePQ column.
            string s = a_data.getValue( a_field );
            if ( s != null )
            {
                // Unlike the loop in receiver_MessageReceived, an unknown name throws here,
                // because DataRow's string indexer requires the column to exist.
                a_row[PQMapping.getAttribute( (int)a_field ).fieldName] = s;
            }
        }

        /// <summary>
        /// Writes exactly five depth levels from the list for one side. Column names are built from
        /// the field's base name: base "PD_bid" gives "PD_bid_1" and "PD_bidvol_1". These must
        /// match the tablePQ column names, or the row indexer throws. Levels beyond five are
        /// ignored. A null list leaves the row untouched.
        /// </summary>
        private void updateDataRowList( DataRow a_row, obmeno.pricefeed.PriceQuoteData a_data,
            obmeno.pricefeed.PQFieldList a_field )
        {
            // Each list entry is itself a PriceQuoteData that holds one level's price, volume and
            // order count.
            IList data = a_data.getValueList( a_field );
            if ( data != null )
            {
                for ( int k = 0; k < 5; k++ )
                {
                    // The base name is the same on all five passes. It comes from the mapping of
                    // the PQFieldList value, not from the level.
                    string lbaseColId = PQMapping.getAttribute( (int)a_field ).fieldName ;
                    // Levels missing from this message are blanked, so a shorter book does not
                    // leave stale deeper levels.
                    if ( k < data.Count )
                    {
                        // List position 0 fills the columns with suffix 1, so the depth number
                        // shown is k + 1.
                        obmeno.pricefeed.PriceQuoteData oneLevel = (obmeno.pricefeed.PriceQuoteData)data[k];
                        string lprice = oneLevel.getValue( obmeno.pricefeed.PQField.pd_price );
                        string lvol = oneLevel.getValue( obmeno.pricefeed.PQField.pd_volume );
                        string lnoOfOrds = oneLevel.getValue( obmeno.pricefeed.PQField.pd_noord );
                        a_row[lbaseColId + "_" + ( k + 1 )] = lprice;
                        // The order count, when present, is appended to the volume. Volume "500"
                        // with 3 orders shows as "500 (3)".
                        a_row[lbaseColId + "vol" + "_" + ( k + 1 )] = lvol 
                            + ( Library.isEmpty(lnoOfOrds) ? "" : " (" + lnoOfOrds + ")" );
                    }
                    else
                    {
                        a_row[lbaseColId + "_" + ( k + 1 )] = "";
                        a_row[lbaseColId + "vol" + "_" + ( k + 1 )] = "";
                    }
                }
            }
        }

        /// <summary>
        /// The feed subscription and map entry are removed before the rows go, while their fields
        /// can still be read. If anything fails, the whole deletion is cancelled, but entries
        /// already handled in the loop stay unregistered.
        /// </summary>
        private void grid_BeforeDeletingRecords( object sender, CancelEventArgs e )
        {
            try
            {
                // Rows are read while the grid still holds them, so product_id and both codes can
                // still be read.
                DataRow[] rowAry = grid.getSelectedRows();
                foreach ( DataRow row in rowAry )
                {
                    registeredStock.Remove( row["product_id"].ToString() );
                    // Unsubscribes with the same exchange and product code pair that addProduct
                    // registered.
                    receiver.unregisterProductCode( row["exchange_code"].ToString(), row["product_code"].ToString() );
                }
            }
            catch ( Exception e1 )
            {
                ClientLib.errHandle( this, e1 );
                // Cancel stops the grid from deleting any of the selected rows, including ones
                // whose map entry was already removed.
                e.Cancel = true;
            }
        }

        private void grid_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
        {
        }

        /// <summary>
        /// Gives every column its own column set spanning both column-set rows. Each depth price
        /// set is then rebuilt with the price on row 0 and its volume on row 1. Column headers are
        /// switched off, so the set captions act as headers.
        /// </summary>
        private void initColumnSet()
        {
            // Two column-set rows per grid row let a depth set stack the price above its volume.
            this.grid.RootTable.ColumnSetRowCount = 2;

            GridEXColumnSet cset;
            foreach ( GridEXColumn col in this.grid.RootTable.Columns )
            {
                // One set per column, keyed by the column key. The depth loop below finds the
                // price sets by those keys.
                cset = this.grid.RootTable.ColumnSets.Add();
                cset.ColumnCount = 1;
                cset.Caption = col.Caption;
                cset.Key = col.Key;
                cset.Width = col.Width;
                cset.Add( col, 0, 0, 2, 1 );
                cset.HeaderStyle.ForeColor = col.HeaderStyle.ForeColor;
            }
            for ( int i = 1 ;i <= 5; i++ )
            {
                cset = this.grid.RootTable.ColumnSets["PD_bid_" + i];
                // Clear removes the price column placed by the first loop, so it can be re-added
                // on row 0 without the two-row span.
                cset.Clear();
                cset.Add( this.grid.RootTable.Columns["PD_bid_" + i], 0, 0 );
                cset.Add( this.grid.RootTable.Columns["PD_bidvol_" + i], 1, 0 );

                cset = this.grid.RootTable.ColumnSets["PD_ask_" + i];
                cset.Clear();
                cset.Add( this.grid.RootTable.Columns["PD_ask_" + i], 0, 0 );
                cset.Add( this.grid.RootTable.Columns["PD_askvol_" + i], 1, 0 );
            }

            this.grid.RootTable.ColumnHeaders = InheritableBoolean.False;

            //column set style
            this.grid.RootTable.CellLayoutMode = Janus.Windows.GridEX.CellLayoutMode.UseColumnSets;
        }

        /// <summary>
        /// product_id is added at runtime. It is the key for registeredStock, for saved settings
        /// and for quote requests. Columns must be styled before initColumnSet copies header
        /// colours into the column sets, and the summary view is applied last.
        /// </summary>
        public override void initializeUI()
        {
            // Base setup runs first. Everything below styles the grid that the base view has
            // prepared.
            base.initializeUI();

            // Initialised before it is merged into the grid's default context menu a few lines
            // below.
            contextMenu.initializeUI();

            // Adding this column is not guarded. A second call to initializeUI would throw,
            // because DataColumnCollection.Add rejects a duplicate name. addProduct, deletion and
            // settings all read or write this column, so no product may be added before this line
            // has run.
            this.tablePQ.Columns.Add( "product_id", typeof( string ) );

            ContextMenu lcMenu = grid.createDefaultContextMenu();
            // The grid's default menu items and this control's items appear together in one
            // right-click menu.
            lcMenu.MergeMenu( this.contextMenu );

            //negative value will appear in red
            this.grid.FormatStyles[obmeno.order.BSFlag.Buy].ForeColor = obmeno.info.MTSInfo.getBSFlagColor( obmeno.order.BSFlag.Buy );
            this.grid.FormatStyles[obmeno.order.BSFlag.Sell].ForeColor = obmeno.info.MTSInfo.getBSFlagColor( obmeno.order.BSFlag.Sell );
            // PRICE_UP and PRICE_DOWN are the two styles grid_FormattingRow chooses between, based
            // on the sign of chg.
            this.grid.FormatStyles["PRICE_UP"].ForeColor = obmeno.info.MTSInfo.getPriceChangeColor( 1 );
            this.grid.FormatStyles["PRICE_DOWN"].ForeColor = obmeno.info.MTSInfo.getPriceChangeColor( -1 );

            foreach ( GridEXColumn col in this.grid.RootTable.Columns )
            {
                // The wider columns hold text. The change column also holds a percentage.
                if ( col.Key == "name" || col.Key == "product_id" || col.Key == "chg" )
                {
                    col.Width = 100;
                }
                else
                {
                    col.Width = 50;
                }
            }

            // Top-of-book bid and bid volume take the buy colour for both cell and header. The ask
            // columns below take the sell colour.
            this.grid.RootTable.Columns["bid"].CellStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Buy];
            this.grid.RootTable.Columns["bid"].HeaderStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Buy];
            this.grid.RootTable.Columns["bid_vol"].CellStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Buy];
            this.grid.RootTable.Columns["bid_vol"].HeaderStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Buy];
            this.grid.RootTable.Columns["ask"].CellStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Sell];
            this.grid.RootTable.Columns["ask"].HeaderStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Sell];
            this.grid.RootTable.Columns["ask_vol"].CellStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Sell];
            this.grid.RootTable.Columns["ask_vol"].HeaderStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Sell];

            // Applies the same colours to all five depth levels on both sides, for prices and
            // volumes.
            for ( int i = 1 ;i <= 5; i++ )
            {
                this.grid.RootTable.Columns["PD_bid_" + i].CellStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Buy];
                this.grid.RootTable.Columns["PD_bid_" + i].HeaderStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Buy];
                this.grid.RootTable.Columns["PD_bidvol_" + i].CellStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Buy];
                this.grid.RootTable.Columns["PD_bidvol_" + i].HeaderStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Buy];
                this.grid.RootTable.Columns["PD_ask_" + i].CellStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Sell];
                this.grid.RootTable.Columns["PD_ask_" + i].HeaderStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Sell];
                this.grid.RootTable.Columns["PD_askvol_" + i].CellStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Sell];
                this.grid.RootTable.Columns["PD_askvol_" + i].HeaderStyle = this.grid.FormatStyles[obmeno.order.BSFlag.Sell];
            }

            initColumnSet();
            // The menu handler is called directly, so a failure in the view switch is reported
            // through errHandle instead of escaping initializeUI.
            this.menuResetSummaryView_Click( this, EventArgs.Empty );
        }

        private void ViewPriceQuoteList_Load( object sender, EventArgs e )
        {
            // Focus starts in the product box so a code can be typed as soon as the view appears.
            ClientLib.setFocus( this, this.txtStock );
        }

        public override void initializeUIForm()
        {
            base.initializeUIForm();
        }

        private void contextMenuBuy_ActionPerformed( object sender, StateEventArgs e )
        {
            // e.state carries the price the user chose in the menu, converted to decimal before it
            // goes to the order screen.
            this.openOrderInput( Library.toDecimal( e.state ) );
        }

        private void contextMenuSell_ActionPerformed( object sender, StateEventArgs e )
        {
            this.openOrderInput( Library.toDecimal( e.state ) );
        }

        /// <summary>
        /// Null until showContextMenu has run. openOrderInput reads it, so a price menu action must
        /// always follow a showContextMenu call.
        /// </summary>
        private SelectedProductInfo selectedProduct;
        /// <summary>
        /// Uses the product and side saved by the last showContextMenu call. The buy and sell
        /// handlers are identical because the side comes from selectedProduct.
        /// </summary>
        private void openOrderInput( decimal a_price )
        {
            string l_exchange_code = selectedProduct.exchange_code;
            string l_product_code = selectedProduct.product_code;
            string l_bs_flag = selectedProduct.bs_flag;
            decimal l_price = a_price;
            // Passes the base view's formGroupCode together with side, exchange, product and the
            // chosen price.
            MTSClientInfo.fillDataToOrderInputScreen( this, this.formGroupCode, l_bs_flag, l_exchange_code, l_product_code, l_price );
        }

        /// <summary>
        /// The buy menu uses the effective bid and the sell menu the effective ask, both taken from
        /// bid, ask and nominal. The product is kept in selectedProduct because the menu callback
        /// carries only the chosen price. The product must exist in the master data, or the lookup
        /// row cannot be read.
        /// </summary>
        public void showContextMenu( string a_bs, DataRow a_row, int a_x, int a_y )
        {
            // These are the raw stored strings. The formatted text the grid shows has no effect on
            // them.
            decimal lbid = Library.toDecimal( a_row["bid"] );
            decimal lask = Library.toDecimal( a_row["ask"] );
            decimal lnominal = Library.toDecimal( a_row["nominal"] );
            string l_exchange_code = a_row["exchange_code"].ToString();
            string l_product_code = a_row["product_code"].ToString();

            // The master-data row supplies the ps_code, sub type and decimal denominator that the
            // price menu needs.
            DataRow lpsRow = obmeno.info.MTSClientInfo.getProductByCode( l_exchange_code, l_product_code );
            string ls_code = lpsRow["ps_code"].ToString();
            string l_product_sub_type = lpsRow["product_sub_type"].ToString();
            decimal denom = Library.toDecimal( lpsRow["decimal_denom"] );

            // {0} and {1} are left for the price menu to fill in.
            string ltext = l_product_code + "  " +
                ClientInfo.msg( "Price" ) + " : {0} ({1})";

            // A new object on every call, so the previous selection is replaced and not merged.
            selectedProduct = new SelectedProductInfo();
            selectedProduct.bs_flag = a_bs;
            selectedProduct.exchange_code = l_exchange_code;
            selectedProduct.product_code = l_product_code;

            decimal lprice = 0;
            // A side other than Buy or Sell shows no menu, but selectedProduct has already been
            // replaced with that side.
            if ( a_bs == BSFlag.Buy )
            {
                lprice = obmeno.pricefeed.PriceFeedData.getEffectiveBid( lbid, lask, lnominal );
                contextMenuBuy.show( this.grid, lprice, denom, ls_code, l_product_sub_type, l_exchange_code, ltext, a_x, a_y, true );
            }
            else if ( a_bs == BSFlag.Sell )
            {
                lprice = obmeno.pricefeed.PriceFeedData.getEffectiveAsk( lbid, lask, lnominal );
                contextMenuSell.show( this.grid, lprice, denom, ls_code, l_product_sub_type, l_exchange_code, ltext, a_x, a_y, true );
            }
        }

        public int rowCount
        {
            // Counts the grid's rows, not tablePQ's.
            get { return this.grid.RowCount; }
        }

        /// <summary>
        /// a_id must be "exchange:product". Without a ':' the second element is missing and an
        /// exception is thrown. A product already in the map is not added twice, but the feed
        /// registration call is still made every time.
        /// </summary>
        protected void addProduct( string a_id )
        {
            // Example: "HKF:12345" gives exchange "HKF" and product "12345". Any further ':' parts
            // are ignored.
            string[] lAry = a_id.Split( ':' );
            string exchange_id = lAry[0];
            string product_id = lAry[1];
            // The check uses the full id, so the same code under another exchange is a separate
            // entry.
            if ( !registeredStock.Contains( a_id ) )
            {
                // AddingProduct is raised only for products not yet in the list, before their row
                // exists.
                if ( AddingProduct != null )
                {
                    AddingProduct( this, EventArgs.Empty );
                }
                DataRow lnewRow = tablePQ.NewRow();
                lnewRow["product_id"] = a_id;
                lnewRow["exchange_code"] = exchange_id;
                lnewRow["product_code"] = product_id;
                // Looked up by the full id. copyDataRow then reads only the three listed columns
                // from it.
                DataRow lpsRow = obmeno.info.MTSClientInfo.getProductById( a_id );
                // Only expiry_date, product_group and contract_month come from the product master
                // row. Prices arrive later from the feed.
                Library.copyDataRow( lpsRow, lnewRow, "expiry_date, product_group, contract_month", null );

                // The map entry is set before the row is added. AcceptChanges then leaves the new
                // row Unchanged, matching the other rows.
                registeredStock[a_id] = lnewRow;
                tablePQ.Rows.Add( lnewRow );
                tablePQ.AcceptChanges();
            }

            // Registration uses the two split parts, not the full id, and it happens outside the
            // duplicate check.
            receiver.registerProductCode( exchange_id, product_id );
        }

        /// <summary>
        /// Virtual so a subclass can supply the exchange from elsewhere. The Enter path and
        /// txtExchange_ValueChanged read it here, while searchProduct uses txtStock.exchangeCode
        /// instead.
        /// </summary>
        protected virtual string getExchange()
        {
            return this.txtExchange.Text;
        }

        private void txtStock_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
        {
            // Only Return adds a product. Other keys are left to the text box.
            if ( e.KeyCode == Keys.Return )
            {
                try
                {
                    // Both an exchange and a product code are needed. The typed code is normalised
                    // for the exchange before the id is built.
                    if ( !Library.isEmpty( txtStock.Text ) && !Library.isEmpty( getExchange() ) )
                    {
                        string lexchangeCode = getExchange();
                        string lunformattedProductCode = this.txtStock.Text;
                        string lproductCode = obmeno.info.MTSInfo.formatProductCode( lexchangeCode, lunformattedProductCode );
                        string lproductId = lexchangeCode + ":" + lproductCode;
                        DataRow lpsRow = obmeno.info.MTSClientInfo.getProductByCode( lexchangeCode, lproductCode );
                        addProduct( lproductId );
                    }
                }
                catch ( Exception exp )
                {
                    // Errors are shown and not rethrown, so the key event always ends normally.
                    ClientLib.errHandle( this, exp );
                }
                finally
                {
                    // Runs on success and on failure, so the next code can be typed straight over
                    // the old one.
                    this.txtStock.SelectAll();
                    ClientLib.setFocus( this, this.txtStock );
                }
            }
        }

        private void menuResetSummaryView_Click( object sender, EventArgs e )
        {
            try
            {
                resetToSummaryView();
            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
        }

        /// <summary>
        /// With a single visible column-set row (summary view), the row height is pinned to the
        /// font size plus the first column's margins. Example: 9pt with margins 2 and 2 gives 13.
        /// Depth view, with two rows per set, uses -1 instead.
        /// </summary>
        private void recalcColumnSetRowCount()
        {
            if ( this.grid.isSingleColumnSetVisibleRow() )
            {
                int lsizeFac = 0;
                if ( this.grid.RootTable.Columns.Count > 0 )
                {
                    lsizeFac = this.grid.RootTable.Columns[0].TopMargin + this.grid.RootTable.Columns[0].BottomMargin;
                }
                // SizeInPoints is truncated to int before the margins are added, so a 9.75pt font
                // counts as 9.
                this.grid.RootTable.RowHeight = (int)this.grid.Font.SizeInPoints + lsizeFac;
            }
            else
            {
                this.grid.RootTable.RowHeight = -1;
            }
        }

        protected void resetToSummaryView()
        {
            // Each view shows its own fixed column list. Row height is recalculated because the
            // number of visible column-set rows can change, and the selection returns to the first
            // row.
            this.grid.setColumnsVisible( "product_code,name,nominal,chg,bid_vol,bid,ask,ask_vol,day_volume,day_turnover,day_high,day_low,prev_close,mkt_status", true );
            // The visible column list decides how many column-set rows show, so row height is
            // recalculated after every view switch.
            recalcColumnSetRowCount();
            if ( this.grid.RowCount > 0 )
            {
                this.grid.MoveFirst();
                this.grid.EnsureVisible( 0 );
            }
        }
        
        protected void resetToMarketDepthView()
        {
            // Bid levels run from 5 down to 1 and ask levels from 1 up to 5, so the best bid and
            // best ask sit next to each other in the middle.
            this.grid.setColumnsVisible( "product_code,name,PD_bid_5,PD_bid_4,PD_bid_3,PD_bid_2,PD_bid_1,PD_ask_1,PD_ask_2,PD_ask_3,PD_ask_4,PD_ask_5,nominal,chg,day_volume,mkt_status", true );
            recalcColumnSetRowCount();
            if ( this.grid.RowCount > 0 )
            {
                this.grid.MoveFirst();
                this.grid.EnsureVisible( 0 );
            }
        }

        private void menuResetMarketDepthView_Click( object sender, EventArgs e )
        {
            try
            {
                resetToMarketDepthView();
            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
        }

        private void menuShowDetail_Click( object sender, EventArgs e )
        {
            try
            {
                // The wait cursor is restored in finally on every path, including the thrown
                // FeatureNotEnabled.
                Cursor.Current = Cursors.WaitCursor;

                // When no row is selected and this gives null, the menu does nothing and shows no
                // message.
                DataRow lrow = this.grid.getSelectedRow();

                if ( lrow != null )
                {
                    string exId = lrow["exchange_code"].ToString();
                    string prodId = lrow["product_code"].ToString();

                    UIFunctionForm pneForm;

                    // Only VELTEVEL has a detail window. Other exchanges raise FeatureNotEnabled.
                    if ( exId == "VELTEVEL" )
                    {
                        // The form is fetched by its registered function name, not created here.
                        pneForm = UIMainForm.activeMainForm.getFunctionForm( "MTS.PriceQuoteDetailVELTEVEL" );
                    }
                    else
                    {
                        throw new AppException( "Error.FeatureNotEnabled" );
                    }

                    // The form is shown before setProduct. Its view is cast to
                    // ViewPriceQuoteDetail, so a form with any other view type would throw
                    // InvalidCastException, which errHandle then reports.
                    UIMainForm.activeMainForm.showForm( pneForm );
                    ((ViewPriceQuoteDetail)pneForm.view).setProduct( exId, prodId );

                }
            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Restores layout, font, header state and product list from the XML written by
        /// getMiscSettings. An empty string changes nothing. DTDs are prohibited and no resolver is
        /// set while parsing. Only the first settings row is read.
        /// </summary>
        public override void setMiscSettings( string a_setting )
        {
            if ( !Library.isEmpty( a_setting ) )
            {
                // Clears any previously loaded settings, so Rows[0] below is always the row just
                // read.
                this.dataSetSetting.Clear();
                System.Xml.XmlReaderSettings lxmlSettings = new System.Xml.XmlReaderSettings();
                lxmlSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                lxmlSettings.XmlResolver = null;
                using ( System.Xml.XmlReader lreader = System.Xml.XmlReader.Create( new System.IO.StringReader( a_setting ), lxmlSettings ) )
                {
                    // Reads into the schema built by the designer. The input is the string that
                    // GetXml produced in getMiscSettings.
                    this.dataSetSetting.ReadXml( lreader );
                }

                if ( this.tableSetting.Rows.Count > 0 )
                {
                    DataRow lrow = this.tableSetting.Rows[0];
                    // The column layout is restored first and the row height after it, because the
                    // height depends on how many column-set rows the layout leaves visible.
                    this.grid.populateColumnSettings( lrow["grid"].ToString() );
                    recalcColumnSetRowCount();
                    // hide_header is "Y" or "N", as written by getMiscSettings. Any other value
                    // shows the header.
                    bool lheaderVisible = lrow["hide_header"].ToString() != "Y";
                    // setHeaderVisible does nothing while the control is not visible, so in that
                    // case the saved header state is not applied.
                    setHeaderVisible( lheaderVisible );

                    // If this changes grid.Font, grid_FontChanged recalculates the row height
                    // again.
                    this.grid.setFontSetting( lrow["font"].ToString() );

                    // Comma-separated product_ids in the saved order. Adding them back in sequence
                    // restores the manual up/down order.
                    string lproductString = lrow["product"].ToString();
                    if ( !Library.isEmpty( lproductString ) )
                    {
                        // The server time is read once, so every product is checked against the
                        // same moment.
                        DateTime lcurrentServerDate = UIMainForm.activeMainForm.serverClock.getServerTime();
                        foreach ( string lprodId in lproductString.Split( ',' ) )
                        {
                            // Empty entries, such as one left by a trailing comma, are skipped.
                            if ( !Library.isEmpty( lprodId ) )
                            {
                                // Each product is loaded in its own try, so one bad id does not
                                // stop the rest.
                                try
                                {
                                    DataRow lprodRow = obmeno.info.MTSClientInfo.getProductById( lprodId );
                                    string lexchangeCode = lprodRow["exchange_code"].ToString();
                                    // Products without an expiry date are always loaded. Otherwise
                                    // the server time is shifted by the exchange's offset in
                                    // minutes before taking the date. Example: 23:30 server time
                                    // with a +60 offset compares against the next day, so a
                                    // product expiring on the earlier day is skipped.
                                    if ( lprodRow.IsNull( "expiry_date" ) ||
                                        Library.toDateTime( lprodRow["expiry_date"] ) >=
                                        lcurrentServerDate.AddMinutes( obmeno.info.MTSClientInfo.getExchangeOffsetMin(lexchangeCode) ).Date )
                                    {
                                        // Goes through the normal add path, so the product is
                                        // mapped and subscribed to the feed as well.
                                        addProduct( lprodId );
                                    }
                                    else
                                    {
                                        this.debugOut( "don't register product into price quote window as it is expired : " + lprodId );
                                    }
                                }
                                catch ( Exception e )
                                {
                                    Library.errHandle( this, e );
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Select() returns the current rows in table order and leaves out deleted ones.
        /// </summary>
        public DataRow[] getRegisteredProducts()
        {
            return this.tablePQ.Select();
        }

        /// <summary>
        /// Saves the products in current table order, so manual up/down reordering survives a
        /// reload. The settings set is cleared first, so it always holds exactly one row.
        /// </summary>
        public override string getMiscSettings()
        {
            System.Text.StringBuilder lsb = new System.Text.StringBuilder();
            // Select() returns rows in table order, which is the order swapDataRow maintains.
            foreach ( DataRow row in this.tablePQ.Select() )
            {
                if ( lsb.Length > 0 ) lsb.Append( "," );
                lsb.Append( row["product_id"].ToString() );
            }
            // Read before the settings set is cleared. The clear affects only dataSetSetting, not
            // the grid.
            string lcolumnSettings = this.grid.getColumnSettings();

            this.dataSetSetting.Clear();
            {
                DataRow lrow = this.tableSetting.NewRow();
                this.tableSetting.Rows.Add( lrow );
                lrow["product"] = lsb;
                lrow["grid"] = lcolumnSettings;
                lrow["hide_header"] = this.panelHeader.Visible ? "N" : "Y";
                lrow["font"] = this.grid.getFontSetting();
                this.dataSetSetting.AcceptChanges();
            }
            // GetXml writes the data without a schema. setMiscSettings relies on the schema built
            // by the designer when it reads the string back.
            return this.dataSetSetting.GetXml();
        }

        /// <summary>
        /// For the site id checked here, the product box is cleared on every exchange change. VELTEVEL
        /// codes are then typed as integers.
        /// </summary>
        private void txtExchange_ValueChanged( object sender, EventArgs e )
        {
            // Always passes the exchange on to txtStock, whatever the site. searchProduct later
            // reads it from there.
            this.txtStock.exchangeCode = this.getExchange();
            if ( lib.info.AppInfo.CurrentSecuritySession.site_id == "FENDATRA" )
            {
                this.txtStock.clearText();
                if ( this.getExchange() == "VELTEVEL" )
                {
                    this.txtStock.dataType = lib.info.DataType.Int;
                    this.txtStock.TextAlign = HorizontalAlignment.Left;
                }
                else
                {
                    this.txtStock.dataType = lib.info.DataType.Text;
                }
            }
        }

        /// <summary>
        /// Colours chg and nominal by the sign of chg. With no change the style is set to null, so
        /// a row that returns to zero loses its earlier colour.
        /// </summary>
        protected virtual void grid_FormattingRow( object sender, RowLoadEventArgs e )
        {
            try
            {
                // Convert.ToString gives an empty string for a null or DBNull cell, so a blank chg
                // counts as no change.
                string lchgText = Convert.ToString( e.Row.Cells["chg"].Value );
                // Only the first character is checked. "+" means up, "-" means down, and anything
                // else, including "0" and "", is flat.
                decimal lchange = lchgText.StartsWith( "+" ) ? 1 : ( lchgText.StartsWith( "-" ) ? -1 : 0 );
                GridEXFormatStyle lformat = null;
                if ( lchange > 0 )
                {
                    lformat = this.grid.FormatStyles["PRICE_UP"];
                }
                if ( lchange < 0 )
                {
                    lformat = this.grid.FormatStyles["PRICE_DOWN"];
                }
                e.Row.Cells["chg"].FormatStyle = lformat;
                // nominal shares the change colour, so the last price turns the same colour as its
                // change.
                e.Row.Cells["nominal"].FormatStyle = lformat;
            }
            catch ( Exception exp )
            {
                Library.errHandle( this, exp );
            }
        }

        private void menuShowChart_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow lrow = this.grid.getSelectedRow();

                if ( lrow != null )
                {
                    string exId = lrow["exchange_code"].ToString();
                    string prodId = lrow["product_code"].ToString();

                    UIFunctionForm pneForm;

                    // A new chart view and form are created on every click. The detail and depth
                    // windows instead come from getFunctionForm.
                    ViewPriceQuoteDayChart lpneForm = new ViewPriceQuoteDayChart();
                    pneForm = UIFunctionForm.createForm( lpneForm );

                    UIMainForm.activeMainForm.showForm( pneForm );
                    lpneForm.setHeaderVisible( false );
                    lpneForm.setProduct( exId, prodId );

                }
            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuShowTrade_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow lrow = this.grid.getSelectedRow();
                if ( lrow != null )
                {
                    string exId = lrow["exchange_code"].ToString();
                    string prodId = lrow["product_code"].ToString();

                    // Created fresh on each click, like the chart windows.
                    ViewPriceQuoteTrades lvw = new ViewPriceQuoteTrades();

                    UIFunctionForm pneForm = UIFunctionForm.createForm( lvw );

                    UIMainForm.activeMainForm.showForm( pneForm );
                    lvw.setHeaderVisible( false );
                    lvw.setProduct( exId, prodId );
                }
            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuShowPriceDepth_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow lrow = this.grid.getSelectedRow();

                if ( lrow != null )
                {
                    string exId = lrow["exchange_code"].ToString();
                    string prodId = lrow["product_code"].ToString();
                    // Reuses the registered form. Its view must be ViewPriceQuoteDetailMarketDepth
                    // for the cast two lines below.
                    UIFunctionForm pneForm = UIMainForm.activeMainForm.getFunctionForm( "MTS.PriceQuoteDetailMD" );

                    UIMainForm.activeMainForm.showForm( pneForm );
                    ViewPriceQuoteDetailMarketDepth lvw = (ViewPriceQuoteDetailMarketDepth)pneForm.view;
                    lvw.setHeaderVisible( false );
                    lvw.setProduct( exId, prodId );
                }
            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves and resizes the grid by the header height to fill or free the space. Example: a
        /// 26-pixel header hidden moves the grid up 26 and makes it 26 taller. Comparing with the
        /// current state keeps repeated calls from shifting the grid twice.
        /// </summary>
        private void setHeaderVisible( bool a_visible )
        {
            // While the control is not visible, nothing changes, not even the menu check mark.
            if ( base.Visible )
            {
                if ( this.panelHeader.Visible != a_visible )
                {
                    // The check mark shows the hidden state, so it is always the opposite of
                    // a_visible.
                    this.menuHideHeader.Checked = !a_visible;
                    this.panelHeader.Visible = a_visible;
                    if ( a_visible )
                    {
                        int lheight = this.panelHeader.Height;
                        Point lpt = this.grid.Location;
                        this.grid.Location = new Point( lpt.X, lpt.Y + lheight );
                        this.grid.Size = new Size( this.grid.Width, this.grid.Height - lheight );
                    }
                    else
                    {
                        int lheight = this.panelHeader.Height;
                        Point lpt = this.grid.Location;
                        this.grid.Location = new Point( lpt.X, this.grid.Location.Y - lheight );
                        this.grid.Size = new Size( this.grid.Width, this.grid.Height + lheight );
                    }
                }
            }
        }

        private void menuHideHeader_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                setHeaderVisible( !this.panelHeader.Visible );

            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnSearch_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                searchProduct();

                // Focus returns to the product box only after the search succeeds. On failure
                // errHandle runs instead.
                ClientLib.setFocus( this, this.txtStock );

            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuAddProduct_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Runs the same lookup as the Search button but does not move focus afterwards.
                searchProduct();

            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void searchProduct()
        {
            ViewLookupProduct lvw = new ViewLookupProduct();
            // The lookup receives txtStock.exchangeCode, which txtExchange_ValueChanged or an
            // earlier lookup pick has set.
            IList lsl = lvw.showLookupMultiSelect( this, this.txtStock.exchangeCode );

            // A null result adds nothing.
            if ( lsl != null )
            {
                // Each selected row must carry a product_id in "exchange:product" form, because
                // the split below and addProduct both depend on it.
                foreach ( DataRow lrow in lsl )
                {
                    // Same site rule as txtExchange_ValueChanged: VELTEVEL products whose code part is
                    // not an integer are left out.
                    if ( lib.info.AppInfo.CurrentSecuritySession.site_id == "FENDATRA" )
                    {
                        string lprod = lrow["product_id"].ToString();
                        string lexcID = lprod.Split( ':' )[0];
                        string lunformattedProductId = lprod.Split( ':' )[1];
                        int l_parsedCode;
                        if ( (lexcID == "VELTEVEL" && !int.TryParse( lunformattedProductId, out l_parsedCode )) )
                        {
                            continue;
                        }
                    }
                    // Products already in the list keep their existing row, because addProduct
                    // checks the map first.
                    this.addProduct( lrow["product_id"].ToString() );
                }
            }
        }

        private void menuRemoveProduct_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Removing a product from the feed and from registeredStock happens in
                // grid_BeforeDeletingRecords, and the deletion is committed in
                // grid_RecordsDeleted. Both are wired to this grid's delete events.
                this.grid.deleteSelectedRows();
            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuQuoteRequest_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow lactiveRow = this.grid.getSelectedRow();
                if ( lactiveRow != null )
                {
                    string lexchange_code = lactiveRow["exchange_code"].ToString();
                    // Quote requests are sent only for HKF products, using the full product_id.
                    // Other exchanges get a message instead.
                    if ( lexchange_code == "HKF" )
                    {
                        string lproduct_id = lactiveRow["product_id"].ToString();
                        // The controller is fetched from the server service registry on every
                        // request.
                        IOAPIController loapi = (IOAPIController)ObjectRepository.getServerService( MTSServiceNames.OAPIController );
                        loapi.sendQuoteRequest( lproduct_id );
                        // Shown only after sendQuoteRequest returns. If the send throws, errHandle
                        // reports the error instead.
                        ClientLib.showMessage( this, ClientInfo.msg( "Msg.ActionCompleted",
                            "=ViewPriceQuoteSummary.QuoteRequest" ) );

                    }
                    else
                    {
                        ClientLib.showMessage( this, ClientInfo.msg( "ViewPriceQuoteSummary.NoQuoteRequest" ) );
                    }
                }
                else
                {
                    // Without a selected row this is reported as an error. Focus still returns to
                    // the product box in finally.
                    throw new AppException( "Error.NoRowSelected" );
                }

            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                ClientLib.setFocus( this, this.txtStock );
            }
        }

        private void grid_MouseUp( object sender, MouseEventArgs e )
        {
        }

        private void grid_RowClick( object sender, MouseEventArgs e )
        {
            try
            {
                // The wait cursor stays on while RowClick subscribers run.
                Cursor.Current = Cursors.WaitCursor;

                if ( this.RowClick != null )
                {
                    // Subscribers receive this control as sender, not the grid.
                    this.RowClick( this, e );
                }

            }
            catch ( Exception exp )
            {
                // An exception from a subscriber is reported here and is not passed back to the
                // grid.
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Manual up/down moves are refused while the grid has sort keys. A sort would immediately
        /// reorder the swapped rows, and grid positions would no longer match table positions.
        /// </summary>
        private void checkGridAutoSort()
        {
            if ( this.grid.RootTable.SortKeys.Count > 0 )
            {
                // Thrown before any row is touched, so no swap takes place.
                throw new Exception( "Please Disable Auto Sort In Order To Move Row Manually" );
            }
        }

        /// <summary>
        /// Swaps the contents of two rows instead of moving the DataRow objects. The temporary row
        /// from NewRow is never added to the table. Each product_id now lives in the other DataRow
        /// object, so both map entries are re-pointed afterwards. Otherwise feed updates would land
        /// on the wrong row. The grid row index is used as the table row index, which only lines up
        /// while the grid is unsorted.
        /// </summary>
        private void swapDataRow( int l_idx1, int l_idx2 )
        {
            DataTable ltable = this.tablePQ;
            // NewRow gives a detached row with tablePQ's schema. It serves only as a holding
            // buffer.
            DataRow lnewRow = ltable.NewRow();
           
            // Three copies rotate the contents through the buffer: row 1 into the buffer, row 2
            // into row 1, then the buffer into row 2.
            Library.copyDataRow( ltable.Rows[ l_idx1 ], lnewRow );
            Library.copyDataRow( ltable.Rows[l_idx2], ltable.Rows[l_idx1] );
            Library.copyDataRow( lnewRow, ltable.Rows[l_idx2] );
            // Leaves both edited rows Unchanged, like every other row in the table.
            ltable.AcceptChanges();

            // Example: swapping A at 0 with B at 1 leaves DataRow object 0 holding B's values, so
            // registeredStock["B"] must now point at object 0.
            registeredStock[ltable.Rows[l_idx1]["product_id"].ToString()] = ltable.Rows[l_idx1];
            registeredStock[ltable.Rows[l_idx2]["product_id"].ToString()] = ltable.Rows[l_idx2];

            // Selection follows the row that was moved.
            this.grid.Row = l_idx2;
        }

        private void btnDown_Click( object sender, EventArgs e )
        {
            checkGridAutoSort();

            // Moving down needs a row below the current one. Moving up needs a row above it.
            if ( this.grid.RowCount > 1 && this.grid.Row < this.grid.RowCount - 1 )
            {
                // Example: with three rows, Down on row 1 swaps it with row 2, while row 2 is
                // already last and nothing happens.
                int lrow = this.grid.Row;
                swapDataRow( lrow, lrow + 1 );
            }
        }

        private void btnUp_Click( object sender, EventArgs e )
        {
            checkGridAutoSort();

            if ( this.grid.RowCount > 1 && this.grid.Row > 0 )
            {
                // Row 0 has no row above it, so Up on the first row is ignored.
                int lrow = this.grid.Row;
                swapDataRow( lrow, lrow - 1 );
            }
        }

        private void grid_DrawGridArea( object sender, DrawGridAreaEventArgs e )
        {
        }

        private void grid_ColumnMoved( object sender, ColumnActionEventArgs e )
        {
            // Only writes a debug line.
            this.debugOut( "column moved" );
        }

        private void grid_DragDrop( object sender, DragEventArgs e )
        {
            this.debugOut( "drag/drop" );

        }

        private void grid_DraggingColumnSet( object sender, ColumnSetActionCancelEventArgs e )
        {
            this.debugOut( "dragging column set" );

        }

        private void grid_FontChanged( object sender, EventArgs e )
        {
            try
            {
                // Summary-view row height is computed from the font size, so a font change has to
                // recalculate it.
                recalcColumnSetRowCount();

            }
            catch ( Exception exp )
            {
                Library.errHandle( this, exp );
            }
        }

        /// <summary>
        /// Picking a product from the lookup also switches the exchange box to that product's
        /// exchange.
        /// </summary>
        private void txtStock_LookupValueChanging( object sender, LookupValueChangingEventArgs e )
        {
            // The selected lookup row must include exchange_code. The product box and the exchange
            // picker are both set from it.
            this.txtStock.exchangeCode = e.selectedRow["exchange_code"].ToString();
            this.txtExchange.Value = this.txtStock.exchangeCode;
        }

        /// <summary>
        /// Commits deletions so deleted rows leave tablePQ.Rows. swapDataRow indexes that
        /// collection by grid position, and leftover Deleted rows would shift those indices.
        /// </summary>
        private void grid_RecordsDeleted( object sender, EventArgs e )
        {
            // This also commits any other pending change in tablePQ. addProduct and swapDataRow
            // have already committed theirs.
            this.tablePQ.AcceptChanges();
        }

        /// <summary>
        /// Changes only the displayed cell text, never the stored values. A denominator of 0 leaves
        /// prices as stored. product_group_name has no column in tablePQ, so it is filled here on
        /// every row load.
        /// </summary>
        protected virtual void grid_LoadingRow( object sender, RowLoadEventArgs e )
        {
            try
            {
                // A grid row bound to tablePQ exposes a DataRowView. Any other kind of row is
                // skipped.
                DataRowView lrow = e.Row.DataRow as DataRowView;
                if ( lrow != null )
                {
                    // The denominator is stored as the feed string and converted here for each row
                    // load.
                    int decimalDenom = Library.toInt( lrow["decimal_denominator"] );
                    if ( decimalDenom != 0 )
                    {
                        // chg is not in this list because receiver_MessageReceived already stores
                        // it formatted. Volumes are not prices and are left as they are.
                        this.formatPrice( e, "nominal", decimalDenom );
                        this.formatPrice( e, "bid", decimalDenom );
                        this.formatPrice( e, "PD_bid_1", decimalDenom );
                        this.formatPrice( e, "PD_bid_2", decimalDenom );
                        this.formatPrice( e, "PD_bid_3", decimalDenom );
                        this.formatPrice( e, "PD_bid_4", decimalDenom );
                        this.formatPrice( e, "PD_bid_5", decimalDenom );
                        this.formatPrice( e, "ask", decimalDenom );
                        this.formatPrice( e, "PD_ask_1", decimalDenom );
                        this.formatPrice( e, "PD_ask_2", decimalDenom );
                        this.formatPrice( e, "PD_ask_3", decimalDenom );
                        this.formatPrice( e, "PD_ask_4", decimalDenom );
                        this.formatPrice( e, "PD_ask_5", decimalDenom );
                        this.formatPrice( e, "day_high", decimalDenom );
                        this.formatPrice( e, "day_low", decimalDenom );
                        this.formatPrice( e, "day_open", decimalDenom );
                        this.formatPrice( e, "prev_close", decimalDenom );
                        this.formatPrice( e, "last", decimalDenom );
                    }

                    string lexchangeCode = lrow["exchange_code"].ToString();
                    string lproductGroup = lrow["product_group"].ToString();
                    // Looked up on every row load. product_group itself was copied from the master
                    // row in addProduct.
                    e.Row.Cells["product_group_name"].Value = obmeno.info.MTSClientInfo.getProductGroupName( lexchangeCode, lproductGroup );
                }
            }
            catch ( Exception exp )
            {
                Library.errHandle( this, exp );
            }
        }

        /// <summary>
        /// Empty cells stay blank instead of showing a formatted zero.
        /// </summary>
        private void formatPrice( RowLoadEventArgs e, string a_col, int a_decimal_denom )
        {
            if ( !Library.isEmpty( e.Row.Cells[a_col].Value ) )
            {
                decimal lvalue = Library.toDecimal( e.Row.Cells[a_col].Value );
                // Only Text is changed. Value keeps the raw string, so later reads of the row
                // still see the stored price.
                e.Row.Cells[a_col].Text = this.formatPrice( lvalue, a_decimal_denom );
            }
        }

        /// <summary>
        /// Renders a price as "integer.fraction/denominator". The number of fraction digits is the
        /// digit count of the denominator, and extra digits are cut off, not rounded. Example:
        /// 101.256 with denom 32 gives scale 2, lip 101, lfp (int)25.6 = 25, so the text is
        /// "101.25/32". A whole number such as 101.00 prints as "101".
        /// </summary>
        private string formatPrice( decimal a_num, int a_decimal_denom )
        {
            // Denominator 0 means plain decimal display. Magnitudes of 0.0001 or more drop
            // trailing zeros, so 12.5000 shows as "12.5". Smaller magnitudes use the default
            // ToString.
            if ( a_decimal_denom == 0 )
            {
                if ( Math.Abs( a_num ) < 0.0001M )
                {
                    return a_num.ToString();
                }
                else
                {
                    return a_num.ToString( "0.##########" );
                }
            }

            // The casts to int truncate toward zero. formatSignAndNumber always passes a
            // non-negative value here.
            int lip = (int)a_num;
            // Scale is the digit count of the denominator: 8 gives 1, 32 gives 2, 128 gives 3.
            int lscale = a_decimal_denom.ToString().Length;
            // Math.Pow returns a double, which is cast to decimal. The product is then truncated
            // by the int cast.
            int lfp = (int)( ( a_num - lip ) * (decimal)Math.Pow( 10, lscale ) );
            // lfp is 0 both for whole numbers and for fractions below one unit of the last kept
            // digit. Example: 101.004 with denom 32 gives (int)0.4 = 0, printed as "101".
            if ( lfp == 0 )
            {
                return lip.ToString();
            }
            // PadLeft keeps leading zeros. Example: 101.05 with denom 32 gives lfp 5, padded to
            // "05", so the text is "101.05/32".
            return lip + "." + lfp.ToString().PadLeft( lscale, '0' ) + "/" + a_decimal_denom;
        }

        private void menuShowChart2_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow lrow = this.grid.getSelectedRow();

                if ( lrow != null )
                {
                    string exId = lrow["exchange_code"].ToString();
                    string prodId = lrow["product_code"].ToString();

                    UIFunctionForm pneForm;

                    // Same flow as menuShowChart, with the other chart view. Its menu item uses
                    // the ShowChart3 text key.
                    ViewPriceQuoteM4DayChart lpneForm = new ViewPriceQuoteM4DayChart();
                    pneForm = UIFunctionForm.createForm( lpneForm );

                    UIMainForm.activeMainForm.showForm( pneForm );
                    lpneForm.setHeaderVisible( false );
                    lpneForm.setProduct( exId, prodId );

                }
            }
            catch ( Exception exp )
            {
                ClientLib.errHandle( this, exp );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}

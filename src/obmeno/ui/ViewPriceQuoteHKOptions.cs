/*
 * Displays an option chain for the series picked in a combo box, one grid row per strike, with
 * call columns prefixed "c_" on one side of the strike column and put columns prefixed "p_" on the
 * other. A selection clears the table, loads the option rows and the underlying futures through
 * two named database queries, and registers every call, put and future product id with the
 * inherited price receiver. Incoming quotes either overwrite the matching row's call or put fields
 * or, for the underlying future, store its nominal and recompute the Greeks for every row. The
 * registered-call and registered-put maps, the underlying product id and its last nominal are
 * shared by the loader, the quote handler and the grid centring. Clicking a price cell passes
 * product, side and price to the order input screen, and the context menu sends quote requests or
 * reloads a saved grid layout.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using lib.data;
using lib.info;
using lib.util;
using lib.ui.control;
using lib.ui.appform;
using lib.exception;
using Janus.Windows.GridEX;

using obmeno.pricefeed;
using obmeno.info;
using obmeno.order;
using obmeno.control;
using obmeno.veltevel.oapi;
using lib.ui;
using lib.service;

namespace obmeno.ui
{
    public class ViewPriceQuoteHKOptions : ViewPriceQuote
    {
        /// <summary>
        /// Exchange code used twice: as the lookup filter for the series combo and as the only
        /// exchange for which the quote-request menu item sends anything.
        /// </summary>
        private const string DefaultExchange = "HKF";
        protected UIWinCombo comboOptions;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable tablePQ;
        private System.Data.DataColumn colStrikePrice;
        private System.ComponentModel.IContainer components;
        private System.Data.DataColumn colCBid;
        private System.Data.DataColumn colCBidVol;
        private System.Data.DataColumn colCAsk;
        private System.Data.DataColumn colCAskVol;
        private System.Data.DataColumn colCNominal;
        private System.Data.DataColumn colCDayVol;
        private System.Data.DataColumn colPBid;
        private System.Data.DataColumn colPBidVol;
        private System.Data.DataColumn colPAsk;
        private System.Data.DataColumn colPNominal;
        private System.Data.DataColumn colPDayVol;
        private UIGridColumnStyle gsCDayVol;
        private UIGridColumnStyle gsCNominal;
        private UIGridColumnStyle gsCBid;
        private UIGridColumnStyle gsCAsk;
        private UIGridColumnStyle gsStrikePrice;
        private UIGridColumnStyle gsPBid;
        private UIGridColumnStyle gsPAsk;
        private UIGridColumnStyle gsPNominal;
        private UIGridColumnStyle gsPDayVol;
        private System.Data.DataColumn colCProId;
        private System.Data.DataColumn colPProId;
        private UIContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuQuoteRequest;
        private System.Data.DataColumn colExchange;
        private UIGrid gridData;
        private System.Data.DataColumn colCDelta;
        private System.Data.DataColumn colCGamma;
        private System.Data.DataColumn colCTheta;
        private System.Data.DataColumn colCVega;
        private System.Data.DataColumn colCRho;
        private System.Data.DataColumn colPDelta;
        private System.Data.DataColumn colPGamma;
        private System.Data.DataColumn colPTheta;
        private System.Data.DataColumn colPVega;
        private System.Data.DataColumn colPRho;
        private UIGridColumnStyle gsCDelta;
        private UIGridColumnStyle gsCGamma;
        private UIGridColumnStyle gsCTheta;
        private UIGridColumnStyle gsCVega;
        private UIGridColumnStyle gsCRho;
        private UIGridColumnStyle gsPDelta;
        private UIGridColumnStyle gsPGamma;
        private UIGridColumnStyle gsPTheta;
        private UIGridColumnStyle gsPVega;
        private UIGridColumnStyle gsPRho;
        private UIGridColumnStyle gsCBidVol;
        private UIGridColumnStyle gsCAskVol;
        private UIGridColumnStyle gsPBidVol;
        private UIGridColumnStyle gsPAskVol;
        /// <summary>
        /// Computes the call and put Greeks from exchange code, underlying price, strike, implied
        /// volatility and expiry; one instance serves every row.
        /// </summary>
        private OptionGreekCalculator optionCalc = new OptionGreekCalculator();
        private System.Windows.Forms.MenuItem menuResetBasic;
        private System.Windows.Forms.MenuItem menuResetLayout1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn colPAskVol;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        /// <summary>
        /// Product id of the underlying future for the current selection; quotes carrying this id
        /// trigger a Greek recalculation instead of a row update. It is null until a future query
        /// returns a row.
        /// </summary>
        private string underlyingProduct=null;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        /// <summary>
        /// Both maps go from a product id to the same tablePQ row, so a call id and a put id at one
        /// strike resolve to one row and the quote handler picks the "c_" or "p_" column prefix by
        /// which map matched.
        /// </summary>
        private System.Collections.IDictionary registeredPuts = new Hashtable();
        private System.Collections.IDictionary registeredCalls = new Hashtable();
        private UIGridColumnStyle gsCDayHigh;
        private UIGridColumnStyle gsCDayLow;
        private UIGridColumnStyle gsPDayHigh;
        private UIGridColumnStyle gsPDayLow;
        /// <summary>
        /// Last underlying nominal passed to calcOptionGreek, also stored when it is zero;
        /// centreGrid compares strikes against it to pick the row to centre on.
        /// </summary>
        private double underlyingNominal = 0;

        /// <summary>
        /// Builds the designer controls first, so the grid, table and receiver handler exist before
        /// any other setup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewPriceQuoteHKOptions()
        {
            InitializeComponent();

            init();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void init()
        {
        }

        /// <summary>
        /// Disposes the designer container, which owns every grid column style created with it,
        /// then lets the base class release its own resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the "pq" table, whose column names are the keys used everywhere else
        /// (strike_price, the c_ and p_ quote and Greek fields, the product ids, expiries and
        /// implied volatilities), binds the grid to it and registers two saved layouts,
        /// "layout_greek" and "layout_basic", with the basic one current. It also attaches the
        /// receiver's MessageReceived handler, so quotes reach this view from construction onward.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteHKOptions));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.tablePQ = new System.Data.DataTable();
            this.colCRho = new System.Data.DataColumn();
            this.colCVega = new System.Data.DataColumn();
            this.colCTheta = new System.Data.DataColumn();
            this.colCGamma = new System.Data.DataColumn();
            this.colCDelta = new System.Data.DataColumn();
            this.colCDayVol = new System.Data.DataColumn();
            this.colCNominal = new System.Data.DataColumn();
            this.colCBid = new System.Data.DataColumn();
            this.colCBidVol = new System.Data.DataColumn();
            this.colCAsk = new System.Data.DataColumn();
            this.colCAskVol = new System.Data.DataColumn();
            this.colStrikePrice = new System.Data.DataColumn();
            this.colPBid = new System.Data.DataColumn();
            this.colPBidVol = new System.Data.DataColumn();
            this.colPAsk = new System.Data.DataColumn();
            this.colPAskVol = new System.Data.DataColumn();
            this.colPNominal = new System.Data.DataColumn();
            this.colPDayVol = new System.Data.DataColumn();
            this.colPDelta = new System.Data.DataColumn();
            this.colPGamma = new System.Data.DataColumn();
            this.colPTheta = new System.Data.DataColumn();
            this.colPVega = new System.Data.DataColumn();
            this.colPRho = new System.Data.DataColumn();
            this.colCProId = new System.Data.DataColumn();
            this.colPProId = new System.Data.DataColumn();
            this.colExchange = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.contextMenu = new lib.ui.control.UIContextMenu();
            this.menuQuoteRequest = new System.Windows.Forms.MenuItem();
            this.menuResetBasic = new System.Windows.Forms.MenuItem();
            this.menuResetLayout1 = new System.Windows.Forms.MenuItem();
            this.gsCDayVol = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCNominal = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCBid = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCAsk = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsStrikePrice = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPBid = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPAsk = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPNominal = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPDayVol = new lib.ui.control.UIGridColumnStyle(this.components);
            this.comboOptions = new lib.ui.control.UIWinCombo();
            this.dataSet = new System.Data.DataSet();
            this.gridData = new lib.ui.control.UIGrid();
            this.gsCRho = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCVega = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCTheta = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCGamma = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCDelta = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCDayLow = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCDayHigh = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCBidVol = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCAskVol = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPBidVol = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPAskVol = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPDayLow = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPDayHigh = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPDelta = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPGamma = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPTheta = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPVega = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPRho = new lib.ui.control.UIGridColumnStyle(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tablePQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            this.SuspendLayout();
            this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
            // 
            // tablePQ
            // 
            this.tablePQ.Columns.AddRange(new System.Data.DataColumn[] {
            this.colCRho,
            this.colCVega,
            this.colCTheta,
            this.colCGamma,
            this.colCDelta,
            this.colCDayVol,
            this.colCNominal,
            this.colCBid,
            this.colCBidVol,
            this.colCAsk,
            this.colCAskVol,
            this.colStrikePrice,
            this.colPBid,
            this.colPBidVol,
            this.colPAsk,
            this.colPAskVol,
            this.colPNominal,
            this.colPDayVol,
            this.colPDelta,
            this.colPGamma,
            this.colPTheta,
            this.colPVega,
            this.colPRho,
            this.colCProId,
            this.colPProId,
            this.colExchange,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8});
            this.tablePQ.TableName = "pq";
            // 
            // colCRho
            // 
            this.colCRho.ColumnName = "c_rho";
            // 
            // colCVega
            // 
            this.colCVega.ColumnName = "c_vega";
            // 
            // colCTheta
            // 
            this.colCTheta.ColumnName = "c_theta";
            // 
            // colCGamma
            // 
            this.colCGamma.ColumnName = "c_gamma";
            // 
            // colCDelta
            // 
            this.colCDelta.ColumnName = "c_delta";
            // 
            // colCDayVol
            // 
            this.colCDayVol.ColumnName = "c_day_volume";
            // 
            // colCNominal
            // 
            this.colCNominal.ColumnName = "c_nominal";
            // 
            // colCBid
            // 
            this.colCBid.ColumnName = "c_bid";
            // 
            // colCBidVol
            // 
            this.colCBidVol.ColumnName = "c_bid_vol";
            // 
            // colCAsk
            // 
            this.colCAsk.ColumnName = "c_ask";
            // 
            // colCAskVol
            // 
            this.colCAskVol.ColumnName = "c_ask_vol";
            // 
            // colStrikePrice
            // 
            this.colStrikePrice.ColumnName = "strike_price";
            // 
            // colPBid
            // 
            this.colPBid.ColumnName = "p_bid";
            // 
            // colPBidVol
            // 
            this.colPBidVol.ColumnName = "p_bid_vol";
            // 
            // colPAsk
            // 
            this.colPAsk.ColumnName = "p_ask";
            // 
            // colPAskVol
            // 
            this.colPAskVol.ColumnName = "p_ask_vol";
            // 
            // colPNominal
            // 
            this.colPNominal.ColumnName = "p_nominal";
            // 
            // colPDayVol
            // 
            this.colPDayVol.ColumnName = "p_day_volume";
            // 
            // colPDelta
            // 
            this.colPDelta.ColumnName = "p_delta";
            // 
            // colPGamma
            // 
            this.colPGamma.ColumnName = "p_gamma";
            // 
            // colPTheta
            // 
            this.colPTheta.ColumnName = "p_theta";
            // 
            // colPVega
            // 
            this.colPVega.ColumnName = "p_vega";
            // 
            // colPRho
            // 
            this.colPRho.ColumnName = "p_rho";
            // 
            // colCProId
            // 
            this.colCProId.ColumnName = "c_product_id";
            // 
            // colPProId
            // 
            this.colPProId.ColumnName = "p_product_id";
            // 
            // colExchange
            // 
            this.colExchange.ColumnName = "exchange_code";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "c_expiry";
            this.dataColumn1.DataType = typeof(System.DateTime);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "p_expiry";
            this.dataColumn2.DataType = typeof(System.DateTime);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "c_iv";
            this.dataColumn3.DataType = typeof(decimal);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "p_iv";
            this.dataColumn4.DataType = typeof(decimal);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "c_day_high";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "c_day_low";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "p_day_high";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "p_day_low";

            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuQuoteRequest,
            this.menuResetBasic,
            this.menuResetLayout1});
            // 
            // menuQuoteRequest
            // 
            this.menuQuoteRequest.Index = 0;
            this.menuQuoteRequest.Text = "=ViewPriceQuoteSummary.QuoteRequest";
            this.menuQuoteRequest.Click += new System.EventHandler(this.menuQuoteRequest_Click);
            // 
            // menuResetBasic
            // 
            this.menuResetBasic.Index = 1;
            this.menuResetBasic.Text = "=ViewPriceQuoteOptions.ResetBasic";
            this.menuResetBasic.Click += new System.EventHandler(this.menuResetBasic_Click);
            // 
            // menuResetLayout1
            // 
            this.menuResetLayout1.Index = 2;
            this.menuResetLayout1.Text = "=ViewPriceQuoteOptions.ResetLayout1";
            this.menuResetLayout1.Click += new System.EventHandler(this.menuResetLayout1_Click);
            // 
            // gsCDayVol
            // 
            this.gsCDayVol.headerText = "=PQ.Volume";
            this.gsCDayVol.key = "c_day_volume";
            // 
            // gsCNominal
            // 
            this.gsCNominal.headerText = "=Nominal";
            this.gsCNominal.key = "c_nominal";
            // 
            // gsCBid
            // 
            this.gsCBid.headerText = "=PQ.Bid";
            this.gsCBid.key = "c_bid";
            // 
            // gsCAsk
            // 
            this.gsCAsk.headerText = "=PQ.Ask";
            this.gsCAsk.key = "c_ask";
            // 
            // gsStrikePrice
            // 
            this.gsStrikePrice.headerText = "=PQ.Strike";
            this.gsStrikePrice.key = "strike_price";
            // 
            // gsPBid
            // 
            this.gsPBid.headerText = "=PQ.Bid";
            this.gsPBid.key = "p_bid";
            // 
            // gsPAsk
            // 
            this.gsPAsk.headerText = "=PQ.Ask";
            this.gsPAsk.key = "p_ask";
            // 
            // gsPNominal
            // 
            this.gsPNominal.headerText = "=Nominal";
            this.gsPNominal.key = "p_nominal";
            // 
            // gsPDayVol
            // 
            this.gsPDayVol.headerText = "=PQ.Volume";
            this.gsPDayVol.key = "p_day_volume";
            // 
            // comboOptions
            // 
            this.comboOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboOptions.BackColor = System.Drawing.SystemColors.Window;
            this.comboOptions.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboOptions.Location = new System.Drawing.Point(12, 11);
            this.comboOptions.lookupKey = "HKF_OPTION";
            this.comboOptions.Name = "comboOptions";
            this.comboOptions.nullMsg = "([ViewPriceQuoteOptions.Select])";
            this.comboOptions.showNullForDefaultInList = true;
            this.comboOptions.Size = new System.Drawing.Size(556, 20);
            this.comboOptions.TabIndex = 2;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tablePQ});
            // 
            // gridData
            // 
            this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridData.AutomaticSort = false;
            this.gridData.ContextMenu = this.contextMenu;

            this.gridData.DataMember = "pq";
            this.gridData.DataSource = this.dataSet;
            this.gridData.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gridData.gridAttribute.allowAddNew = false;
            this.gridData.gridAttribute.allowDelete = false;
            this.gridData.gridAttribute.allowEdit = false;
            this.gridData.gridAttribute.columnAutoResize = false;
            this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsCRho,
            this.gsCVega,
            this.gsCTheta,
            this.gsCGamma,
            this.gsCDelta,
            this.gsCDayLow,
            this.gsCDayHigh,
            this.gsCDayVol,
            this.gsCNominal,
            this.gsCBidVol,
            this.gsCBid,
            this.gsCAsk,
            this.gsCAskVol,
            this.gsStrikePrice,
            this.gsPBidVol,
            this.gsPBid,
            this.gsPAsk,
            this.gsPAskVol,
            this.gsPNominal,
            this.gsPDayVol,
            this.gsPDayLow,
            this.gsPDayHigh,
            this.gsPDelta,
            this.gsPGamma,
            this.gsPTheta,
            this.gsPVega,
            this.gsPRho});
            this.gridData.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.Single;
            this.gridData.gridAttribute.showRowHeaders = false;
            gridEXLayout1.Key = "layout_greek";
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            gridEXLayout2.DataMember = "pq";
            gridEXLayout2.DataSource = this.dataSet;
            gridEXLayout2.IsCurrentLayout = true;
            gridEXLayout2.Key = "layout_basic";
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.gridData.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridEXLayout1,
            gridEXLayout2});
            this.gridData.Location = new System.Drawing.Point(12, 35);
            this.gridData.Name = "gridData";
            this.gridData.noScrollWhenRowClick = true;
            this.gridData.Size = new System.Drawing.Size(556, 262);
            this.gridData.TabIndex = 3;

            this.gridData.RowClick += new System.Windows.Forms.MouseEventHandler(gridData_RowClick);
            this.gridData.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_FormattingRow);
            this.gridData.Resize += new System.EventHandler(this.gridData_Resize);
            // 
            // gsCRho
            // 
            this.gsCRho.headerText = "Rho";
            this.gsCRho.key = "c_rho";
            // 
            // gsCVega
            // 
            this.gsCVega.headerText = "Vega";
            this.gsCVega.key = "c_vega";
            // 
            // gsCTheta
            // 
            this.gsCTheta.headerText = "Theta";
            this.gsCTheta.key = "c_theta";
            // 
            // gsCGamma
            // 
            this.gsCGamma.headerText = "Gamma";
            this.gsCGamma.key = "c_gamma";
            // 
            // gsCDelta
            // 
            this.gsCDelta.headerText = "Delta";
            this.gsCDelta.key = "c_delta";
            // 
            // gsCDayLow
            // 
            this.gsCDayLow.headerText = "=PQ.DayLow";
            this.gsCDayLow.key = "c_day_low";
            // 
            // gsCDayHigh
            // 
            this.gsCDayHigh.headerText = "=PQ.DayHigh";
            this.gsCDayHigh.key = "c_day_high";
            // 
            // gsCBidVol
            // 
            this.gsCBidVol.headerText = "=PQ.BidVol";
            this.gsCBidVol.key = "c_bid_vol";
            // 
            // gsCAskVol
            // 
            this.gsCAskVol.headerText = "=PQ.AskVol";
            this.gsCAskVol.key = "c_ask_vol";
            // 
            // gsPBidVol
            // 
            this.gsPBidVol.headerText = "=PQ.BidVol";
            this.gsPBidVol.key = "p_bid_vol";
            // 
            // gsPAskVol
            // 
            this.gsPAskVol.headerText = "=PQ.AskVol";
            this.gsPAskVol.key = "p_ask_vol";
            // 
            // gsPDayLow
            // 
            this.gsPDayLow.headerText = "=PQ.DayLow";
            this.gsPDayLow.key = "p_day_low";
            // 
            // gsPDayHigh
            // 
            this.gsPDayHigh.headerText = "=PQ.DayHigh";
            this.gsPDayHigh.key = "p_day_high";
            // 
            // gsPDelta
            // 
            this.gsPDelta.headerText = "Delta";
            this.gsPDelta.key = "p_delta";
            // 
            // gsPGamma
            // 
            this.gsPGamma.headerText = "Gamma";
            this.gsPGamma.key = "p_gamma";
            // 
            // gsPTheta
            // 
            this.gsPTheta.headerText = "Theta";
            this.gsPTheta.key = "p_theta";
            // 
            // gsPVega
            // 
            this.gsPVega.headerText = "Vega";
            this.gsPVega.key = "p_vega";
            // 
            // gsPRho
            // 
            this.gsPRho.headerText = "Rho";
            this.gsPRho.key = "p_rho";
            // 
            // ViewPriceQuoteHKOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.gridData);
            this.Controls.Add(this.comboOptions);
            this.Name = "ViewPriceQuoteHKOptions";
            this.Size = new System.Drawing.Size(584, 310);
            this.Resize += new System.EventHandler(this.ViewPriceQuoteHKOptionsNew_Resize);
            this.Controls.SetChildIndex(this.comboOptions, 0);
            this.Controls.SetChildIndex(this.gridData, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tablePQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Order matters here: the combo's lookup parameters are set before base initialization
        /// runs, the selection handler is attached only afterwards, so it does not run during base
        /// initialization, and the column styling needs the grid columns that initialization
        /// provides.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI() 
        {
            ParameterRow lParam = new ParameterRow();
            // Filters the series list to the default exchange and the current server date.
            lParam.addParameter("exchange_code",DefaultExchange);
            lParam.addParameter("today", UIMainForm.activeMainForm.serverClock.getServerDate());
            this.comboOptions.lookupParameter = lParam;

            base.initializeUI();

            this.comboOptions.SelectedValueChanged += new System.EventHandler(this.comboOptions_ValueChanged);
        
            initGrid(this.gridData);

            this.contextMenu.initializeUI();
            // Builds the grid's default menu and merges this view's three items into it.
            ContextMenu cm = gridData.createDefaultContextMenu();
            cm.MergeMenu(this.contextMenu);
        }

        /// <summary>
        /// Serializes the grid column settings and font to XML; the column settings go into
        /// call_columns, and put_columns is left unset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string getMiscSettings()
        {
            Setting s = new Setting();
            s.call_columns = gridData.getColumnSettings();
            s.font = gridData.getFontSetting();

            return Library.toXml(s);
        }

        /// <summary>
        /// Restores the column settings and font saved by getMiscSettings; when the XML yields no
        /// Setting object the grid keeps its current settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void setMiscSettings(string a_setting)
        {
            Setting s = (Setting)Library.readObjectFromXml(a_setting,typeof(Setting),null);

            if (s != null)
            {
                gridData.populateColumnSettings(s.call_columns);
                gridData.setFontSetting(s.font);
            }

        }

        /// <summary>
        /// Adds three format styles, keyed by the buy flag, the sell flag and "strike", then sets
        /// every column to width 45. For the main grid it captions the "call" and "put" column sets
        /// and colours the strike column with the strike style, bid and bid-volume columns with the
        /// buy style, and ask and ask-volume columns with the sell style. The column sets and keyed
        /// columns must exist in the loaded layout or the indexers fail, which is why the layout
        /// menu handlers call this again after each LoadLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initGrid(UIGrid a_grid)
        {
            string fmt;
            GridEXFormatStyle style;

            fmt = BSFlag.Buy;
            style = a_grid.FormatStyles.Add();
            style.Key = fmt;
            style.ForeColor = MTSInfo.getBSFlagColor(fmt);

            fmt = BSFlag.Sell;
            style = a_grid.FormatStyles.Add();
            style.Key = fmt;
            style.ForeColor = MTSInfo.getBSFlagColor(fmt);

            style = a_grid.FormatStyles.Add();
            style.Key = "strike";
            style.ForeColor = System.Drawing.Color.Green;

            foreach (Janus.Windows.GridEX.GridEXColumn column in a_grid.RootTable.Columns)
            {
                column.Width = 45;
            }

            if (a_grid == this.gridData)
            {
                this.gridData.RootTable.ColumnSets["call"].Caption = ClientInfo.msg("ViewPriceQuoteOptions.CallOption");
                this.gridData.RootTable.ColumnSets["put"].Caption = ClientInfo.msg("ViewPriceQuoteOptions.PutOption");

                this.gridData.RootTable.Columns["strike_price"].CellStyle = a_grid.FormatStyles["strike"];
                this.gridData.RootTable.Columns["strike_price"].HeaderStyle = a_grid.FormatStyles["strike"];
               
                this.gridData.RootTable.Columns["c_bid_vol"].CellStyle = a_grid.FormatStyles[BSFlag.Buy];
                this.gridData.RootTable.Columns["c_bid_vol"].HeaderStyle = a_grid.FormatStyles[BSFlag.Buy];

                this.gridData.RootTable.Columns["c_bid"].CellStyle = a_grid.FormatStyles[BSFlag.Buy];
                this.gridData.RootTable.Columns["c_bid"].HeaderStyle = a_grid.FormatStyles[BSFlag.Buy];

                this.gridData.RootTable.Columns["c_ask"].CellStyle = a_grid.FormatStyles[BSFlag.Sell];
                this.gridData.RootTable.Columns["c_ask"].HeaderStyle = a_grid.FormatStyles[BSFlag.Sell];

                this.gridData.RootTable.Columns["c_ask_vol"].CellStyle = a_grid.FormatStyles[BSFlag.Sell];
                this.gridData.RootTable.Columns["c_ask_vol"].HeaderStyle = a_grid.FormatStyles[BSFlag.Sell];

                this.gridData.RootTable.Columns["p_bid_vol"].CellStyle = a_grid.FormatStyles[BSFlag.Buy];
                this.gridData.RootTable.Columns["p_bid_vol"].HeaderStyle = a_grid.FormatStyles[BSFlag.Buy];

                this.gridData.RootTable.Columns["p_bid"].CellStyle = a_grid.FormatStyles[BSFlag.Buy];
                this.gridData.RootTable.Columns["p_bid"].HeaderStyle = a_grid.FormatStyles[BSFlag.Buy];

                this.gridData.RootTable.Columns["p_ask"].CellStyle = a_grid.FormatStyles[BSFlag.Sell];
                this.gridData.RootTable.Columns["p_ask"].HeaderStyle = a_grid.FormatStyles[BSFlag.Sell];

                this.gridData.RootTable.Columns["p_ask_vol"].CellStyle = a_grid.FormatStyles[BSFlag.Sell];
                this.gridData.RootTable.Columns["p_ask_vol"].HeaderStyle = a_grid.FormatStyles[BSFlag.Sell];

            }
        }

        /// <summary>
        /// Recomputes Delta, Gamma, Theta, Vega and Rho for both sides of every row, using the
        /// given underlying price as s and the row's strike as k. A nominal of zero is recorded but
        /// leaves the existing Greeks untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void calcOptionGreek(double a_nominal)
        {
            underlyingNominal = a_nominal;

            double nominal = a_nominal;
            double k, s, vol;
            DateTime t;
            double delta, gamma, theta, vega, rho;
            string ex_code;

            if (nominal != 0)
            {
                // Moves the current row back into view before many cells change at once.
                resetGridCurrentRow();

                foreach (DataRow row in this.tablePQ.Rows)
                {
                    ex_code = row["exchange_code"].ToString();
                    s = nominal;
                    k = Library.toDouble(row["strike_price"]);

                    #region call
                    // Each side uses its own implied volatility and expiry, so a call and a put at
                    // the same strike can get different Gamma values from the same calcGamma
                    // routine.
                    vol = Library.toDouble(row["c_iv"]);
                    t = Library.toDateTime(row["c_expiry"]);

                    delta = this.optionCalc.calcCallDelta(ex_code, s, k, vol, t);
                    row["c_delta"] = delta;

                    gamma = this.optionCalc.calcGamma(ex_code, s, k, vol, t);
                    row["c_gamma"] = gamma;

                    theta = this.optionCalc.calcCallTheta(ex_code, s, k, vol, t);
                    row["c_theta"] = theta;

                    vega = this.optionCalc.calcCallVega(ex_code, s, k, vol, t);
                    row["c_vega"] = vega;

                    rho = this.optionCalc.calcCallRho(ex_code, s, k, vol, t);
                    row["c_rho"] = rho;
                    #endregion call

                    #region put
                    vol = Library.toDouble(row["p_iv"]);
                    t = Library.toDateTime(row["p_expiry"]);

                    delta = this.optionCalc.calcPutDelta(ex_code, s, k, vol, t);
                    row["p_delta"] = delta;

                    gamma = this.optionCalc.calcGamma(ex_code, s, k, vol, t);
                    row["p_gamma"] = gamma;

                    theta = this.optionCalc.calcPutTheta(ex_code, s, k, vol, t);
                    row["p_theta"] = theta;

                    vega = this.optionCalc.calcPutVega(ex_code, s, k, vol, t);
                    row["p_vega"] = vega;

                    rho = this.optionCalc.calcPutRho(ex_code, s, k, vol, t);
                    row["p_rho"] = rho;
                    #endregion put
                }

                // Marks the recalculated values as unchanged, so the rows carry no pending edits
                // afterwards.
                this.tablePQ.AcceptChanges();
            }
        }

        /// <summary>
        /// Treats a row as on screen when its strike_price cell has non-empty bounds; an index
        /// outside 0 to RowCount - 1 counts as not visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool isRowVisible(int a_row_no)
        {
            if (a_row_no >= 0 && a_row_no < this.gridData.RowCount)
            {
                Rectangle r = gridData.GetCellBounds(a_row_no, this.gridData.RootTable.Columns["strike_price"]);
                return !r.IsEmpty;
            }
            else
                return false;
        }

        /// <summary>
        /// When the current row is off screen it becomes the first displayed row, if that index is
        /// valid, and the selection is cleared; a current row that is already visible is left
        /// alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void resetGridCurrentRow()
        {
            if (!isRowVisible(this.gridData.Row))
            {
                int firstRow = this.gridData.FirstRow;

                if (firstRow >= 0 && firstRow < this.gridData.RowCount)
                {
                    this.gridData.Row = this.gridData.FirstRow;
                }

                this.gridData.SelectedItems.Clear();
            }
        }
        
        /// <summary>
        /// Routes one price message. A message for the underlying future only updates the nominal
        /// and the Greeks. Otherwise the id is looked up in the call map first and then in the put
        /// map, so an id present in both is handled as a call. Ids in neither map are ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
            string id = e.data.product_id;
            double d;
            if (id == underlyingProduct) //is underlying future
            {
                // Reads the nominal field of the future's quote; calcOptionGreek skips the
                // recalculation when this converts to zero.
                d = Library.toDouble(e.data.getValue(PQField.nominal));
                calcOptionGreek(d);
                return;
            }
            
            DataRow r = null;
            string prefix = null;

            if (r == null)
            {
                r = this.registeredCalls[id] as DataRow;
                prefix = "c_";
            }

            if (r == null)
            {
                r = this.registeredPuts[id] as DataRow;
                prefix = "p_";
            }

            if (r != null)
            {
                try
                {
                    resetGridCurrentRow();

                    r.BeginEdit();

                    // Each position in the field array maps through PQMapping to a field name;
                    // with the "c_" or "p_" prefix this gives a column name, for example a field
                    // named bid becomes c_bid for a call quote. Null values, list values and names
                    // with no matching column are skipped, and every stored value is converted to
                    // its string form.
                    object[] fieldValues = e.data.getAllData();

                    for (int i = 0; i < fieldValues.Length; i++)
                    {
                        if (fieldValues[i] != null && !(fieldValues[i] is IList) )
                        {
                            string colname = prefix + PQMapping.getAttribute(i).fieldName;
                            DataColumn col = this.tablePQ.Columns[colname];

                            if (col != null)
                            {
                                r[col] = fieldValues[i].ToString();
                            }
                        }
                    }
                }
                finally
                {
                    // EndEdit runs even when a field copy throws, so the row never stays in edit
                    // mode.
                    r.EndEdit();
                }
            }
        }
        
        /// <summary>
        /// Writes "value (volume)" into a grid cell, taking the volume from the column with the
        /// same name plus "_vol"; for example c_bid 1.25 and c_bid_vol 30 show as "1.25 (30)". An
        /// empty value shows an empty cell with no volume.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setItemDisplay(string a_col_name, GridEXRow a_grid_row, DataRowView a_data_row)
        {
            if (Library.isEmpty(a_data_row[a_col_name]))
            {
                a_grid_row.Cells[a_col_name].Value = string.Empty;
            }
            else
            {
                a_grid_row.Cells[a_col_name].Value = a_data_row[a_col_name] + " (" + a_data_row[a_col_name + "_vol"] + ")";
            }
        }

        /// <summary>
        /// Copies one query row into tablePQ and maps both its call and put product ids to the new
        /// row, so later quotes for either id land on this strike. The ids are also registered with
        /// the receiver right away.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addOption(DataRow a_row)
        {
            DataRow row = this.tablePQ.NewRow();
            Library.copyDataRow(a_row, row);
            tablePQ.Rows.Add(row);
            tablePQ.AcceptChanges();

            string c_id = a_row["c_product_id"].ToString();
            string p_id = a_row["p_product_id"].ToString();

            this.registeredCalls[c_id] = row;
            this.registeredPuts[p_id] = row;

            this.receiver.registerProductId(new string[] { c_id });
            this.receiver.registerProductId(new string[] { p_id });
        }

        /// <summary>
        /// Registers the call and put ids of a query row with the price receiver without touching
        /// the table or the maps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void registerOption(DataRow a_row)
        {
            string c_id = a_row["c_product_id"].ToString();
            string p_id = a_row["p_product_id"].ToString();

            this.receiver.registerProductId(new string[]{c_id});
            this.receiver.registerProductId(new string[] {p_id});
        }

        /// <summary>
        /// Rebuilds the whole chain for the chosen series: drops earlier receiver registrations
        /// when a quote connector exists, clears the table, loads and registers the option rows,
        /// finds the underlying future, seeds the Greeks from its current effective nominal and
        /// registers it for live updates, then centres the grid. Nothing happens when no row is
        /// selected, and any failure goes to the shared error handler with the wait cursor
        /// restored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void comboOptions_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow option_row = this.comboOptions.findSelectedRow();

                if (option_row != null)
                {
                    if(this.receiver.quoteConnector!=null)
                    {
                        this.receiver.unregisterAllProducts();
                    }

                    this.tablePQ.Clear();
                    Library.displayAllValues(option_row);

                    // The futures type, contract month and exchange code of the selected series,
                    // plus its option type and the product type "FUT", form the parameters of both
                    // the option query and the futures query.
                    ParameterRow param = ParameterRow.createParameterRow(option_row,"futures_type, contract_month, exchange_code",false);

                    param.addParameter("exch_info_1",option_row["option_type"].ToString());
                    param.addParameter("product_type", "FUT"); 

                    DataTable tableOpt = ClientInfo.CurrentDBEngine.retrieveTable("ViewPriceQuoteHKOptions.GetOption", param);

                    foreach (DataRow row in tableOpt.Rows)
                    {
                        addOption(row);
                    }
                    foreach (DataRow row in tableOpt.Rows)
                    {
                        registerOption(row);
                    }
                    // Cleared before the futures query so a series with no future leaves no
                    // underlying id from the previous selection; when several futures rows return,
                    // the last one becomes the underlying.
                    underlyingProduct = null;
                    DataTable tableFut = ClientInfo.CurrentDBEngine.retrieveTable("ViewPriceQuoteHKOptions.GetFuture", param);

                    foreach (DataRow row in tableFut.Rows)
                    {
                        underlyingProduct = row["product_id"].ToString();
                        debugOut("underlying futures = " + underlyingProduct);
                        PriceFeedData feedData = MTSClientInfo.getPriceFeedData(row["exchange_code"].ToString(), row["product_code"].ToString());
                        calcOptionGreek((double)feedData.getEffectiveNominal());
                        receiver.registerProductId(new string[] { underlyingProduct });
                    }

                    centreGrid();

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
        /// Result of mapping a clicked cell to an order: the product clicked and, for bid or ask
        /// cells, the order side.
        /// </summary>
        public class SelectedOption
        {
            public string product_id;
            public string bs_flag;
        }

        /// <summary>
        /// Maps a clicked column to an order target: c_bid and p_bid give the buy flag, c_ask and
        /// p_ask the sell flag, and c_nominal and p_nominal give the product with a null flag. Any
        /// other column, or a null row or column name, returns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SelectedOption getSelectedOption(DataRow a_row, string a_colname)
        {
            if (a_row != null && a_colname != null)
            {
                SelectedOption op = null;

                if (a_colname == "c_bid")
                {
                    op = new SelectedOption();
                    op.product_id = a_row["c_product_id"].ToString();
                    op.bs_flag = BSFlag.Buy;
                }
                else if (a_colname == "c_ask")
                {
                    op = new SelectedOption();
                    op.product_id = a_row["c_product_id"].ToString();
                    op.bs_flag = BSFlag.Sell;
                }
                else if (a_colname == "c_nominal")
                {
                    op = new SelectedOption();
                    op.product_id = a_row["c_product_id"].ToString();
                }
                else if (a_colname == "p_bid")
                {
                    op = new SelectedOption();
                    op.product_id = a_row["p_product_id"].ToString();
                    op.bs_flag = BSFlag.Buy;
                }
                else if (a_colname == "p_ask")
                {
                    op = new SelectedOption();
                    op.product_id = a_row["p_product_id"].ToString();
                    op.bs_flag = BSFlag.Sell;
                }
                else if (a_colname == "p_nominal")
                {
                    op = new SelectedOption();
                    op.product_id = a_row["p_product_id"].ToString();
                }

                return op;
            }

            return null;
        }

        /// <summary>
        /// Acts only on a left click with at least the configured auto-fill click count. The
        /// clicked cell's text is cut at the first "(" so a "price (volume)" value such as "1.25
        /// (30)" yields the price part; that price, the product's exchange and product codes and
        /// the side are passed to the order input screen. Clicks on cells without a product, or
        /// whose product lookup returns nothing, do nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void handleGridRowClick(UIGrid a_grid, object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Clicks >= MTSClientInfo.CurrentFeature.AutoFillMouseClickCount && e.Button == MouseButtons.Left)
                {
                    string colname = a_grid.getColumnNameFromPoint(e.X, e.Y);
                    DataRow row = a_grid.getRowFromPoint(e.X, e.Y);
                    SelectedOption op = getSelectedOption(row, colname);

                    DataRow product = null;
                    string bsflag = null;
                    if (op != null)
                    {
                        product = MTSClientInfo.getProductById(op.product_id);
                        bsflag = op.bs_flag;
                    }

                    if (product != null)
                    {
                        string exchcode = product["exchange_code"].ToString();
                        string prodcode = product["product_code"].ToString();
                        string valStr = row[colname].ToString();
                        decimal price = Library.toDecimal(valStr.Split('(')[0]);

                        MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, bsflag, exchcode, prodcode, price);
                    }
                }
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }

        }

        /// <summary>
        /// Sends a quote request for both the call and the put of the selected row through the
        /// server-side controller service. Rows from another exchange, or no selected row, raise an
        /// application error that the shared error handler reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menuQuoteRequest_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataRow row = this.gridData.getSelectedRow();

                if (row != null)
                {
                    if (row["exchange_code"].ToString() == ViewPriceQuoteHKOptions.DefaultExchange)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        IOAPIController ctrlr = (IOAPIController)ObjectRepository.getServerService(MTSServiceNames.OAPIController);

                        string c_id = row["c_product_id"].ToString();
                        string p_id = row["p_product_id"].ToString();

                        ctrlr.sendQuoteRequest(c_id);
                        ctrlr.sendQuoteRequest(p_id);
                    }
                    else
                    {
                        throw new AppException("Error.NotSupportedFeatureForExchange");
                    }
                }
                else
                {
                    throw new AppException("ViewPriceQuoteHKOptions.InvalidOption");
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

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            handleGridRowClick(gridData, sender, e);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteHKOptionsNew_Resize(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        /// <summary>
        /// Scrolls the grid so the strike column sits in the middle and the rows nearest the
        /// underlying price are shown. Columns are taken alternately left and right of strike_price
        /// while the remaining width stays positive: with a width of 556, a strike column of 45 and
        /// visible neighbours of 45, 511 remains and then drops to 466, 421 and so on. ref_col ends
        /// as the leftmost column that still fitted and right as the rightmost one, and showing
        /// both scrolls the strike column towards the centre.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void centreGrid()
        {
            GridEXColumnCollection cols = this.gridData.RootTable.Columns;
            GridEXColumn left, right, ref_col;
            int i, x = 0;

            ref_col = left = right = null;
            for (i = 0; i < cols.Count; i++)
            {
                GridEXColumn col = cols[i];

                if (col.Key == "strike_price")
                {
                    x = i;
                    ref_col = col;
                    left = col;
                    right = col;
                    break;
                }
            }

            // If no column is keyed strike_price, x stays 0 and the first column is used as the
            // centre.
            int spaceToBeUsed = this.gridData.Width - cols[x].Width;
            int searchCount = 0;

            // The count check stops the search once it has stepped half the column count to each
            // side, even when width is still left.
            while (spaceToBeUsed > 0 && (searchCount * 2) < cols.Count)
            {
                searchCount++;

                if ((x - searchCount) >= 0)
                {
                    GridEXColumn col = cols[x - searchCount];

                    if (col.Visible)
                    {
                        spaceToBeUsed -= col.Width;

                        if (spaceToBeUsed > 0)
                        {
                            ref_col = col;
                        }
                    }
                }
                if ((x + searchCount) < cols.Count - 1)
                {
                    GridEXColumn col = cols[x + searchCount];

                    if (col.Visible)
                    {
                        spaceToBeUsed -= col.Width;

                        if (spaceToBeUsed > 0)
                        {
                            right = col;
                        }
                    }
                }
            }

            this.gridData.EnsureVisible(gridData.FirstRow, ref_col);
            this.gridData.EnsureVisible(gridData.FirstRow, right);

            // Counts rows whose strike cell is on screen, which gives the number of rows the grid
            // can show at its current height.
            int visibleCount = 0;
            
            int j;
            foreach (GridEXRow gr in this.gridData.GetRows())
            {

                Rectangle r = gridData.GetCellBounds(gr.Position, this.gridData.RootTable.Columns["strike_price"]);

                if (!r.IsEmpty)
                {
                    visibleCount++;
                }
            }

            int wanted_top_row;   
            j = -1;

            // When every row fits there is nothing to scroll, so the top row is 0 and j stays -1,
            // leaving the current row as it is.
            if (visibleCount == this.gridData.RowCount)
            {
                wanted_top_row = 0;
            }
            else
            {
                //find strike >= nominal row 
                GridEXRow[] grs = gridData.GetRows();
                // The j < 0 test ends the search at the first row whose strike is strictly greater
                // than the underlying nominal; if no strike is greater, j stays -1.
                for (int j1 = 0; j < 0 && j1 < grs.Length; j1++)
                {
                    GridEXRow gr = grs[j1];
                    if (this.underlyingNominal < Library.toDouble(gr.Cells["strike_price"].Value))
                    {
                        j = gr.Position;
                    }
                }

                // Puts the found row in the middle of the visible rows: with j = 20 and 11 visible
                // rows the top row becomes 20 - 5 = 15. A negative result, including j = -1, is
                // raised to 0.
                wanted_top_row = j - (visibleCount - 1) / 2;

                if (wanted_top_row < 0)
                {
                    wanted_top_row = 0;
                }
            }
            if (j >= 0 && j < this.gridData.RowCount)
            {
                this.gridData.Row = j;
            }

            this.gridData.SelectedItems.Clear();

            // Showing the top row with the left column and the bottom row with the right column
            // sets both the vertical and the horizontal scroll position.
            this.gridData.EnsureVisible(wanted_top_row, ref_col);
            this.gridData.EnsureVisible(wanted_top_row + visibleCount - 1, right);
            this.gridData.Refresh();
            ClientLib.setFocus(this, gridData);
        }

        /// <summary>
        /// Re-centres after every size change, because the number of visible rows and columns
        /// depends on the grid size; errors are reported rather than thrown out of the event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridData_Resize(object sender, System.EventArgs e)
        {
            try
            {
                centreGrid();
            }
            catch (Exception ex)
            {
                Library.errHandle(this, ex);
            }
        }

        /// <summary>
        /// Reloads the saved basic layout, then reapplies grid initialization, the format styles
        /// and column widths, and the centring, since loading a layout replaces the column setup
        /// those steps configured.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menuResetBasic_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.gridData.LoadLayout(this.gridData.Layouts["layout_basic"]);
                this.gridData.initializeUI();
                initGrid(this.gridData);
                centreGrid();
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
        /// Same steps as the basic reset, using the "layout_greek" layout instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menuResetLayout1_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.gridData.LoadLayout(this.gridData.Layouts["layout_greek"]);
                this.gridData.initializeUI();
                initGrid(this.gridData);
                centreGrid();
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
        /// Shows or hides the ten Greek columns on both sides together, then redraws the grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setOptionGreekParametersVisible(bool a_visible)
        {
            this.gridData.RootTable.Columns["c_delta"].Visible = a_visible;
            this.gridData.RootTable.Columns["p_delta"].Visible = a_visible;
            this.gridData.RootTable.Columns["c_gamma"].Visible = a_visible;
            this.gridData.RootTable.Columns["p_gamma"].Visible = a_visible;
            this.gridData.RootTable.Columns["c_vega"].Visible = a_visible;
            this.gridData.RootTable.Columns["p_vega"].Visible = a_visible;
            this.gridData.RootTable.Columns["c_theta"].Visible = a_visible;
            this.gridData.RootTable.Columns["p_theta"].Visible = a_visible;
            this.gridData.RootTable.Columns["c_rho"].Visible = a_visible;
            this.gridData.RootTable.Columns["p_rho"].Visible = a_visible;
            this.gridData.Refresh();
        }

        /// <summary>
        /// XML-serialized form of the saved view settings; getMiscSettings fills call_columns and
        /// font only.
        /// </summary>
        public class Setting
        {
            public string call_columns;
            public string put_columns;
            public string font;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
        }
    }

}

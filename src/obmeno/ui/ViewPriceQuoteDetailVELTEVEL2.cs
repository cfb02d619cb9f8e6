/*
 * Shows a live quote panel for the VELTEVEL exchange. Price updates from the base class receiver
 * are written into a one-row summary table and five list tables (PD bid/ask, OD bid/ask, TT), and
 * the labels and grids are bound to those tables. receiver_MessageReceived walks each update's raw
 * data array. It sends string entries to handlePQField or to summary columns, and list entries to
 * handlePQFieldList, which fills the tables; a new product id first clears everything. Clicks,
 * Enter and shortcut keys on the bid/ask labels and PD grids become a side, price, order type and
 * quantity, which fillDataToOrderInputScreen pushes into order input views. The summary table must
 * keep a row at index 0, because updates and clicks read Rows[0]; initializeUI and clearScreen
 * keep that row present.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using lib.util;
using lib.ui;
using lib.info;
using lib.util.log;
using lib.db;

using obmeno.pricefeed;
using obmeno.order;
using mts.remote;
using obmeno.info;
using obmeno.control;

using Janus.Windows.GridEX;


namespace obmeno.ui {
  /// <summary>
  /// Builds on ViewPriceQuoteDetail and uses members not declared here, such as receiver,
  /// txtExchange, txtProductCode, contextMenu, currentExchange, currentProductCode, showBrokerName
  /// and showHistReverseOrder. handlePQField, handlePQFieldList and fillDataToOrderInputScreen are
  /// virtual, so a further subclass can take over parts of the update or order-fill path.
  /// </summary>
  public class ViewPriceQuoteDetailVELTEVEL2 : ViewPriceQuoteDetail {
    /// <summary>
    /// Used only for the spread text that is worked out when a nominal update arrives.
    /// </summary>
    private ClientPriceSpreadChecker priceChecker = new ClientPriceSpreadChecker();
    /// <summary>
    /// Opens a new order input form when no existing order input view matches the form group,
    /// exchange and side.
    /// </summary>
    private OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();
    /// <summary>
    /// Prices clicks and Enter on the PD grids by applying a row offset to the summary bid or ask.
    /// </summary>
    private PriceSpreadChecker checker = new ClientPriceSpreadChecker();
    private lib.ui.control.UIGrid gridODAsk;
    private lib.ui.control.UIGrid gridODBid;

    /// <summary>
    /// Product id of the previous update. When the next update carries a different id, clearScreen
    /// runs so that rows of the old product are not mixed with the new one. It starts null, so the
    /// first update with a non-null id clears.
    /// </summary>
    private string lastProductId;        
    private lib.ui.control.UIGrid gridTT;
    protected System.Data.DataSet dataSet;
    /// <summary>
    /// Table named "summary". Its row 0 is written by receiver_MessageReceived and read by most
    /// labels through bindingDataMember.
    /// </summary>
    protected System.Data.DataTable tableSummary;
    /// <summary>
    /// Table "pd_bid" with info_0..info_2, refilled by fillPriceDepth. Row i of the grid maps to
    /// offset -i from the bid when clicked.
    /// </summary>
    protected System.Data.DataTable tablePDBid;
    /// <summary>
    /// Table "pd_ask" with info_0..info_2. Row i of the grid maps to offset +i from the ask when
    /// clicked.
    /// </summary>
    protected System.Data.DataTable tablePDAsk;
    /// <summary>
    /// Table "od_bid" with info_0..info_3, laid out by fillOrderDepth as four columns of ten
    /// entries.
    /// </summary>
    private System.Data.DataTable tableODBid;
    private System.Data.DataTable tableODAsk;
    /// <summary>
    /// Table "tt" with time, price and vol columns, refilled by fillTradeTicker.
    /// </summary>
    private System.Data.DataTable tableTT;
    private System.Data.DataColumn col_product_code;
    private System.Data.DataColumn col_name;
    private System.Data.DataColumn col_nominal;
    private System.Data.DataColumn col_day_volume;
    private System.Data.DataColumn col_product_id;
    private System.Data.DataColumn col_exchange_code;
    private System.Data.DataColumn col_prev_close;
    private System.Data.DataColumn col_day_high;
    private System.Data.DataColumn col_day_low;
    private System.Data.DataColumn col_bid;
    private System.Data.DataColumn col_ask;
    private System.Data.DataColumn col_day_turnover;
    private System.Data.DataColumn col_day_open;
    private System.Data.DataColumn col_chg;
    private System.Data.DataColumn col_chg_percent;
    private System.Data.DataColumn col_lot_size;
    private System.Data.DataColumn col_ccy;
    private System.Data.DataColumn col_news;
    private System.Data.DataColumn col_status;
    private System.Data.DataColumn col_display_name;
    private System.Data.DataColumn col_bid_info0;
    private System.Data.DataColumn col_bid_info1;
    private System.Data.DataColumn col_ask_info0;
    private System.Data.DataColumn col_ask_info1;
    protected lib.ui.control.UILabel txtBid;
    protected lib.ui.control.UILabel txtAsk;
    protected lib.ui.control.UILabel lblBid;
    protected lib.ui.control.UILabel lblAsk;
    private System.ComponentModel.Container components = null;
    protected lib.ui.control.UIGrid gridPDAsk;
    protected lib.ui.control.UIGrid gridPDBid;
    protected lib.ui.control.UILabel lblNominal;
    protected lib.ui.control.UILabel txtChgPercent;
    protected lib.ui.control.UILabel txtChg;
    protected lib.ui.control.UILabel txtNominal;
    protected lib.ui.control.UILabel txtDayTurnover;
    protected lib.ui.control.UILabel txtDayVol;
    protected lib.ui.control.UILabel txtDayLow;
    protected lib.ui.control.UILabel txtDayHigh;
    protected lib.ui.control.UILabel txtPrevClose;
    protected lib.ui.control.UILabel lblDayTurnover;
    protected lib.ui.control.UILabel lblDayVol;
    protected lib.ui.control.UILabel lblDayLow;
    protected lib.ui.control.UILabel lblDayHigh;
    protected lib.ui.control.UILabel lblPrevClose;
    protected lib.ui.control.UILabel txtCcy;
    protected lib.ui.control.UILabel lblCcy;
    protected lib.ui.control.UILabel txtLotSize;
    protected lib.ui.control.UILabel lblLotSize;
    protected lib.ui.control.UILabel txtNews;
    private System.Data.DataColumn colODAskInfo0;
    private System.Data.DataColumn colODAskInfo1;
    private System.Data.DataColumn colODAskInfo2;
    private System.Data.DataColumn colODAskInfo3;
    private System.Data.DataColumn colTTTime;
    private System.Data.DataColumn colTTPrice;
    private System.Data.DataColumn colTTVol;
    private System.Data.DataColumn colODBidInfo0;
    private System.Data.DataColumn colODBidInfo1;
    private System.Data.DataColumn colODBidInfo2;
    private System.Data.DataColumn colODBidInfo3;
    /// <summary>
    /// Holds the FitToSmall and FitToNormal items, which initializeUIForm merges into the base
    /// context menu.
    /// </summary>
    private lib.ui.control.UIContextMenu contextMenuVELTEVEL;
    private System.Windows.Forms.MenuItem menuFitToNormal;
    private System.Windows.Forms.MenuItem menuFitToSmall;
    protected lib.ui.control.UILabel uiLabel1;
    /// <summary>
    /// Summary column "remark", shown by uiLabel1 in the header panel.
    /// </summary>
    private System.Data.DataColumn dataColumn1;
    /// <summary>
    /// Summary column "spread", written on nominal updates and shown by uiLabel2.
    /// </summary>
    private System.Data.DataColumn dataColumn2;
    protected lib.ui.control.UILabel uiLabel2;
    private System.Data.DataColumn col_ask_info2;
    private System.Data.DataColumn col_bid_info2;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ViewPriceQuoteDetailVELTEVEL2() {
      // This call is required by the Windows.Forms Designer.
      this.InitializeComponent();

      // init has to follow InitializeComponent, because it styles grids that InitializeComponent
      // creates.
      this.init();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void initializeUI() {
      // The base setup runs first. The exchange value is then fixed, and isExchangeSupported
      // compares against it.
      base.initializeUI();
      this.txtExchange.Value = "VELTEVEL";

      // Adds the summary row only when none exists, so calling this again does not create a second
      // row. receiver_MessageReceived reads Rows[0] without checking the count.
      if (this.tableSummary.Rows.Count == 0) {
        this.tableSummary.Rows.Add(this.tableSummary.NewRow());
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void initializeUIForm() {
      base.initializeUIForm();
      // The menu is initialized before merging because MergeMenu adds copies of its items to
      // contextMenu, so later changes to contextMenuVELTEVEL would not reach the copies.
      this.contextMenuVELTEVEL.initializeUI();
      this.contextMenu.MergeMenu(this.contextMenuVELTEVEL);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool isExchangeSupported(string a_exchange) {
      // The exchange is fixed to "VELTEVEL" in initializeUI, so only that exchange is accepted.
      return a_exchange == (string)this.txtExchange.Value;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void init() {
      Color background_color = Color.White;
      // The PD grids set the color of a "background" style that already exists in their layouts,
      // rather than adding one.
      this.gridPDAsk.FormatStyles["background"].BackColor = background_color;
      this.gridPDAsk.BackColor = background_color;

      Color color_2 = Color.White;
      this.gridPDBid.FormatStyles["background"].BackColor = color_2;
      this.gridPDBid.BackColor = color_2;

      GridEXFormatStyle style;
      // formatODGridRow looks up "background", BSFlag.Buy and BSFlag.Sell on whichever OD grid is
      // formatting a row, so both OD grids get the same three keys. The Buy and Sell colors are
      // the fore colors of txtBid and txtAsk.
      style = this.gridODAsk.FormatStyles.Add();
      style.Key = "background";
      style.BackColor = background_color;
      
      style = this.gridODAsk.FormatStyles.Add();
      style.Key = BSFlag.Buy;
      style.BackColor = Color.FromArgb(2, 49, 93);
      style.ForeColor = Color.White;
      
      style = this.gridODAsk.FormatStyles.Add();
      style.Key = BSFlag.Sell;
      style.BackColor = Color.FromArgb(160, 45, 58);
      style.ForeColor = Color.White;
      
      this.gridODAsk.BackColor = background_color;

      style = this.gridODBid.FormatStyles.Add();
      style.Key = "background";
      style.BackColor = color_2;
      
      style = this.gridODBid.FormatStyles.Add();
      style.Key = BSFlag.Buy;
      style.BackColor = Color.FromArgb(2, 49, 93);
      style.ForeColor = Color.White;
      
      style = this.gridODBid.FormatStyles.Add();
      style.Key = BSFlag.Sell;
      style.BackColor = Color.FromArgb(160, 45, 58);
      style.ForeColor = Color.White;
      
      this.gridODBid.BackColor = color_2;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose( bool disposing ) {
      // Only the designer container is released here; the rest is left to the base Dispose.
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent() {
      Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteDetailVELTEVEL2));
      Janus.Windows.GridEX.GridEXLayout gridEXLayout5 = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout6 = new Janus.Windows.GridEX.GridEXLayout();
      this.dataSet = new System.Data.DataSet();
      this.tableSummary = new System.Data.DataTable();
      this.col_product_code = new System.Data.DataColumn();
      this.col_name = new System.Data.DataColumn();
      this.col_nominal = new System.Data.DataColumn();
      this.col_day_volume = new System.Data.DataColumn();
      this.col_product_id = new System.Data.DataColumn();
      this.col_exchange_code = new System.Data.DataColumn();
      this.col_prev_close = new System.Data.DataColumn();
      this.col_day_high = new System.Data.DataColumn();
      this.col_day_low = new System.Data.DataColumn();
      this.col_bid = new System.Data.DataColumn();
      this.col_ask = new System.Data.DataColumn();
      this.col_day_turnover = new System.Data.DataColumn();
      this.col_day_open = new System.Data.DataColumn();
      this.col_chg = new System.Data.DataColumn();
      this.col_chg_percent = new System.Data.DataColumn();
      this.col_lot_size = new System.Data.DataColumn();
      this.col_ccy = new System.Data.DataColumn();
      this.col_news = new System.Data.DataColumn();
      this.col_status = new System.Data.DataColumn();
      this.col_display_name = new System.Data.DataColumn();
      this.dataColumn1 = new System.Data.DataColumn();
      this.dataColumn2 = new System.Data.DataColumn();
      this.tablePDBid = new System.Data.DataTable();
      this.col_bid_info0 = new System.Data.DataColumn();
      this.col_bid_info1 = new System.Data.DataColumn();
      this.col_bid_info2 = new System.Data.DataColumn();
      this.tablePDAsk = new System.Data.DataTable();
      this.col_ask_info0 = new System.Data.DataColumn();
      this.col_ask_info1 = new System.Data.DataColumn();
      this.col_ask_info2 = new System.Data.DataColumn();
      this.tableODBid = new System.Data.DataTable();
      this.colODBidInfo0 = new System.Data.DataColumn();
      this.colODBidInfo1 = new System.Data.DataColumn();
      this.colODBidInfo2 = new System.Data.DataColumn();
      this.colODBidInfo3 = new System.Data.DataColumn();
      this.tableODAsk = new System.Data.DataTable();
      this.colODAskInfo0 = new System.Data.DataColumn();
      this.colODAskInfo1 = new System.Data.DataColumn();
      this.colODAskInfo2 = new System.Data.DataColumn();
      this.colODAskInfo3 = new System.Data.DataColumn();
      this.tableTT = new System.Data.DataTable();
      this.colTTTime = new System.Data.DataColumn();
      this.colTTPrice = new System.Data.DataColumn();
      this.colTTVol = new System.Data.DataColumn();
      this.txtBid = new lib.ui.control.UILabel();
      this.txtAsk = new lib.ui.control.UILabel();
      this.lblBid = new lib.ui.control.UILabel();
      this.lblAsk = new lib.ui.control.UILabel();
      this.gridODAsk = new lib.ui.control.UIGrid();
      this.gridODBid = new lib.ui.control.UIGrid();
      this.gridTT = new lib.ui.control.UIGrid();
      this.gridPDAsk = new lib.ui.control.UIGrid();
      this.gridPDBid = new lib.ui.control.UIGrid();
      this.lblNominal = new lib.ui.control.UILabel();
      this.txtChgPercent = new lib.ui.control.UILabel();
      this.txtChg = new lib.ui.control.UILabel();
      this.txtNominal = new lib.ui.control.UILabel();
      this.txtDayTurnover = new lib.ui.control.UILabel();
      this.txtDayVol = new lib.ui.control.UILabel();
      this.txtDayLow = new lib.ui.control.UILabel();
      this.txtDayHigh = new lib.ui.control.UILabel();
      this.txtPrevClose = new lib.ui.control.UILabel();
      this.lblDayTurnover = new lib.ui.control.UILabel();
      this.lblDayVol = new lib.ui.control.UILabel();
      this.lblDayLow = new lib.ui.control.UILabel();
      this.lblDayHigh = new lib.ui.control.UILabel();
      this.lblPrevClose = new lib.ui.control.UILabel();
      this.txtCcy = new lib.ui.control.UILabel();
      this.lblCcy = new lib.ui.control.UILabel();
      this.txtLotSize = new lib.ui.control.UILabel();
      this.lblLotSize = new lib.ui.control.UILabel();
      this.txtNews = new lib.ui.control.UILabel();
      this.contextMenuVELTEVEL = new lib.ui.control.UIContextMenu();
      this.menuFitToSmall = new System.Windows.Forms.MenuItem();
      this.menuFitToNormal = new System.Windows.Forms.MenuItem();
      this.uiLabel1 = new lib.ui.control.UILabel();
      this.uiLabel2 = new lib.ui.control.UILabel();
      this.panelHeader.SuspendLayout();
      this.panelContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableSummary)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tablePDBid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tablePDAsk)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableODBid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableODAsk)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableTT)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridODAsk)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridODBid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridTT)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridPDAsk)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridPDBid)).BeginInit();
      this.SuspendLayout();
      // 
      // txtProductCode
      // 
      this.txtProductCode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(254)), ((System.Byte)(0)));
      this.txtProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtProductCode.Location = new System.Drawing.Point(4, 1);
      this.txtProductCode.Size = new System.Drawing.Size(97, 26);
      // 
      // txtExchange
      // 
      this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
      this.txtExchange.DesignTimeLayout = gridEXLayout1;
      this.txtExchange.Location = new System.Drawing.Point(568, 0);
      this.txtExchange.Size = new System.Drawing.Size(20, 20);
      this.txtExchange.Visible = false;
      // 
      // panelHeader
      // 
      this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(87)), ((System.Byte)(128)));
      this.panelHeader.Controls.Add(this.uiLabel1);
      this.panelHeader.Location = new System.Drawing.Point(0, 0);
      this.panelHeader.Size = new System.Drawing.Size(638, 28);
      this.panelHeader.Controls.SetChildIndex(this.txtExchange, 0);
      this.panelHeader.Controls.SetChildIndex(this.lblDisplayName, 0);
      this.panelHeader.Controls.SetChildIndex(this.txtProductCode, 0);
      this.panelHeader.Controls.SetChildIndex(this.uiLabel1, 0);
      // 
      // panelContent
      // 
      this.panelContent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(209)), ((System.Byte)(227)));
      this.panelContent.Controls.Add(this.uiLabel2);
      this.panelContent.Controls.Add(this.gridTT);
      this.panelContent.Controls.Add(this.txtCcy);
      this.panelContent.Controls.Add(this.lblCcy);
      this.panelContent.Controls.Add(this.txtLotSize);
      this.panelContent.Controls.Add(this.lblLotSize);
      this.panelContent.Controls.Add(this.txtNews);
      this.panelContent.Controls.Add(this.txtDayTurnover);
      this.panelContent.Controls.Add(this.txtDayVol);
      this.panelContent.Controls.Add(this.txtDayLow);
      this.panelContent.Controls.Add(this.txtDayHigh);
      this.panelContent.Controls.Add(this.txtPrevClose);
      this.panelContent.Controls.Add(this.lblDayTurnover);
      this.panelContent.Controls.Add(this.lblDayVol);
      this.panelContent.Controls.Add(this.lblDayLow);
      this.panelContent.Controls.Add(this.lblDayHigh);
      this.panelContent.Controls.Add(this.lblPrevClose);
      this.panelContent.Controls.Add(this.lblNominal);
      this.panelContent.Controls.Add(this.txtChgPercent);
      this.panelContent.Controls.Add(this.txtChg);
      this.panelContent.Controls.Add(this.txtNominal);
      this.panelContent.Controls.Add(this.gridPDAsk);
      this.panelContent.Controls.Add(this.gridODBid);
      this.panelContent.Controls.Add(this.txtBid);
      this.panelContent.Controls.Add(this.lblBid);
      this.panelContent.Controls.Add(this.lblAsk);
      this.panelContent.Controls.Add(this.txtAsk);
      this.panelContent.Controls.Add(this.gridODAsk);
      this.panelContent.Controls.Add(this.gridPDBid);
      this.panelContent.Location = new System.Drawing.Point(0, 30);
      this.panelContent.Margin = new System.Windows.Forms.Padding(0);
      this.panelContent.Size = new System.Drawing.Size(638, 309);
      // 
      // lblDisplayName
      // 
      this.lblDisplayName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(87)), ((System.Byte)(128)));
      this.lblDisplayName.bindingDataSource = this.tableSummary;
      this.lblDisplayName.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblDisplayName.ForeColor = System.Drawing.Color.White;
      this.lblDisplayName.Location = new System.Drawing.Point(112, 0);
      this.lblDisplayName.Size = new System.Drawing.Size(433, 26);
      // 
      // receiver
      // 
      this.receiver.MessageReceived += new PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
      // 
      // dataSet
      // 
      this.dataSet.DataSetName = "NewDataSet";
      this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
      this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                                                                 this.tableSummary,
                                                                 this.tablePDBid,
                                                                 this.tablePDAsk,
                                                                 this.tableODBid,
                                                                 this.tableODAsk,
                                                                 this.tableTT});
      // 
      // tableSummary
      // 
      this.tableSummary.Columns.AddRange(new System.Data.DataColumn[] {
                                                                        this.col_product_code,
                                                                        this.col_name,
                                                                        this.col_nominal,
                                                                        this.col_day_volume,
                                                                        this.col_product_id,
                                                                        this.col_exchange_code,
                                                                        this.col_prev_close,
                                                                        this.col_day_high,
                                                                        this.col_day_low,
                                                                        this.col_bid,
                                                                        this.col_ask,
                                                                        this.col_day_turnover,
                                                                        this.col_day_open,
                                                                        this.col_chg,
                                                                        this.col_chg_percent,
                                                                        this.col_lot_size,
                                                                        this.col_ccy,
                                                                        this.col_news,
                                                                        this.col_status,
                                                                        this.col_display_name,
                                                                        this.dataColumn1,
                                                                        this.dataColumn2});
      this.tableSummary.TableName = "summary";
      // 
      // col_product_code
      // 
      this.col_product_code.ColumnName = "product_code";
      // 
      // col_name
      // 
      this.col_name.ColumnName = "name";
      // 
      // col_nominal
      // 
      this.col_nominal.ColumnName = "nominal";
      // 
      // col_day_volume
      // 
      this.col_day_volume.ColumnName = "day_volume";
      // 
      // col_product_id
      // 
      this.col_product_id.ColumnName = "product_id";
      // 
      // col_exchange_code
      // 
      this.col_exchange_code.ColumnName = "exchange_code";
      // 
      // col_prev_close
      // 
      this.col_prev_close.ColumnName = "prev_close";
      // 
      // col_day_high
      // 
      this.col_day_high.ColumnName = "day_high";
      // 
      // col_day_low
      // 
      this.col_day_low.ColumnName = "day_low";
      // 
      // col_bid
      // 
      this.col_bid.ColumnName = "bid";
      // 
      // col_ask
      // 
      this.col_ask.ColumnName = "ask";
      // 
      // col_day_turnover
      // 
      this.col_day_turnover.ColumnName = "day_turnover";
      // 
      // col_day_open
      // 
      this.col_day_open.ColumnName = "day_open";
      // 
      // col_chg
      // 
      this.col_chg.ColumnName = "chg";
      // 
      // col_chg_percent
      // 
      this.col_chg_percent.ColumnName = "chg_percent";
      // 
      // col_lot_size
      // 
      this.col_lot_size.ColumnName = "lot_size";
      // 
      // col_ccy
      // 
      this.col_ccy.ColumnName = "ccy";
      // 
      // col_news
      // 
      this.col_news.ColumnName = "news";
      // 
      // col_status
      // 
      this.col_status.ColumnName = "status";
      // 
      // col_display_name
      // 
      this.col_display_name.ColumnName = "display_name";
      // 
      // dataColumn1
      // 
      this.dataColumn1.ColumnName = "remark";
      // 
      // dataColumn2
      // 
      this.dataColumn2.ColumnName = "spread";
      // 
      // tablePDBid
      // 
      this.tablePDBid.Columns.AddRange(new System.Data.DataColumn[] {
                                                                      this.col_bid_info0,
                                                                      this.col_bid_info1,
                                                                      this.col_bid_info2});
      this.tablePDBid.TableName = "pd_bid";
      // 
      // col_bid_info0
      // 
      this.col_bid_info0.ColumnName = "info_0";
      // 
      // col_bid_info1
      // 
      this.col_bid_info1.ColumnName = "info_1";
      // 
      // col_bid_info2
      // 
      this.col_bid_info2.ColumnName = "info_2";
      // 
      // tablePDAsk
      // 
      this.tablePDAsk.Columns.AddRange(new System.Data.DataColumn[] {
                                                                      this.col_ask_info0,
                                                                      this.col_ask_info1,
                                                                      this.col_ask_info2});
      this.tablePDAsk.TableName = "pd_ask";
      // 
      // col_ask_info0
      // 
      this.col_ask_info0.ColumnName = "info_0";
      // 
      // col_ask_info1
      // 
      this.col_ask_info1.ColumnName = "info_1";
      // 
      // col_ask_info2
      // 
      this.col_ask_info2.ColumnName = "info_2";
      // 
      // tableODBid
      // 
      this.tableODBid.Columns.AddRange(new System.Data.DataColumn[] {
                                                                      this.colODBidInfo0,
                                                                      this.colODBidInfo1,
                                                                      this.colODBidInfo2,
                                                                      this.colODBidInfo3});
      this.tableODBid.TableName = "od_bid";
      // 
      // colODBidInfo0
      // 
      this.colODBidInfo0.ColumnName = "info_0";
      // 
      // colODBidInfo1
      // 
      this.colODBidInfo1.ColumnName = "info_1";
      // 
      // colODBidInfo2
      // 
      this.colODBidInfo2.ColumnName = "info_2";
      // 
      // colODBidInfo3
      // 
      this.colODBidInfo3.ColumnName = "info_3";
      // 
      // tableODAsk
      // 
      this.tableODAsk.Columns.AddRange(new System.Data.DataColumn[] {
                                                                      this.colODAskInfo0,
                                                                      this.colODAskInfo1,
                                                                      this.colODAskInfo2,
                                                                      this.colODAskInfo3});
      this.tableODAsk.TableName = "od_ask";
      // 
      // colODAskInfo0
      // 
      this.colODAskInfo0.ColumnName = "info_0";
      // 
      // colODAskInfo1
      // 
      this.colODAskInfo1.ColumnName = "info_1";
      // 
      // colODAskInfo2
      // 
      this.colODAskInfo2.ColumnName = "info_2";
      // 
      // colODAskInfo3
      // 
      this.colODAskInfo3.ColumnName = "info_3";
      // 
      // tableTT
      // 
      this.tableTT.Columns.AddRange(new System.Data.DataColumn[] {
                                                                   this.colTTTime,
                                                                   this.colTTPrice,
                                                                   this.colTTVol});
      this.tableTT.TableName = "tt";
      // 
      // colTTTime
      // 
      this.colTTTime.ColumnName = "time";
      // 
      // colTTPrice
      // 
      this.colTTPrice.ColumnName = "price";
      // 
      // colTTVol
      // 
      this.colTTVol.ColumnName = "vol";
      // 
      // txtBid
      // 
      this.txtBid.bindingDataMember = "bid";
      this.txtBid.bindingDataSource = this.tableSummary;
      this.txtBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtBid.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtBid.Location = new System.Drawing.Point(125, 42);
      this.txtBid.Name = "txtBid";
      this.txtBid.Size = new System.Drawing.Size(107, 28);
      this.txtBid.TabIndex = 22;
      this.txtBid.Text = "0";
      this.txtBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.txtBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtBid_MouseDown);
      // 
      // txtAsk
      // 
      this.txtAsk.bindingDataMember = "ask";
      this.txtAsk.bindingDataSource = this.tableSummary;
      this.txtAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtAsk.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(45)), ((System.Byte)(58)));
      this.txtAsk.Location = new System.Drawing.Point(232, 42);
      this.txtAsk.Name = "txtAsk";
      this.txtAsk.Size = new System.Drawing.Size(107, 28);
      this.txtAsk.TabIndex = 23;
      this.txtAsk.Text = "0";
      this.txtAsk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.txtAsk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtAsk_MouseDown);
      // 
      // lblBid
      // 
      this.lblBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.lblBid.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.lblBid.Location = new System.Drawing.Point(341, 42);
      this.lblBid.Name = "lblBid";
      this.lblBid.Size = new System.Drawing.Size(144, 28);
      this.lblBid.TabIndex = 24;
      this.lblBid.Text = "=PQ.Bid";
      this.lblBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBid_MouseDown);
      // 
      // lblAsk
      // 
      this.lblAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.lblAsk.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(45)), ((System.Byte)(58)));
      this.lblAsk.Location = new System.Drawing.Point(485, 42);
      this.lblAsk.Name = "lblAsk";
      this.lblAsk.Size = new System.Drawing.Size(144, 28);
      this.lblAsk.TabIndex = 25;
      this.lblAsk.Text = "=PQ.Ask";
      this.lblAsk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblAsk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAsk_MouseDown);
      // 
      // gridODAsk
      // 
      this.gridODAsk.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
      this.gridODAsk.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
      this.gridODAsk.DataSource = this.tableODAsk;
      gridEXLayout5.LayoutString = resources.GetString("gridEXLayout5.LayoutString");
      this.gridODAsk.DesignTimeLayout = gridEXLayout5;
      this.gridODAsk.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridODAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.gridODAsk.gridAttribute.allowAddNew = false;
      this.gridODAsk.gridAttribute.allowDelete = false;
      this.gridODAsk.gridAttribute.allowEdit = false;
      this.gridODAsk.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.RowSelect;
      this.gridODAsk.gridAttribute.showAlternatingColors = false;
      this.gridODAsk.gridAttribute.showRecordNavigator = false;
      this.gridODAsk.gridAttribute.showRowHeaders = false;
      this.gridODAsk.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
      this.gridODAsk.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
      this.gridODAsk.GroupByBoxVisible = false;
      this.gridODAsk.Location = new System.Drawing.Point(486, 70);
      this.gridODAsk.Name = "gridODAsk";
      this.gridODAsk.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
      this.gridODAsk.Size = new System.Drawing.Size(144, 196);
      this.gridODAsk.TabIndex = 30;
      this.gridODAsk.TabStop = false;
      this.gridODAsk.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridODAsk_FormattingRow);
      // 
      // gridODBid
      // 
      this.gridODBid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
      this.gridODBid.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(209)), ((System.Byte)(227)));
      this.gridODBid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
      this.gridODBid.DataSource = this.tableODBid;
      gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
      this.gridODBid.DesignTimeLayout = gridEXLayout4;
      this.gridODBid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridODBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.gridODBid.gridAttribute.allowAddNew = false;
      this.gridODBid.gridAttribute.allowDelete = false;
      this.gridODBid.gridAttribute.allowEdit = false;
      this.gridODBid.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.RowSelect;
      this.gridODBid.gridAttribute.showAlternatingColors = false;
      this.gridODBid.gridAttribute.showRecordNavigator = false;
      this.gridODBid.gridAttribute.showRowHeaders = false;
      this.gridODBid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
      this.gridODBid.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
      this.gridODBid.GroupByBoxVisible = false;
      this.gridODBid.Location = new System.Drawing.Point(342, 70);
      this.gridODBid.Name = "gridODBid";
      this.gridODBid.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
      this.gridODBid.Size = new System.Drawing.Size(144, 196);
      this.gridODBid.TabIndex = 29;
      this.gridODBid.TabStop = false;
      this.gridODBid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridODBid_FormattingRow);
      // 
      // gridTT
      // 
      this.gridTT.AlternatingRowFormatStyle.BackColor = System.Drawing.SystemColors.Window;
      this.gridTT.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
      this.gridTT.DataSource = this.tableTT;
      gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
      this.gridTT.DesignTimeLayout = gridEXLayout2;
      this.gridTT.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.gridTT.gridAttribute.allowAddNew = false;
      this.gridTT.gridAttribute.allowDelete = false;
      this.gridTT.gridAttribute.allowEdit = false;
      this.gridTT.gridAttribute.enterKeyBehavior = lib.ui.control.UIGridEnterKeyBehavior.EnterKey;
      this.gridTT.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.RowSelect;
      this.gridTT.gridAttribute.showRecordNavigator = false;
      this.gridTT.gridAttribute.showRowHeaders = false;
      this.gridTT.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
      this.gridTT.GroupByBoxVisible = false;
      this.gridTT.Location = new System.Drawing.Point(125, 168);
      this.gridTT.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
      this.gridTT.Name = "gridTT";
      this.gridTT.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
      this.gridTT.Size = new System.Drawing.Size(214, 98);
      this.gridTT.TabIndex = 38;
      this.gridTT.TabStop = false;
      // 
      // gridPDAsk
      // 
      this.gridPDAsk.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
      this.gridPDAsk.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
      this.gridPDAsk.DataSource = this.tablePDAsk;
      gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
      this.gridPDAsk.DesignTimeLayout = gridEXLayout3;
      this.gridPDAsk.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridPDAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.gridPDAsk.gridAttribute.allowAddNew = false;
      this.gridPDAsk.gridAttribute.allowDelete = false;
      this.gridPDAsk.gridAttribute.allowEdit = false;
      this.gridPDAsk.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.CellSelect;
      this.gridPDAsk.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.RowSelect;
      this.gridPDAsk.gridAttribute.showAlternatingColors = false;
      this.gridPDAsk.gridAttribute.showRecordNavigator = false;
      this.gridPDAsk.gridAttribute.showRowHeaders = false;
      this.gridPDAsk.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
      this.gridPDAsk.GroupByBoxVisible = false;
      this.gridPDAsk.Location = new System.Drawing.Point(232, 70);
      this.gridPDAsk.Name = "gridPDAsk";
      this.gridPDAsk.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
      this.gridPDAsk.Size = new System.Drawing.Size(107, 98);
      this.gridPDAsk.TabIndex = 18;
      this.gridPDAsk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPDAsk_MouseDown);
      this.gridPDAsk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPDAsk_KeyDown);
      // 
      // gridPDBid
      // 
      this.gridPDBid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
      this.gridPDBid.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(209)), ((System.Byte)(227)));
      this.gridPDBid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
      this.gridPDBid.DataSource = this.tablePDBid;
      gridEXLayout6.LayoutString = resources.GetString("gridEXLayout6.LayoutString");
      this.gridPDBid.DesignTimeLayout = gridEXLayout6;
      this.gridPDBid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridPDBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.gridPDBid.gridAttribute.allowAddNew = false;
      this.gridPDBid.gridAttribute.allowDelete = false;
      this.gridPDBid.gridAttribute.allowEdit = false;
      this.gridPDBid.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.CellSelect;
      this.gridPDBid.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.RowSelect;
      this.gridPDBid.gridAttribute.showAlternatingColors = false;
      this.gridPDBid.gridAttribute.showRecordNavigator = false;
      this.gridPDBid.gridAttribute.showRowHeaders = false;
      this.gridPDBid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
      this.gridPDBid.GroupByBoxVisible = false;
      this.gridPDBid.Location = new System.Drawing.Point(125, 70);
      this.gridPDBid.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
      this.gridPDBid.Name = "gridPDBid";
      this.gridPDBid.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
      this.gridPDBid.Size = new System.Drawing.Size(107, 98);
      this.gridPDBid.TabIndex = 17;
      this.gridPDBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPDBid_MouseDown);
      this.gridPDBid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPDBid_KeyDown);
      // 
      // lblNominal
      // 
      this.lblNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblNominal.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.lblNominal.Location = new System.Drawing.Point(1, 4);
      this.lblNominal.Name = "lblNominal";
      this.lblNominal.Size = new System.Drawing.Size(111, 34);
      this.lblNominal.TabIndex = 28;
      this.lblNominal.Text = "=Nominal";
      // 
      // txtChgPercent
      // 
      this.txtChgPercent.bindingDataMember = "chg_percent";
      this.txtChgPercent.bindingDataSource = this.tableSummary;
      this.txtChgPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtChgPercent.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtChgPercent.Location = new System.Drawing.Point(324, -1);
      this.txtChgPercent.Name = "txtChgPercent";
      this.txtChgPercent.Size = new System.Drawing.Size(310, 39);
      this.txtChgPercent.TabIndex = 31;
      this.txtChgPercent.Text = "(+999%)";
      this.txtChgPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // txtChg
      // 
      this.txtChg.bindingDataMember = "chg";
      this.txtChg.bindingDataSource = this.tableSummary;
      this.txtChg.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtChg.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtChg.Location = new System.Drawing.Point(220, 4);
      this.txtChg.Name = "txtChg";
      this.txtChg.Size = new System.Drawing.Size(98, 29);
      this.txtChg.TabIndex = 30;
      this.txtChg.Text = "+8.88";
      this.txtChg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtNominal
      // 
      this.txtNominal.bindingDataMember = "nominal";
      this.txtNominal.bindingDataSource = this.tableSummary;
      this.txtNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtNominal.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtNominal.Location = new System.Drawing.Point(118, 4);
      this.txtNominal.Name = "txtNominal";
      this.txtNominal.Size = new System.Drawing.Size(106, 31);
      this.txtNominal.TabIndex = 29;
      this.txtNominal.Text = "888.88";
      this.txtNominal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtDayTurnover
      // 
      this.txtDayTurnover.bindingDataMember = "day_turnover";
      this.txtDayTurnover.bindingDataSource = this.tableSummary;
      this.txtDayTurnover.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.txtDayTurnover.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtDayTurnover.Location = new System.Drawing.Point(64, 154);
      this.txtDayTurnover.Name = "txtDayTurnover";
      this.txtDayTurnover.Size = new System.Drawing.Size(60, 23);
      this.txtDayTurnover.TabIndex = 41;
      this.txtDayTurnover.Text = "0";
      this.txtDayTurnover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtDayVol
      // 
      this.txtDayVol.bindingDataMember = "day_volume";
      this.txtDayVol.bindingDataSource = this.tableSummary;
      this.txtDayVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.txtDayVol.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtDayVol.Location = new System.Drawing.Point(64, 130);
      this.txtDayVol.Name = "txtDayVol";
      this.txtDayVol.Size = new System.Drawing.Size(60, 23);
      this.txtDayVol.TabIndex = 40;
      this.txtDayVol.Text = "0";
      this.txtDayVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtDayLow
      // 
      this.txtDayLow.bindingDataMember = "day_low";
      this.txtDayLow.bindingDataSource = this.tableSummary;
      this.txtDayLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.txtDayLow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtDayLow.Location = new System.Drawing.Point(64, 106);
      this.txtDayLow.Name = "txtDayLow";
      this.txtDayLow.Size = new System.Drawing.Size(60, 23);
      this.txtDayLow.TabIndex = 39;
      this.txtDayLow.Text = "0";
      this.txtDayLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtDayHigh
      // 
      this.txtDayHigh.bindingDataMember = "day_high";
      this.txtDayHigh.bindingDataSource = this.tableSummary;
      this.txtDayHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.txtDayHigh.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtDayHigh.Location = new System.Drawing.Point(64, 82);
      this.txtDayHigh.Name = "txtDayHigh";
      this.txtDayHigh.Size = new System.Drawing.Size(60, 23);
      this.txtDayHigh.TabIndex = 38;
      this.txtDayHigh.Text = "0";
      this.txtDayHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtPrevClose
      // 
      this.txtPrevClose.bindingDataMember = "prev_close";
      this.txtPrevClose.bindingDataSource = this.tableSummary;
      this.txtPrevClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.txtPrevClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtPrevClose.Location = new System.Drawing.Point(64, 58);
      this.txtPrevClose.Name = "txtPrevClose";
      this.txtPrevClose.Size = new System.Drawing.Size(60, 23);
      this.txtPrevClose.TabIndex = 37;
      this.txtPrevClose.Text = "0";
      this.txtPrevClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDayTurnover
      // 
      this.lblDayTurnover.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.lblDayTurnover.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.lblDayTurnover.Location = new System.Drawing.Point(0, 154);
      this.lblDayTurnover.Name = "lblDayTurnover";
      this.lblDayTurnover.Size = new System.Drawing.Size(64, 23);
      this.lblDayTurnover.TabIndex = 36;
      this.lblDayTurnover.Text = "=PQ.Turnover";
      this.lblDayTurnover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDayVol
      // 
      this.lblDayVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.lblDayVol.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.lblDayVol.Location = new System.Drawing.Point(0, 130);
      this.lblDayVol.Name = "lblDayVol";
      this.lblDayVol.Size = new System.Drawing.Size(64, 23);
      this.lblDayVol.TabIndex = 35;
      this.lblDayVol.Text = "=PQ.Volume";
      this.lblDayVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDayLow
      // 
      this.lblDayLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.lblDayLow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.lblDayLow.Location = new System.Drawing.Point(0, 106);
      this.lblDayLow.Name = "lblDayLow";
      this.lblDayLow.Size = new System.Drawing.Size(64, 23);
      this.lblDayLow.TabIndex = 34;
      this.lblDayLow.Text = "=PQ.DayLow";
      this.lblDayLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDayHigh
      // 
      this.lblDayHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.lblDayHigh.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.lblDayHigh.Location = new System.Drawing.Point(0, 82);
      this.lblDayHigh.Name = "lblDayHigh";
      this.lblDayHigh.Size = new System.Drawing.Size(64, 23);
      this.lblDayHigh.TabIndex = 33;
      this.lblDayHigh.Text = "=PQ.DayHigh";
      this.lblDayHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblPrevClose
      // 
      this.lblPrevClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.lblPrevClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.lblPrevClose.Location = new System.Drawing.Point(0, 58);
      this.lblPrevClose.Name = "lblPrevClose";
      this.lblPrevClose.Size = new System.Drawing.Size(64, 23);
      this.lblPrevClose.TabIndex = 39;
      this.lblPrevClose.Text = "=PQ.PrevClose";
      this.lblPrevClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtCcy
      // 
      this.txtCcy.bindingDataMember = "ccy";
      this.txtCcy.bindingDataSource = this.tableSummary;
      this.txtCcy.Location = new System.Drawing.Point(64, 202);
      this.txtCcy.Name = "txtCcy";
      this.txtCcy.Size = new System.Drawing.Size(48, 23);
      this.txtCcy.TabIndex = 45;
      this.txtCcy.Text = "";
      this.txtCcy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblCcy
      // 
      this.lblCcy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.lblCcy.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.lblCcy.Location = new System.Drawing.Point(0, 202);
      this.lblCcy.Name = "lblCcy";
      this.lblCcy.Size = new System.Drawing.Size(64, 23);
      this.lblCcy.TabIndex = 44;
      this.lblCcy.Text = "=Ccy";
      this.lblCcy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtLotSize
      // 
      this.txtLotSize.bindingDataMember = "lot_size";
      this.txtLotSize.bindingDataSource = this.tableSummary;
      this.txtLotSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.txtLotSize.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.txtLotSize.Location = new System.Drawing.Point(64, 178);
      this.txtLotSize.Name = "txtLotSize";
      this.txtLotSize.Size = new System.Drawing.Size(60, 23);
      this.txtLotSize.TabIndex = 43;
      this.txtLotSize.Text = "0";
      this.txtLotSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblLotSize
      // 
      this.lblLotSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.lblLotSize.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(2)), ((System.Byte)(49)), ((System.Byte)(93)));
      this.lblLotSize.Location = new System.Drawing.Point(0, 178);
      this.lblLotSize.Name = "lblLotSize";
      this.lblLotSize.Size = new System.Drawing.Size(64, 23);
      this.lblLotSize.TabIndex = 42;
      this.lblLotSize.Text = "=LotSize";
      this.lblLotSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtNews
      // 
      this.txtNews.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
      this.txtNews.bindingDataMember = "news";
      this.txtNews.bindingDataSource = this.tableSummary;
      this.txtNews.Location = new System.Drawing.Point(4, 276);
      this.txtNews.Name = "txtNews";
      this.txtNews.Size = new System.Drawing.Size(631, 23);
      this.txtNews.TabIndex = 46;
      this.txtNews.Text = "";
      this.txtNews.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // contextMenuVELTEVEL
      // 
      this.contextMenuVELTEVEL.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.menuFitToSmall,
                                                                                    this.menuFitToNormal});
      // 
      // menuFitToSmall
      // 
      this.menuFitToSmall.Index = 0;
      this.menuFitToSmall.Text = "=ViewPriceQuoteDetailVelteVel.FitToSmall";
      this.menuFitToSmall.Click += new System.EventHandler(this.menuFitToSmall_Click);
      // 
      // menuFitToNormal
      // 
      this.menuFitToNormal.Index = 1;
      this.menuFitToNormal.Text = "=ViewPriceQuoteDetailVelteVel.FitToNormal";
      this.menuFitToNormal.Click += new System.EventHandler(this.menuFitToNormal_Click);
      // 
      // uiLabel1
      // 
      this.uiLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.uiLabel1.bindingDataMember = "remark";
      this.uiLabel1.bindingDataSource = this.tableSummary;
      this.uiLabel1.Location = new System.Drawing.Point(551, 0);
      this.uiLabel1.Name = "uiLabel1";
      this.uiLabel1.Size = new System.Drawing.Size(83, 23);
      this.uiLabel1.TabIndex = 48;
      this.uiLabel1.Text = "";
      this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // uiLabel2
      // 
      this.uiLabel2.bindingDataMember = "spread";
      this.uiLabel2.bindingDataSource = this.tableSummary;
      this.uiLabel2.Location = new System.Drawing.Point(3, 225);
      this.uiLabel2.Name = "uiLabel2";
      this.uiLabel2.Size = new System.Drawing.Size(103, 23);
      this.uiLabel2.TabIndex = 47;
      this.uiLabel2.Text = "";
      // 
      // ViewPriceQuoteDetailVELTEVEL2
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(209)), ((System.Byte)(227)));
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "ViewPriceQuoteDetailVELTEVEL2";
      this.Size = new System.Drawing.Size(638, 342);
      this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewPriceQuoteDetailVELTEVEL2_FormKeyDown);
      this.panelHeader.ResumeLayout(false);
      this.panelHeader.PerformLayout();
      this.panelContent.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableSummary)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tablePDBid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tablePDAsk)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableODBid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableODAsk)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableTT)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridODAsk)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridODBid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridTT)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridPDAsk)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridPDBid)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void clearScreen() {
      // DataSet.Clear empties every table, including the summary row. A fresh empty row is added
      // back at once, so Rows[0] stays valid for the update that follows.
      this.dataSet.Clear();
      this.tableSummary.Rows.Add(this.tableSummary.NewRow());
      // Marks the new row as unchanged, so the summary starts clean for the new product.
      this.tableSummary.AcceptChanges();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private Color getColor(decimal a_num) {
      // The color depends only on the value passed. receiver_MessageReceived passes the difference
      // between nominal and previous close, and uses the result for three labels.
      return MTSInfo.getPriceChangeColor(a_num);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private string formatNumber(decimal a_num) {
      // Only positive values get a "+"; negatives already carry "-" from ToString, and zero stays
      // unsigned. For example, 0.5 gives "+0.5" and -0.5 gives "-0.5".
      if (a_num > 0) {
        return "+" + a_num.ToString();
      } else {
        return a_num.ToString();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void fillOrderDepth(IList a_values, DataTable a_table) {
      // The table is cleared even for a null list, so a null list leaves the grid empty.
      a_table.Clear();
      
      if (a_values != null) {

        // The table always gets ten rows, filled column by column. With 25 entries, info_0 holds
        // entries 0-9 and info_1 holds 10-19. info_2 holds 20-24 in rows 0-4 and is blank in rows
        // 5-9, and info_3 is blank in all rows. Entries past index 39 are not shown.
        for (int i = 0; i < 10; i++) {

          DataRow row = a_table.NewRow();
          // A missing slot becomes "" rather than null, so formatODGridRow can cast it to string
          // and call StartsWith on it.
          row["info_0"] = i < a_values.Count ? ((PriceQuoteData) a_values[i]).getValue(PQField.BrokerNum) : "";
          row["info_1"] = (10 + i) < a_values.Count ? ((PriceQuoteData) a_values[10 + i]).getValue(PQField.BrokerNum) : "";
          row["info_2"] = (20 + i) < a_values.Count ? ((PriceQuoteData) a_values[20 + i]).getValue(PQField.BrokerNum) : "";
          row["info_3"] = (30 + i) < a_values.Count ? ((PriceQuoteData) a_values[30 + i]).getValue(PQField.BrokerNum) : "";
          a_table.Rows.Add(row);
        }

        // Accepting changes here leaves the rows unchanged before the grid formats them.
        a_table.AcceptChanges();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void debugOut(object a_msg, params object[] a_param) {
      // Forwards to Library.debugOut with this view as the source.
      Library.debugOut(this, a_msg, a_param);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void fillTradeTicker(IList a_values, DataTable a_table) {
      // The table is emptied first, so a null list shows no rows.
      a_table.Clear();

      if (a_values != null) {

        // When showHistReverseOrder is set, the list is written last-to-first. For example,
        // entries [t1, t2, t3] become rows t3, t2, t1; otherwise the list order is kept.
        if (this.showHistReverseOrder) {
          int n = a_values.Count;
          for (int i = n - 1; i >= 0; i--) {
            DataRow row = a_table.NewRow();
            row["time"] = ((PriceQuoteData) a_values[i]).getValue(PQField.TTTime);
            row["price"] = ((PriceQuoteData) a_values[i]).getValue(PQField.TTPrice);
            row["vol"] = ((PriceQuoteData) a_values[i]).getValue(PQField.TTVol);
            
            a_table.Rows.Add(row);                        
          }
        } else {
          foreach (PriceQuoteData data in a_values) {
            DataRow row = a_table.NewRow();
            row["time"] = data.getValue(PQField.TTTime);
            row["price"] = data.getValue(PQField.TTPrice);
            row["vol"] = data.getValue(PQField.TTVol);
            
            a_table.Rows.Add(row);            
          }          
        }

        // AcceptChanges runs only when a list was given. A null list leaves just the cleared
        // table.
        a_table.AcceptChanges();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected virtual bool handlePQField(DataRow a_summary_row, PQField a_key, string a_value) {
      return false;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected virtual bool handlePQFieldList(DataRow a_summary_row, PQFieldList a_key, IList a_value) {
      switch (a_key) {

      case PQFieldList.PDBid:
        fillPriceDepth(a_value, this.tablePDBid, this.gridPDBid);
        break;

      case PQFieldList.PDAsk:
        fillPriceDepth(a_value, this.tablePDAsk, this.gridPDAsk);
        break;

      case PQFieldList.ODBid:
        fillOrderDepth(a_value, this.tableODBid);
        break;

      case PQFieldList.ODAsk:
        fillOrderDepth(a_value, this.tableODAsk);
        break;

      case PQFieldList.TradeTicker:
        fillTradeTicker(a_value, this.tableTT);
        break;

      default:
        // The fallback switch in receiver_MessageReceived handles only PDBid and PDAsk, so any
        // other unhandled key is ignored.
        return false;
      }
      
      return true;      
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected virtual void gridPDBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      // A click in the bid grid defaults to Buy, and the feature flag swaps it to Sell. txtBid and
      // lblBid default to Sell instead.
      string bs = BSFlag.Buy;
      if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
        bs = MTSInfo.toggleBuySell(bs);
      }

      this.handlePDGridMouseDown(bs, this.gridPDBid, e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected virtual void gridPDAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      // A click in the ask grid defaults to Sell, and PriceQuoteAutoFillSwapBS turns it into Buy.
      string bs = BSFlag.Sell;
      if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
        bs = MTSInfo.toggleBuySell(bs);
      }
      this.handlePDGridMouseDown(bs, this.gridPDAsk, e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void formatODGridRow(Janus.Windows.GridEX.RowLoadEventArgs e) {
      try {
        if (e.Row != null) {
          GridEX a_grid = e.Row.GridEX;
          
          // With broker names shown, info_0 and info_1 widen to 70 and info_2/info_3 are hidden.
          // Otherwise all four columns show at width 35. This reruns for every row, because the
          // setting is read per row.
          if (this.showBrokerName) {
            for (int i = 0; i < 4; i++) {
              string col_name = "info_" + i;
              if (i == 0 || i == 1) {
                e.Row.Cells[col_name].Column.Width = 70;
              } else {
                e.Row.Cells[col_name].Column.Visible = false;
              }
            }
          } else {
            for (int i = 0; i < 4; i++) {
              string col_name = "info_" + i;
              e.Row.Cells[col_name].Column.Width = 35;
              e.Row.Cells[col_name].Column.Visible = true;
            }            
          }

          // Each cell is styled by its text. Values starting with "-" take the Buy style and
          // values starting with "+" take the Sell style. Anything else is treated as a broker
          // number and looked up.
          for (int i = 0; i < 4; i++) {
            string col_name = "info_" + i;
            string val = (string)e.Row.Cells[col_name].Value;
            if (val.StartsWith("-")) {
              e.Row.Cells[col_name].FormatStyle = a_grid.FormatStyles[BSFlag.Buy];
            } else if (val.StartsWith("+")) {
              e.Row.Cells[col_name].FormatStyle = a_grid.FormatStyles[BSFlag.Sell];
            } else {
              e.Row.Cells[col_name].FormatStyle = a_grid.FormatStyles["background"];
              // A null lookup leaves the cell with the background style and its own text.
              DataRow broker = MTSClientInfo.findVelteVelBrokerNum(val);
              if (broker != null) {                
                string broker_name = null;
                // For "gb" and "big5", value_2 is used for the name. An empty result, or any other
                // language, uses value_1.
                if (ClientInfo.CurrentLanguage == "gb" || ClientInfo.CurrentLanguage == "big5") {
                  broker_name = broker["value_2"].ToString();
                }
                if (Library.isEmpty(broker_name)) {
                  broker_name = broker["value_1"].ToString();
                }
                // With names shown, the cell's text moves to its tooltip and the name replaces it.
                // Otherwise only the tooltip carries the name.
                if (this.showBrokerName) {
                  e.Row.Cells[col_name].ToolTipText = e.Row.Cells[col_name].Text;
                  e.Row.Cells[col_name].Text = broker_name;
                } else {
                  e.Row.Cells[col_name].ToolTipText = broker_name;
                }
                FormatBrokerColor(e.Row.Cells[col_name], Library.toString(broker["code_table_key"]));
              }
            }
          }
        }
      } catch (Exception e2) {
        // Any exception is reported and formatting stops, so the cells that follow keep their
        // previous styles.
        Library.errHandle(this, e2);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridODBid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
      // Both OD grids share one formatter; the grid is taken from e.Row.GridEX, not from sender.
      this.formatODGridRow(e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridODAsk_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
      this.formatODGridRow(e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {
      // A new product id clears every table before any field of this update is written.
      if (this.lastProductId != e.data.product_id) {
        this.clearScreen();
      }
      
      this.lastProductId = e.data.product_id;
      
      DataRow a_summary_row = this.tableSummary.Rows[0];
      
      // getAllData returns one slot per index. String slots are read as PQField values and list
      // slots as PQFieldList values, so one index space serves both enums.
      object[] aref_raw_data = e.data.getAllData();

      // First pass: only string slots, each written to the summary row unless handlePQField takes
      // it.
      for (int i = 0; i < aref_raw_data.Length; i++) {
        if (aref_raw_data[i] != null && aref_raw_data[i] is string) {
          PQField a_key = (PQField) i;
          string a_value = (string) aref_raw_data[i];
                    
          if (!this.handlePQField(a_summary_row, a_key, a_value)) {            
          
            // PQMapping gives the summary column name for index i. Fields with no matching column
            // are dropped.
            string col_name = PQMapping.getAttribute(i).fieldName;
            DataColumn col = this.tableSummary.Columns[col_name];
            if (col != null) {
              switch (a_key) {
              case PQField.Nominal:            
              case PQField.PreviousClose:
                // Each of the two fields is written first, and then both are read back. So an
                // update carrying only one of them still uses the other's last value.
                a_summary_row[col] = a_value;
                decimal nominal = Library.toDecimal(a_summary_row["nominal"]);
                decimal prev_close = Library.toDecimal(a_summary_row["prev_close"]);
                decimal diff = nominal - prev_close;
                // A zero on either side blanks chg and chg_percent, which also avoids dividing by
                // a zero previous close.
                if (prev_close == 0 || nominal == 0) {
                  a_summary_row["chg_percent"] = "";
                  a_summary_row["chg"] = "";
                } else {
                  // Example: nominal 10.5 and prev_close 10 give a diff of 0.5. chg becomes
                  // "+0.5", and chg_percent wraps the rounded 0.5*100/10 = 5 with its sign as
                  // "(+5%)".
                  a_summary_row["chg_percent"] = "(" + formatNumber(Library.round(diff * 100 / prev_close, 2)) + "%)";
                  a_summary_row["chg"] = formatNumber(diff);
                }
                
                // The colors are set even when the text was blanked, using whatever diff came out
                // of the two values.
                this.txtChg.ForeColor = getColor(diff);
                this.txtChgPercent.ForeColor = getColor(diff);
                this.txtNominal.ForeColor = getColor(diff);
                // The spread is recomputed only on Nominal, not on PreviousClose. A zero nominal
                // shows "0 / 0" without a product lookup.
                if ( a_key == PQField.Nominal) {
                    if (nominal == 0) {
                      a_summary_row["spread"] = "0 / 0";
                    } else {
                      DataRow product_info = MTSClientInfo.getProductById(e.data.product_id);
                      string product_spread_group = product_info["ps_code"].ToString();
                      string product_sub_type = product_info["product_sub_type"].ToString();
                      decimal decimal_denom = Library.toDecimal(product_info["decimal_denom"]);
                      // The text is the gap down to the -1 price and the gap up to the +1 price.
                      // For example, if getPrice returns 9.98 and 10.02 for a nominal of 10, it
                      // shows "0.02 / 0.02", with the format dropping trailing zeros.
                      a_summary_row["spread"] = (((nominal - this.priceChecker.getPrice(decimal_denom, product_spread_group, product_sub_type, nominal, -1))).ToString("0.##########")) + " / " + ((this.priceChecker.getPrice(decimal_denom, product_spread_group, product_sub_type, nominal, 1) - nominal)).ToString("0.##########");
                    }
                }
                break;

              case PQField.StockStatus:
              case PQField.ProductName:
                // The value is stored first, so the display name below reads both the updated
                // column and the last value of the other.
                a_summary_row[col] = a_value;
                string prefix = null;
                string pro_status = a_summary_row["status"].ToString();
                // A status of "S" prefixes the looked-up message in brackets. For example, code X1
                // named Name becomes "(<message>) X1 Name"; other statuses get no prefix.
                prefix = pro_status == "S" ? ("(" + ClientInfo.msg("Lookup.PRO_STATUS.S") + ") ") : string.Empty;
                string display_name = prefix + e.data.product_code + " " + a_summary_row["name"].ToString();
                a_summary_row["display_name"] = display_name;
                // The display name also becomes the control's Text.
                this.Text = display_name;
                break;

              default:
                a_summary_row[col] = a_value;
                break;
              }
            }
          }
        }
      }

      // Second pass: list slots, handled only after every string field of this update has been
      // written.
      for (int i = 0; i < aref_raw_data.Length; i++) {
        if (aref_raw_data[i] != null && aref_raw_data[i] is IList) {
          
          PQFieldList a_key = (PQFieldList) i;
          IList a_value = (IList) aref_raw_data[i];
          
          if (!this.handlePQFieldList(a_summary_row, a_key, a_value)) {      
        
            // Only runs when a subclass override returns false for PDBid or PDAsk; this class's
            // own handlePQFieldList already fills them.
            switch (a_key) {
            case PQFieldList.PDBid:
              this.fillPriceDepth(a_value, this.tablePDBid, this.gridPDBid);
              break;
                
            case PQFieldList.PDAsk:
              this.fillPriceDepth(a_value, this.tablePDAsk, this.gridPDAsk);
              break;
            }
          }
        }
      }
      
      // Accepts the whole set, which covers the summary row and the PD tables that fillPriceDepth
      // leaves unaccepted.
      this.dataSet.AcceptChanges();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void fillPriceDepth(IList a_values, DataTable a_table, lib.ui.control.UIGrid a_gridPD) {
      // The selected row and focus are saved before clearing, so that a live refresh does not move
      // the user's place in the grid.
      bool b_focused = a_gridPD.Focused;
      int row_index = a_gridPD.Row;
      a_table.Clear();
      if (a_values != null) {
        foreach (PriceQuoteData data in a_values) {
          DataRow row;
          row = a_table.NewRow();
          // info_0 and info_1 are always filled; info_1 gets its value in brackets.
          row["info_0"] = data.getValue(PQField.BestBrokerQtyShort);
          row["info_1"] = "(" + data.getValue(PQField.NoOfBestBrokerRecord) + ")";
          // info_2 is filled only in the full-quantity mode, which is the same mode in which
          // getAutoFillQty reads info_2.
          if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
            row["info_2"] = data.getValue(PQField.BestBrokerQty);
          }
          
          a_table.Rows.Add(row);
        }
        // The old row is restored only if it still exists. For example, row 4 with only 3 new rows
        // leaves the grid's own choice of row.
        if (row_index < a_gridPD.RowCount) {
          a_gridPD.Row = row_index;
        }
        if (b_focused) {
          a_gridPD.Focus();
        }
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void handlePDGridMouseDown(string a_bs, lib.ui.control.UIGrid a_grid, System.Windows.Forms.MouseEventArgs e) {
      try {
        // Both the column and the row come from the click point. A click outside the rows gives a
        // negative index and does nothing.
        string col_name = a_grid.getColumnNameFromPoint(e.X, e.Y);
        int row_index = a_grid.RowPositionFromPoint(e.X, e.Y);
        // Needs a hit row and column, a summary row, and a current exchange and product.
        if (row_index >= 0 && col_name != null && this.tableSummary.Rows.Count > 0 && !Library.isEmpty(this.currentExchange) && !Library.isEmpty(this.currentProductCode)) {
          decimal price = 0;
          DataRow product_info = MTSClientInfo.getProductByCode(this.currentExchange, this.currentProductCode);
          string product_spread_group = product_info["ps_code"].ToString();
          string product_sub_type = product_info["product_sub_type"].ToString();
          decimal decimal_denom = Library.toDecimal(product_info["decimal_denom"]);
          DataRow drSummary = this.tableSummary.Rows[0];
          // The bid grid uses a negative offset from the bid, and the ask grid a positive one from
          // the ask. For example, the third bid row (index 2) asks checker for offset -2, and row
          // 0 for offset 0.
          if (a_grid == gridPDBid) {
            price = this.checker.getPrice(decimal_denom, product_spread_group, product_sub_type, Library.toDecimal(drSummary["bid"]), -row_index);
          } else if (a_grid == gridPDAsk) {
            price = this.checker.getPrice(decimal_denom, product_spread_group, product_sub_type, Library.toDecimal(drSummary["ask"]), row_index);
          }
          // A price of 0 from checker fills nothing.
          if (price != 0) {
            decimal qty = -1;
            // Only a double-click with a quantity mode set computes a quantity; otherwise -1 is
            // passed on.
            if (e.Clicks > 1 && !Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode)) {
              qty = this.getAutoFillQty(a_bs, row_index);
            }
            string exchange = this.currentExchange;
            string prod_code = this.currentProductCode;
            
            string order_type = null;
            if (MTSClientInfo.CurrentFeature.AutoFillOrderType) {
              // With AutoFillOrderType set, row 0 gives order type "L" and any deeper row gives
              // "E"; otherwise the type stays null.
              if (row_index == 0) {
                order_type = "L";
              } else { 
                order_type = "E";
              }
            }
            
            this.fillDataToOrderInputScreen(a_bs, exchange, prod_code, order_type, price, qty);
          }
        }
      } catch (Exception e2) {
        // Errors, for example from the product lookup, are reported instead of escaping the mouse
        // event.
        ClientLib.errHandle(this, e2);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void menuFitToSmall_Click(object sender, System.EventArgs e) {
      // Shrinks the form so that its right edge ends near the left edge of gridODBid. For example,
      // with a form font of 8.25 points, (int) gives 8, so dragWidth is 342 - 638 + 8 = -288 and
      // only the width changes.
      int dragWidth = (this.gridODBid.Location.X - this.Size.Width) + (int)this.FindForm().Font.Size;
      Size size = this.FindForm().Size;
      
      this.FindForm().Size = new Size(size.Width + dragWidth, size.Height);
    }
            
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void menuFitToNormal_Click(object sender, System.EventArgs e) {
      Point drgAskLocation = this.gridODAsk.Location;
      // Resizes the form so that gridODAsk ends with 12 spare pixels on the right and 60 below.
      // With the designer sizes, width: 486 + 144 + 12 - 638 = 4; height: 70 + 196 + 60 - 342 =
      // -16.
      int dragWidth = (drgAskLocation.X + this.gridODAsk.Size.Width) + 12 - this.Size.Width;
      int dragHeight = (this.gridODAsk.Location.Y + this.gridODAsk.Size.Height) + 60 - this.Size.Height;      
      Size size = this.FindForm().Size;
      
      this.FindForm().Size = new Size(size.Width + dragWidth, size.Height + dragHeight);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ViewPriceQuoteDetailVELTEVEL2_Load(object sender, System.EventArgs e) {
    
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void txtBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      // A click on the bid price defaults to Sell, and PriceQuoteAutoFillMktSwapBS turns it into
      // Buy. setPrice then picks the price by side, so a swapped click fills the ask price.
      string bs = BSFlag.Sell;
      if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS) {
        bs = MTSInfo.toggleBuySell(bs);
      }
      this.setPrice(bs, e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void lblBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      // Same as txtBid_MouseDown, for the bid caption label.
      string bs = BSFlag.Sell;
      if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS) {
        bs = MTSInfo.toggleBuySell(bs);
      }
      this.setPrice(bs, e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void txtAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      // A click on the ask price defaults to Buy, and the market swap flag turns it into Sell.
      string bs = BSFlag.Buy;
      if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS) {
        bs = MTSInfo.toggleBuySell(bs);
      }
      this.setPrice(bs, e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void lblAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      // Same as txtAsk_MouseDown, for the ask caption label.
      string bs = BSFlag.Buy;
      if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS) {
        bs = MTSInfo.toggleBuySell(bs);
      }
      this.setPrice(bs, e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty) {
       
      // Finds order input views for this form group, exchange and side. Every match is filled; a
      // new form is opened only when none match.
      IList list = MTSClientInfo.getOrderInputScreenList(this.formGroupCode, a_exchange, a_bs);
      if (list.Count > 0) {
        foreach (ViewOrderInput view in list) {
          // Existing views get a null account. The new form below gets the default client account
          // instead.
          view.setValue(a_bs, a_exchange, a_product_code, null, a_order_type, a_price, a_qty, null, null, null, DateTime.MinValue);
          // In BEST_ALL mode, a sell with a positive quantity asks the view to ensure no short
          // sell.
          if (MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == BSFlag.Sell && a_qty > 0) {
            view.ensureNoShortSell();
          }
          view.FindForm().Activate();
          view.setFocus();
        }
      } else {
        // Opens a form for the exchange and side, fills it the same way, and then focuses it.
        ViewOrderInput viewOrderInput = this.orderInputViewFactory.showOrderInputForm(a_exchange, false, a_bs);
        viewOrderInput.setValue(a_bs, a_exchange, a_product_code, MTSClientInfo.getDefaultClientAcc(null), a_order_type, a_price, a_qty, null, null, null, DateTime.MinValue);
        if (MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == BSFlag.Sell && a_qty > 0) {
          viewOrderInput.ensureNoShortSell();
        }
        // Pending window messages are processed before focusing the newly shown form.
        Application.DoEvents();
        viewOrderInput.setFocus();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private decimal getAutoFillQty(string a_bs, int a_row_idx) {
      // BEST mode ignores the row and takes the top PD row of the opposite book. Buy reads the ask
      // grid and Sell reads the bid grid, using info_2 in full-quantity mode and info_0 otherwise.
      if (MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST") {
        if (a_bs == BSFlag.Buy && this.gridPDAsk.RowCount > 0) {
          if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
            return Library.fromShortFormString(Library.toString(this.gridPDAsk.GetRow(0).Cells["info_2"].Value));
          } else {
            return Library.fromShortFormString(Library.toString(this.gridPDAsk.GetRow(0).Cells["info_0"].Value));
          }
        } else if (a_bs == BSFlag.Sell && this.gridPDBid.RowCount > 0) {
          if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
            return Library.fromShortFormString(Library.toString(this.gridPDBid.GetRow(0).Cells["info_2"].Value));
          } else {
            return Library.fromShortFormString(Library.toString(this.gridPDBid.GetRow(0).Cells["info_0"].Value));
          }  
        }
      } else if (MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
        // BEST_ALL applies only together with PriceQuoteAutoFillSwapBS, and it needs the clicked
        // row to exist.
        if (a_bs == BSFlag.Buy && this.gridPDAsk.RowCount > a_row_idx) {
          decimal sum = 0;
          // Sums rows 0 through the clicked row. For example, quantities 1000, 2000 and 500 with
          // row index 1 give 3000.
          for (int i = 0; i <= a_row_idx; i++) {
            if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
              sum += Library.fromShortFormString(Library.toString(this.gridPDAsk.GetRow(i).Cells["info_2"].Value));
            } else {
              sum += Library.fromShortFormString(Library.toString(this.gridPDAsk.GetRow(i).Cells["info_0"].Value));
            }
          }
          return sum;
        } else if (a_bs == BSFlag.Sell && this.gridPDBid.RowCount > a_row_idx) {
          
          decimal sum = 0;
          for (int i = 0; i <= a_row_idx; i++) {
            if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
              sum += Library.fromShortFormString(Library.toString(this.gridPDBid.GetRow(i).Cells["info_2"].Value));
            } else {
              sum += Library.fromShortFormString(Library.toString(this.gridPDBid.GetRow(i).Cells["info_0"].Value));
            }
          }
          return sum;
        }
        
      }

      // An empty mode, an unknown mode or a missing row gives -1, the same value callers use when
      // no quantity is filled.
      return -1;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void setPrice(string a_bs, System.Windows.Forms.MouseEventArgs e) {
      try {
        decimal price = 0;
        // The price comes from the label text by side, ask for Buy and bid for Sell, whichever
        // label was clicked.
        if (a_bs == BSFlag.Buy) {
          price = Library.toDecimal(this.txtAsk.Text);
        } else {
          price = Library.toDecimal(this.txtBid.Text);
        }
        string exchange = this.currentExchange;
        string prod_code = this.currentProductCode;
        if (!Library.isEmpty(exchange) && !Library.isEmpty(prod_code)) {
          decimal qty = -1;
          if (e.Clicks > 1 && !Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode)) {
            // A double-click uses row 0 for the quantity, the same as a top-of-book click in the
            // PD grids.
            qty = this.getAutoFillQty(a_bs, 0);
          }
          
          string order_type = null;
          if (MTSClientInfo.CurrentFeature.AutoFillOrderType) {
            // Label clicks always use order type "L" when AutoFillOrderType is set.
            order_type = "L";
          }

          this.fillDataToOrderInputScreen(a_bs, exchange, prod_code, order_type, price, qty);
        }
      } catch (Exception e2) {
        // Errors are reported instead of escaping the mouse event.
        ClientLib.errHandle(this, e2);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ViewPriceQuoteDetailVELTEVEL2_FormKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
      // Any key pressed outside the product code box moves focus there. A digit also replaces the
      // box text, with the caret placed after it.
      if (this.ActiveControl != this.txtProductCode) {
        this.txtProductCode.Focus();
        if (char.IsDigit(e.KeyChar)) {
          this.txtProductCode.Text = e.KeyChar.ToString();
          this.txtProductCode.Select(1, 0);
        }
      }

      // The key press of an order shortcut is marked handled, so it does not also type into a
      // control. lastKeyDown is checked, not the pressed character.
      if (!e.Handled && this.isShortCutKey(this.lastKeyDown, MTSClientInfo.getOrderInputShortcutKeys())) {
        e.Handled = true;
        return;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys) {
      // Matches the nine order shortcut keys exactly, modifiers included, so a shifted key does
      // not match its plain form.
      return a_key == a_shortcut_keys.Buy || 
        a_key == a_shortcut_keys.BuyBestBid || 
        a_key == a_shortcut_keys.BuyBestAsk || 
        a_key == a_shortcut_keys.BuyTran || 
        a_key == a_shortcut_keys.Sell || 
        a_key == a_shortcut_keys.SellBestAsk || 
        a_key == a_shortcut_keys.SellBestBid || 
        a_key == a_shortcut_keys.SellTran ||
        a_key == a_shortcut_keys.SellPortfolio;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ViewPriceQuoteDetailVELTEVEL2_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      //focus to grid
      if (!e.Handled && e.KeyData == Keys.Escape) {
        // Escape puts the cursor on the first cell of the bid grid, or of the ask grid if the bid
        // grid is empty. It is marked handled in either case.
        e.Handled = true;
        if (this.gridPDBid.RowCount > 0) {
          this.gridPDBid.Row = 0;
          this.gridPDBid.Col = 0;
          this.gridPDBid.Focus();
        } else if (this.gridPDAsk.RowCount > 0) {
          this.gridPDAsk.Row = 0;
          this.gridPDAsk.Col = 0;
          this.gridPDAsk.Focus();
        }
        
        return;
      }

      if (!e.Handled) {
        // For an order shortcut, each matching order input view, or a new one, gets the exchange
        // and product with -1 for price and quantity. The key event is then passed on through
        // handleFuncShortcut.
        OrderInputShortcutKeys shortcut_keys = MTSClientInfo.getOrderInputShortcutKeys();
        if (this.isShortCutKey(e.KeyData, shortcut_keys)) {
          e.Handled = true;
          string exchange = this.currentExchange;
          IList list = MTSClientInfo.getOrderInputScreenList(this.formGroupCode, exchange, null);
          if (list.Count == 0) {
            // Opens a form for the current exchange when no view of this form group matches.
            ViewOrderInput viewOrderInput = this.orderInputViewFactory.showOrderInputForm(exchange);
            viewOrderInput.setValue(null, this.currentExchange, this.currentProductCode, null, null, -1, -1, null, null, null, DateTime.MinValue);
            viewOrderInput.handleFuncShortcut(e);
            Application.DoEvents();
            viewOrderInput.setFocus();
          } else {
            foreach (ViewOrderInput view in list) {
              view.setValue(null, this.currentExchange, this.currentProductCode, null, null, - 1, -1, null, null, null, DateTime.MinValue);
              view.handleFuncShortcut(e);
              view.FindForm().Activate();
              view.setFocus();
            }
          }
        }
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ViewPriceQuoteDetailVELTEVEL2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      // Forwards to the form key handler.
      this.ViewPriceQuoteDetailVELTEVEL2_FormKeyDown(sender, e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridPDBid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == Keys.Left) {
          if (this.gridPDBid.RowCount > 0 && this.gridPDAsk.RowCount > 0) {
            // Left and Right copy the selected row to the other grid, clamped to its size. For
            // example, ask row 5 with 3 bid rows selects bid row 2. Both grids need rows, or the
            // key goes on unhandled.
            this.gridPDBid.Row = Math.Min(this.gridPDAsk.Row, this.gridPDBid.RowCount - 1);
            this.gridPDBid.Focus();
            e.Handled = true;
            return;
          }
        } else if (e.KeyCode == Keys.Right) {
          if (this.gridPDBid.RowCount > 0 && this.gridPDAsk.RowCount > 0) {
            this.gridPDAsk.Row = Math.Min(this.gridPDBid.Row, this.gridPDAsk.RowCount - 1);
            this.gridPDAsk.Focus();
            e.Handled = true;
            return;
          }
        } else if (e.KeyCode == Keys.Up) {
          // Up stops at row 0, and Down stops at the last row.
          this.gridPDBid.Row = this.gridPDBid.Row - 1 >= 0 ? this.gridPDBid.Row - 1 : 0;
          this.gridPDBid.Focus();
          e.Handled = true;
          return;
        } else if (e.KeyCode == Keys.Down) {
          this.gridPDBid.Row = this.gridPDBid.Row + 1 >= this.gridPDBid.RowCount ? this.gridPDBid.RowCount - 1 : this.gridPDBid.Row + 1;
          this.gridPDBid.Focus();
          e.Handled = true;
          return;
        } else if (e.KeyCode == Keys.Enter) {
          // Enter in the bid grid defaults to Buy, like a click, with the same swap flag.
          string bs = BSFlag.Buy;
          if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
            bs = MTSInfo.toggleBuySell(bs);
          }
          this.handlePDGridEnter(bs, this.gridPDBid, e);
          e.Handled = true;
          return;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridPDAsk_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == Keys.Left) {
          if (this.gridPDBid.RowCount > 0 && this.gridPDAsk.RowCount > 0) {
            // In the ask grid, Left and Right copy the row index unchanged, without clamping.
            this.gridPDBid.Row = this.gridPDAsk.Row;
            this.gridPDBid.Focus();
            e.Handled = true;
            return;
          }
        } else if (e.KeyCode == Keys.Right) {
          if (this.gridPDBid.RowCount > 0 && this.gridPDAsk.RowCount > 0) {
            this.gridPDAsk.Row = this.gridPDBid.Row;
            this.gridPDAsk.Focus();
            e.Handled = true;
            return;
          }
        } else if (e.KeyCode == Keys.Up) {
          this.gridPDAsk.Row = this.gridPDAsk.Row - 1 >= 0 ? this.gridPDAsk.Row - 1 : 0;
          this.gridPDAsk.Focus();
          e.Handled = true;
          return;
        } else if (e.KeyCode == Keys.Down) {
          this.gridPDAsk.Row = this.gridPDAsk.Row + 1 >= this.gridPDAsk.RowCount ? this.gridPDAsk.RowCount - 1 : this.gridPDAsk.Row + 1;
          this.gridPDAsk.Focus();
          e.Handled = true;
          return;
        } else if (e.KeyCode == Keys.Enter) {
          // Enter in the ask grid defaults to Sell, and PriceQuoteAutoFillSwapBS swaps it.
          string bs = BSFlag.Sell;
          if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
            bs = MTSInfo.toggleBuySell(bs);
          }
          this.handlePDGridEnter(bs, this.gridPDAsk, e);
          e.Handled = true;
          return;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void handlePDGridEnter(string a_bs, lib.ui.control.UIGrid a_grid, System.Windows.Forms.KeyEventArgs e) {
      try {        
        // Works like handlePDGridMouseDown but uses the grid's current row instead of a click
        // point.
        if (a_grid.Row >= 0 && this.tableSummary.Rows.Count > 0 && !Library.isEmpty(this.currentExchange) && !Library.isEmpty(this.currentProductCode)) {
          decimal price = 0;
          DataRow product_info = MTSClientInfo.getProductByCode(this.currentExchange, this.currentProductCode);
          string product_spread_group = product_info["ps_code"].ToString();
          string product_sub_type = product_info["product_sub_type"].ToString();
          decimal decimal_denom = Library.toDecimal(product_info["decimal_denom"]);
          DataRow drSummary = this.tableSummary.Rows[0];
          if (a_grid == gridPDBid) {
            price = this.checker.getPrice(decimal_denom, product_spread_group, product_sub_type, Library.toDecimal(drSummary["bid"]), -a_grid.Row);
          } else if (a_grid == gridPDAsk) {
            price = this.checker.getPrice(decimal_denom, product_spread_group, product_sub_type, Library.toDecimal(drSummary["ask"]), a_grid.Row);
          }
          if (price != 0) {
            decimal qty = -1;
            // Unlike a click, Enter always computes a quantity when a mode is set; no double press
            // is needed.
            if (!Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode)) {
              qty = this.getAutoFillQty(a_bs, a_grid.Row);
            }
            string exchange = this.currentExchange;
            string prod_code = this.currentProductCode;
            
            string order_type = null;
            if (MTSClientInfo.CurrentFeature.AutoFillOrderType) {
              // Row 0 gives order type "L" and deeper rows "E", matching the mouse path.
              if (a_grid.Row == 0) {
                order_type = "L";
              } else { 
                order_type = "E";
              }
            }
            
            this.fillDataToOrderInputScreen(a_bs, exchange, prod_code, order_type, price, qty);
          }
        }
      } catch (Exception e2) {
        ClientLib.errHandle(this, e2);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string getMiscSettings() {
      // Saves the product code only when the box is not empty and the user setting
      // "retain_product_code" is on. Otherwise the XML holds an empty Setting.
      ViewPriceQuoteDetailVELTEVEL2.Setting setting = new ViewPriceQuoteDetailVELTEVEL2.Setting();
      if (!Library.isEmpty(this.txtProductCode.Text) && MTSClientInfo.getUserInfoSetting("retain_product_code")) {
        setting.product_code = this.txtProductCode.Text;
      }
      return Library.toXml(setting);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void setMiscSettings(string a_setting) {
      // The saved product is restored only when the XML reads back, "retain_product_code" is on
      // and a code was stored.
      ViewPriceQuoteDetailVELTEVEL2.Setting setting = (ViewPriceQuoteDetailVELTEVEL2.Setting) Library.readObjectFromXml(a_setting, typeof(ViewPriceQuoteDetailVELTEVEL2.Setting), null);
      if (setting != null && MTSClientInfo.getUserInfoSetting("retain_product_code") && !Library.isEmpty(setting.product_code)) {
        this.txtProductCode.Text = setting.product_code;
        try {
          // Errors from setProduct are reported, so a code that can no longer be set does not stop
          // the settings from loading.
          this.setProduct(this.txtExchange.Text, this.txtProductCode.Text);
        } catch (Exception e) {
          ClientLib.errHandle(this, e);
        }
      }
    }

    /// <summary>
    /// The XML shape read and written by getMiscSettings and setMiscSettings; its public field is
    /// the only value carried.
    /// </summary>
    public class Setting {
      public string product_code;      
    }
  }
}

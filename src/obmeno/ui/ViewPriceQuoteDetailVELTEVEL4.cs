/*
 * Shows a live quote detail view for one exchange, built on ViewPriceQuoteDetail. Each message
 * from the inherited receiver fills a one-row summary table and five list tables: price depth
 * bid/ask, order depth bid/ask and the trade ticker. Labels and grids are bound to these tables,
 * so the screen repaints from the data alone. Clicks on the bid/ask labels or depth grids work out
 * a side, price, order type and sometimes a quantity, then push them into open order input views
 * or open a new one. Key handlers send typed digits to the product code box and order shortcuts to
 * order input views.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.info;
using lib.ui.util;
using obmeno.control;
using obmeno.info;
using obmeno.order;
using obmeno.pricefeed;
using lib.util;
using lib.ui.control;


namespace obmeno.ui
{
	/// <summary>
	/// Summary row 0 must exist whenever a message arrives or a click is handled, because
	/// receiver_MessageReceived and handlePDGridMouseDown index it directly.
	/// </summary>
	public class ViewPriceQuoteDetailVELTEVEL4 : ViewPriceQuoteDetail
	{
		/// <summary>
		/// Product of the previous message; it starts as null, so the first message always clears
		/// the screen.
		/// </summary>
		private string lastProductId = null;
		private UIGrid gridODAsk;
		private UIGrid gridODBid;
		private UIGrid gridTT;
		protected System.Data.DataSet dataSet;
		protected System.Data.DataTable tableSummary;
		protected System.Data.DataTable tablePDBid;
		protected System.Data.DataTable tablePDAsk;
		private System.Data.DataTable tableODBid;
		private System.Data.DataTable tableODAsk;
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
		protected UILabel txtBid;
		protected UILabel txtAsk;
		protected UILabel lblBid;
		protected UILabel lblAsk;

		/// <summary>
		/// Used only to compute the one-step spread text shown for the nominal price.
		/// </summary>
		ClientPriceSpreadChecker priceChecker = new ClientPriceSpreadChecker();
		/// <summary>
		/// Opens a new order input form when no suitable one is open.
		/// </summary>
		OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();
		/// <summary>
		/// Used only to turn a clicked depth row into an order price.
		/// </summary>
		PriceSpreadChecker checker = new ClientPriceSpreadChecker();
		private System.ComponentModel.Container components = null;
		
		protected UIGrid gridPDAsk;
		protected UIGrid gridPDBid;
		protected UILabel lblNominal;
		protected UILabel txtChgPercent;
		protected UILabel txtChg;
		protected UILabel txtNominal;
		protected UILabel txtDayTurnover;
		protected UILabel txtDayVol;
		protected UILabel txtDayLow;
		protected UILabel txtDayHigh;
		protected UILabel txtPrevClose;
		protected UILabel lblDayTurnover;
		protected UILabel lblDayVol;
		protected UILabel lblDayLow;
		protected UILabel lblDayHigh;
		protected UILabel lblPrevClose;
		protected UILabel txtCcy;
		protected UILabel lblCcy;
		protected UILabel txtLotSize;
		protected UILabel lblLotSize;
		protected UILabel txtNews;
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
		private UIContextMenu contextMenuVELTEVEL;
		private System.Windows.Forms.MenuItem menuFitToNormal;
		private System.Windows.Forms.MenuItem menuFitToSmall;
		protected UILabel uiLabel1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		protected UILabel uiLabel2;
		private System.Data.DataColumn col_bid_info2;
		private System.Data.DataColumn col_ask_info2;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ViewPriceQuoteDetailVELTEVEL4()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		
			// Must run after InitializeComponent, because it styles controls and adds grid format
			// styles that InitializeComponent creates.
			init();
		}               
                                    
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void initializeUI() {
			// The base call runs first so that the exchange value and the blank summary row are
			// set on top of the inherited setup.
			base.initializeUI();
			
			this.txtExchange.Value = "VELTEVEL";
			// Makes sure row 0 exists for the bound labels and for receiver_MessageReceived, which
			// reads Rows[0] without checking.
			if(tableSummary.Rows.Count == 0) {				
				tableSummary.Rows.Add(tableSummary.NewRow());				
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void initializeUIForm() {
			base.initializeUIForm();
			// The VELTEVEL menu is initialised before it is merged, so its Fit to Small/Normal
			// items appear in the inherited context menu.
			contextMenuVELTEVEL.initializeUI();
			this.contextMenu.MergeMenu(this.contextMenuVELTEVEL);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool isExchangeSupported(string a_exchange) {
			// Support is decided by the hidden exchange field, which initializeUI sets to "VELTEVEL".
			return a_exchange == (string) this.txtExchange.Value;
		}
    
		/// <summary>
		/// Colours the bid/ask labels with the buy/sell colours from MTSInfo. It also registers the
		/// "background", Buy and Sell format styles that formatODGridRow looks up by key, so a
		/// missing key would make those lookups fail.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void init() {
			this.txtBid.ForeColor = Color.White;
			this.txtBid.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
			
			this.txtAsk.ForeColor = Color.White;
			this.txtAsk.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);

			this.lblBid.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
			this.lblBid.ForeColor = Color.White;
			
			this.lblAsk.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);
			this.lblAsk.ForeColor = Color.White;

			Color colorAsk = Color.Lavender;
			// The price depth grids already carry a "background" style from their layout, so it is
			// only recoloured here. The order depth grids get theirs added below.
			this.gridPDAsk.FormatStyles["background"].BackColor = colorAsk;
			this.gridPDAsk.BackColor = colorAsk;

			Color colorBid = Color.White;
			this.gridPDBid.FormatStyles["background"].BackColor = colorBid;
			this.gridPDBid.BackColor = colorBid;

			GridEXFormatStyle style = this.gridODAsk.FormatStyles.Add();
			style.Key = "background";
			style.BackColor = colorAsk;
			style = this.gridODAsk.FormatStyles.Add();
			style.Key = BSFlag.Buy;
			style.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
			style.ForeColor = Color.White;
			style = this.gridODAsk.FormatStyles.Add();
			style.Key = BSFlag.Sell;
			style.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);
			style.ForeColor = Color.White;
			this.gridODAsk.BackColor = colorAsk;

			style = this.gridODBid.FormatStyles.Add();
			style.Key = "background";
			style.BackColor = colorBid;
			style = this.gridODBid.FormatStyles.Add();
			style.Key = BSFlag.Buy;
			style.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
			style.ForeColor = Color.White;
			style = this.gridODBid.FormatStyles.Add();
			style.Key = BSFlag.Sell;
			style.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);
			style.ForeColor = Color.White;
			this.gridODBid.BackColor = colorBid;

			// For this site id, the product code box is switched to numeric input.
			if(AppInfo.CurrentSecuritySession.site_id == "8SEC") {
				this.txtProductCode.dataType = DataType.Numeric;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed when disposing is true. The base class then
			// releases the rest.
			if( disposing )
			{
				if(components != null)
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
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteDetailVELTEVEL4));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout5 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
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
			this.txtProductCode.Location = new System.Drawing.Point(0, 0);
			this.txtProductCode.Size = new System.Drawing.Size(52, 20);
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
			this.panelHeader.Controls.Add(this.uiLabel1);
			this.panelHeader.Size = new System.Drawing.Size(588, 24);
			this.panelHeader.Controls.SetChildIndex(this.txtExchange, 0);
			this.panelHeader.Controls.SetChildIndex(this.lblDisplayName, 0);
			this.panelHeader.Controls.SetChildIndex(this.txtProductCode, 0);
			this.panelHeader.Controls.SetChildIndex(this.uiLabel1, 0);
			// 
			// panelContent
			// 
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
			this.panelContent.Size = new System.Drawing.Size(588, 383);
			// 
			// lblDisplayName
			// 
			this.lblDisplayName.bindingDataSource = this.tableSummary;
			this.lblDisplayName.Location = new System.Drawing.Point(56, 0);
			this.lblDisplayName.Size = new System.Drawing.Size(424, 23);
			// 
			// receiver
			// 
			this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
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
			this.txtBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtBid.Location = new System.Drawing.Point(112, 0);
			this.txtBid.Name = "txtBid";
			this.txtBid.Size = new System.Drawing.Size(92, 23);
			this.txtBid.TabIndex = 22;
			this.txtBid.Text = "0";
			this.txtBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.txtBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtBid_MouseDown);
			// 
			// txtAsk
			// 
			this.txtAsk.bindingDataMember = "ask";
			this.txtAsk.bindingDataSource = this.tableSummary;
			this.txtAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAsk.Location = new System.Drawing.Point(204, 0);
			this.txtAsk.Name = "txtAsk";
			this.txtAsk.Size = new System.Drawing.Size(92, 23);
			this.txtAsk.TabIndex = 23;
			this.txtAsk.Text = "0";
			this.txtAsk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.txtAsk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtAsk_MouseDown);
			// 
			// lblBid
			// 
			this.lblBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblBid.Location = new System.Drawing.Point(296, 0);
			this.lblBid.Name = "lblBid";
			this.lblBid.Size = new System.Drawing.Size(144, 23);
			this.lblBid.TabIndex = 24;
			this.lblBid.Text = "=PQ.Bid";
			this.lblBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBid_MouseDown);
			// 
			// lblAsk
			// 
			this.lblAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblAsk.Location = new System.Drawing.Point(440, 0);
			this.lblAsk.Name = "lblAsk";
			this.lblAsk.Size = new System.Drawing.Size(144, 23);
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
			this.gridODAsk.gridAttribute.allowAddNew = false;
			this.gridODAsk.gridAttribute.allowDelete = false;
			this.gridODAsk.gridAttribute.allowEdit = false;
			this.gridODAsk.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.None;
			this.gridODAsk.gridAttribute.showAlternatingColors = false;
			this.gridODAsk.gridAttribute.showRecordNavigator = false;
			this.gridODAsk.gridAttribute.showRowHeaders = false;
			this.gridODAsk.GroupByBoxVisible = false;
			this.gridODAsk.Location = new System.Drawing.Point(440, 24);
			this.gridODAsk.Name = "gridODAsk";
			this.gridODAsk.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridODAsk.Size = new System.Drawing.Size(144, 330);
			this.gridODAsk.TabIndex = 30;
			this.gridODAsk.TabStop = false;
			this.gridODAsk.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridODAsk_FormattingRow);
			// 
			// gridODBid
			// 
			this.gridODBid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridODBid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridODBid.DataSource = this.tableODBid;
			gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
			this.gridODBid.DesignTimeLayout = gridEXLayout4;
			this.gridODBid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridODBid.gridAttribute.allowAddNew = false;
			this.gridODBid.gridAttribute.allowDelete = false;
			this.gridODBid.gridAttribute.allowEdit = false;
			this.gridODBid.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.None;
			this.gridODBid.gridAttribute.showAlternatingColors = false;
			this.gridODBid.gridAttribute.showRecordNavigator = false;
			this.gridODBid.gridAttribute.showRowHeaders = false;
			this.gridODBid.GroupByBoxVisible = false;
			this.gridODBid.Location = new System.Drawing.Point(296, 24);
			this.gridODBid.Name = "gridODBid";
			this.gridODBid.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridODBid.Size = new System.Drawing.Size(144, 330);
			this.gridODBid.TabIndex = 29;
			this.gridODBid.TabStop = false;
			this.gridODBid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridODBid_FormattingRow);
			// 
			// gridTT
			// 
			this.gridTT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridTT.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridTT.DataSource = this.tableTT;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.gridTT.DesignTimeLayout = gridEXLayout2;
			this.gridTT.gridAttribute.allowAddNew = false;
			this.gridTT.gridAttribute.allowDelete = false;
			this.gridTT.gridAttribute.allowEdit = false;
			this.gridTT.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.None;
			this.gridTT.gridAttribute.showRecordNavigator = false;
			this.gridTT.gridAttribute.showRowHeaders = false;
			this.gridTT.GroupByBoxVisible = false;
			this.gridTT.Location = new System.Drawing.Point(112, 243);
			this.gridTT.Name = "gridTT";
			this.gridTT.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridTT.Size = new System.Drawing.Size(184, 111);
			this.gridTT.TabIndex = 31;
			// 
			// gridPDAsk
			// 
			this.gridPDAsk.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridPDAsk.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridPDAsk.DataSource = this.tablePDAsk;
			gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
			this.gridPDAsk.DesignTimeLayout = gridEXLayout3;
			this.gridPDAsk.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridPDAsk.gridAttribute.allowAddNew = false;
			this.gridPDAsk.gridAttribute.allowDelete = false;
			this.gridPDAsk.gridAttribute.allowEdit = false;
			this.gridPDAsk.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.SingleCell;
			this.gridPDAsk.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.None;
			this.gridPDAsk.gridAttribute.showAlternatingColors = false;
			this.gridPDAsk.gridAttribute.showRecordNavigator = false;
			this.gridPDAsk.gridAttribute.showRowHeaders = false;
			this.gridPDAsk.GroupByBoxVisible = false;
			this.gridPDAsk.Location = new System.Drawing.Point(204, 24);
			this.gridPDAsk.Name = "gridPDAsk";
			this.gridPDAsk.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridPDAsk.Size = new System.Drawing.Size(92, 219);
			this.gridPDAsk.TabIndex = 39;
			this.gridPDAsk.TabStop = false;
			this.gridPDAsk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPDAsk_MouseDown);
			// 
			// gridPDBid
			// 
			this.gridPDBid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridPDBid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridPDBid.DataSource = this.tablePDBid;
			gridEXLayout6.LayoutString = resources.GetString("gridEXLayout6.LayoutString");
			this.gridPDBid.DesignTimeLayout = gridEXLayout6;
			this.gridPDBid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridPDBid.gridAttribute.allowAddNew = false;
			this.gridPDBid.gridAttribute.allowDelete = false;
			this.gridPDBid.gridAttribute.allowEdit = false;
			this.gridPDBid.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.SingleCell;
			this.gridPDBid.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.None;
			this.gridPDBid.gridAttribute.showAlternatingColors = false;
			this.gridPDBid.gridAttribute.showRecordNavigator = false;
			this.gridPDBid.gridAttribute.showRowHeaders = false;
			this.gridPDBid.GroupByBoxVisible = false;
			this.gridPDBid.Location = new System.Drawing.Point(112, 24);
			this.gridPDBid.Name = "gridPDBid";
			this.gridPDBid.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridPDBid.Size = new System.Drawing.Size(92, 219);
			this.gridPDBid.TabIndex = 38;
			this.gridPDBid.TabStop = false;
			this.gridPDBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPDBid_MouseDown);
			// 
			// lblNominal
			// 
			this.lblNominal.Location = new System.Drawing.Point(0, 0);
			this.lblNominal.Name = "lblNominal";
			this.lblNominal.Size = new System.Drawing.Size(64, 23);
			this.lblNominal.TabIndex = 28;
			this.lblNominal.Text = "=Nominal";
			this.lblNominal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtChgPercent
			// 
			this.txtChgPercent.bindingDataMember = "chg_percent";
			this.txtChgPercent.bindingDataSource = this.tableSummary;
			this.txtChgPercent.Location = new System.Drawing.Point(0, 24);
			this.txtChgPercent.Name = "txtChgPercent";
			this.txtChgPercent.Size = new System.Drawing.Size(60, 23);
			this.txtChgPercent.TabIndex = 31;
			this.txtChgPercent.Text = "(+0%)";
			// 
			// txtChg
			// 
			this.txtChg.bindingDataMember = "chg";
			this.txtChg.bindingDataSource = this.tableSummary;
			this.txtChg.Location = new System.Drawing.Point(64, 24);
			this.txtChg.Name = "txtChg";
			this.txtChg.Size = new System.Drawing.Size(48, 23);
			this.txtChg.TabIndex = 30;
			this.txtChg.Text = "+0";
			this.txtChg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNominal
			// 
			this.txtNominal.bindingDataMember = "nominal";
			this.txtNominal.bindingDataSource = this.tableSummary;
			this.txtNominal.Location = new System.Drawing.Point(64, 0);
			this.txtNominal.Name = "txtNominal";
			this.txtNominal.Size = new System.Drawing.Size(48, 23);
			this.txtNominal.TabIndex = 29;
			this.txtNominal.Text = "0";
			this.txtNominal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDayTurnover
			// 
			this.txtDayTurnover.bindingDataMember = "day_turnover";
			this.txtDayTurnover.bindingDataSource = this.tableSummary;
			this.txtDayTurnover.Location = new System.Drawing.Point(64, 144);
			this.txtDayTurnover.Name = "txtDayTurnover";
			this.txtDayTurnover.Size = new System.Drawing.Size(48, 23);
			this.txtDayTurnover.TabIndex = 41;
			this.txtDayTurnover.Text = "0";
			this.txtDayTurnover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDayVol
			// 
			this.txtDayVol.bindingDataMember = "day_volume";
			this.txtDayVol.bindingDataSource = this.tableSummary;
			this.txtDayVol.Location = new System.Drawing.Point(64, 120);
			this.txtDayVol.Name = "txtDayVol";
			this.txtDayVol.Size = new System.Drawing.Size(48, 23);
			this.txtDayVol.TabIndex = 40;
			this.txtDayVol.Text = "0";
			this.txtDayVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDayLow
			// 
			this.txtDayLow.bindingDataMember = "day_low";
			this.txtDayLow.bindingDataSource = this.tableSummary;
			this.txtDayLow.Location = new System.Drawing.Point(64, 96);
			this.txtDayLow.Name = "txtDayLow";
			this.txtDayLow.Size = new System.Drawing.Size(48, 23);
			this.txtDayLow.TabIndex = 39;
			this.txtDayLow.Text = "0";
			this.txtDayLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDayHigh
			// 
			this.txtDayHigh.bindingDataMember = "day_high";
			this.txtDayHigh.bindingDataSource = this.tableSummary;
			this.txtDayHigh.Location = new System.Drawing.Point(64, 72);
			this.txtDayHigh.Name = "txtDayHigh";
			this.txtDayHigh.Size = new System.Drawing.Size(48, 23);
			this.txtDayHigh.TabIndex = 38;
			this.txtDayHigh.Text = "0";
			this.txtDayHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPrevClose
			// 
			this.txtPrevClose.bindingDataMember = "prev_close";
			this.txtPrevClose.bindingDataSource = this.tableSummary;
			this.txtPrevClose.Location = new System.Drawing.Point(64, 48);
			this.txtPrevClose.Name = "txtPrevClose";
			this.txtPrevClose.Size = new System.Drawing.Size(48, 23);
			this.txtPrevClose.TabIndex = 37;
			this.txtPrevClose.Text = "0";
			this.txtPrevClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDayTurnover
			// 
			this.lblDayTurnover.Location = new System.Drawing.Point(0, 144);
			this.lblDayTurnover.Name = "lblDayTurnover";
			this.lblDayTurnover.Size = new System.Drawing.Size(64, 23);
			this.lblDayTurnover.TabIndex = 36;
			this.lblDayTurnover.Text = "=PQ.Turnover";
			this.lblDayTurnover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDayVol
			// 
			this.lblDayVol.Location = new System.Drawing.Point(0, 120);
			this.lblDayVol.Name = "lblDayVol";
			this.lblDayVol.Size = new System.Drawing.Size(64, 23);
			this.lblDayVol.TabIndex = 35;
			this.lblDayVol.Text = "=PQ.Volume";
			this.lblDayVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDayLow
			// 
			this.lblDayLow.Location = new System.Drawing.Point(0, 96);
			this.lblDayLow.Name = "lblDayLow";
			this.lblDayLow.Size = new System.Drawing.Size(64, 23);
			this.lblDayLow.TabIndex = 34;
			this.lblDayLow.Text = "=PQ.DayLow";
			this.lblDayLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDayHigh
			// 
			this.lblDayHigh.Location = new System.Drawing.Point(0, 72);
			this.lblDayHigh.Name = "lblDayHigh";
			this.lblDayHigh.Size = new System.Drawing.Size(64, 23);
			this.lblDayHigh.TabIndex = 33;
			this.lblDayHigh.Text = "=PQ.DayHigh";
			this.lblDayHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrevClose
			// 
			this.lblPrevClose.Location = new System.Drawing.Point(0, 48);
			this.lblPrevClose.Name = "lblPrevClose";
			this.lblPrevClose.Size = new System.Drawing.Size(64, 23);
			this.lblPrevClose.TabIndex = 32;
			this.lblPrevClose.Text = "=PQ.PrevClose";
			this.lblPrevClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCcy
			// 
			this.txtCcy.bindingDataMember = "ccy";
			this.txtCcy.bindingDataSource = this.tableSummary;
			this.txtCcy.Location = new System.Drawing.Point(64, 192);
			this.txtCcy.Name = "txtCcy";
			this.txtCcy.Size = new System.Drawing.Size(48, 23);
			this.txtCcy.TabIndex = 45;
			this.txtCcy.Text = "";
			this.txtCcy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCcy
			// 
			this.lblCcy.Location = new System.Drawing.Point(0, 192);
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
			this.txtLotSize.Location = new System.Drawing.Point(64, 168);
			this.txtLotSize.Name = "txtLotSize";
			this.txtLotSize.Size = new System.Drawing.Size(48, 23);
			this.txtLotSize.TabIndex = 43;
			this.txtLotSize.Text = "0";
			this.txtLotSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLotSize
			// 
			this.lblLotSize.Location = new System.Drawing.Point(0, 168);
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
			this.txtNews.Location = new System.Drawing.Point(4, 356);
			this.txtNews.Name = "txtNews";
			this.txtNews.Size = new System.Drawing.Size(581, 23);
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
			this.uiLabel1.Location = new System.Drawing.Point(486, 0);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(98, 23);
			this.uiLabel1.TabIndex = 48;
			this.uiLabel1.Text = "";
			this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiLabel2
			// 
			this.uiLabel2.bindingDataMember = "spread";
			this.uiLabel2.bindingDataSource = this.tableSummary;
			this.uiLabel2.Location = new System.Drawing.Point(3, 215);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(103, 23);
			this.uiLabel2.TabIndex = 47;
			this.uiLabel2.Text = "";
			// 
			// ViewPriceQuoteDetailVELTEVEL4
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "ViewPriceQuoteDetailVELTEVEL4";
			this.Size = new System.Drawing.Size(596, 414);
			this.Load += new System.EventHandler(this.ViewPriceQuoteDetailVELTEVEL4_Load);
			this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewPriceQuoteDetailVELTEVEL4_FormKeyDown);
			this.FormKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ViewPriceQuoteDetailVELTEVEL4_FormKeyPress);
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
        
		/// <summary>
		/// Resets every table when the product changes, so depth and ticker rows from the old
		/// product don't stay on screen.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void clearScreen() {
			// DataSet.Clear empties all six tables, including the summary row, so a blank row must
			// be added back for Rows[0] access and the bound labels.
			dataSet.Clear();
			// Create 1 row for tableSummary.
			tableSummary.Rows.Add(tableSummary.NewRow());
			tableSummary.AcceptChanges();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Color getColor(decimal a_num) {
			return MTSInfo.getPriceChangeColor(a_num);
		}

		/// <summary>
		/// Adds a leading "+" only to positive values. For example, 0.5 gives "+0.5", -0.5 gives
		/// "-0.5" and 0 gives "0".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string formatNumber(decimal a_num) {
			if (a_num > 0) {
				return "+" + a_num.ToString();
			} else {
				return a_num.ToString();
			}
		}
		
		/// <summary>
		/// Lays up to 40 order depth entries column by column into 10 rows. Entry k goes to row k %
		/// 10, column info_(k / 10). For example, with 23 entries row 2 gets entries 2, 12 and 22
		/// in info_0 to info_2, and info_3 is "". Entries after index 39 are not shown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void fillOrderDepth(IList a_values, DataTable a_table) {
			// The table is cleared even when the list is null, so a null list empties the grid.
			a_table.Clear();
			if(a_values != null) {
				for (int i = 0; i < 10; i++) { 
					DataRow row = a_table.NewRow();
					row["info_0"] = i >= a_values.Count ? "" : ((PriceQuoteData) a_values[i]).getValue(PQField.Market_Data);
					row["info_1"] = 10 + i >= a_values.Count ? "" : ((PriceQuoteData)a_values[10 + i]).getValue(PQField.Market_Data);
					row["info_2"] = 20 + i >= a_values.Count ? "" : ((PriceQuoteData)a_values[20 + i]).getValue(PQField.Market_Data);
					row["info_3"] = 30 + i >= a_values.Count ? "" : ((PriceQuoteData)a_values[30 + i]).getValue(PQField.Market_Data);
					a_table.Rows.Add(row);
				}
				// Committing the rows leaves the table with no pending changes once it is filled.
				a_table.AcceptChanges();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param) {
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// Copies every tick's time, price and quantity into the ticker table. When
		/// showHistReverseOrder is set, the list is walked from the end, so ticks [a, b, c] become
		/// rows c, b, a.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void fillTradeTicker(IList a_values, DataTable a_table) {
			a_table.Clear();
			if(a_values != null) {
				if(this.showHistReverseOrder) {
					int org_count = a_values.Count;
					for(int i = org_count - 1; i >= 0; i--) {
						DataRow row = a_table.NewRow();
						row["time"] = ((PriceQuoteData) a_values[i]).getValue(PQField.pq_tick_trade_time);
						row["price"] = ((PriceQuoteData)a_values[i]).getValue(PQField.pq_tick_price);
						row["vol"] = ((PriceQuoteData)a_values[i]).getValue(PQField.pq_tick_quantity);
						a_table.Rows.Add(row);
					}
				} else {
					foreach(PriceQuoteData quoteData in a_values) {
						DataRow row = a_table.NewRow();
						row["time"] = quoteData.getValue(PQField.pq_tick_trade_time);
						row["price"] = quoteData.getValue(PQField.pq_tick_price);
						row["vol"] = quoteData.getValue(PQField.pq_tick_quantity);
						a_table.Rows.Add(row);
					}
				}

				a_table.AcceptChanges();
			}
		}

		/// <summary>
		/// Hook for subclasses to take over a scalar field before default handling. Returning false
		/// makes receiver_MessageReceived store the value in the summary column named by PQMapping.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual bool handlePQField(DataRow a_summary_row, PQField a_key, string a_value) {
			return false;
		}

		/// <summary>
		/// Routes each known list field to its table and returns true. Unknown kinds return false,
		/// which lets receiver_MessageReceived apply its own fallback for price depth. Overrides
		/// that return false for pq_pd_bid/pq_pd_ask still get price depth filled by that fallback.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual bool handlePQFieldList(DataRow a_summary_row, PQFieldList a_key, IList a_value) {
			switch(a_key) {
				case PQFieldList.pq_pd_bid:
					fillPriceDepth(a_value, tablePDBid);
					break;
				case PQFieldList.pq_pd_ask:
					fillPriceDepth(a_value, tablePDAsk);
					break;
				case PQFieldList.pq_od_bid:
					fillOrderDepth(a_value, tableODBid);
					break;
				case PQFieldList.pq_od_ask:
					fillOrderDepth(a_value, tableODAsk);
					break;
				case PQFieldList.pq_ticker:
					fillTradeTicker(a_value, tableTT);
					break;
				default:
					return false;
			}

			return true;
		}

		#region Event Handling
		/// <summary>
		/// A click on the bid depth grid defaults to Buy, and the PriceQuoteAutoFillSwapBS feature
		/// flips it to Sell. Clicks on the bid price label use the opposite default.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void gridPDBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			string bs = BSFlag.Buy;
			// When PriceQuoteAutoFillSwapBS is set, the side is flipped before the click is
			// handled.
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
				bs = MTSInfo.toggleBuySell(bs);
			} 
			handlePDGridMouseDown(bs, this.gridPDBid, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void gridPDAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// A click on the ask depth grid defaults to Sell, and the same swap flag flips it to
			// Buy.
			string bs = BSFlag.Sell;
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
				bs = MTSInfo.toggleBuySell(bs);
			} 
			handlePDGridMouseDown(bs, this.gridPDAsk, e);
		}
		
		/// <summary>
		/// Shared by both order depth grids for each row they render. It sets the column layout,
		/// then colours and labels each of the four cells by its text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void formatODGridRow(RowLoadEventArgs e) {
			try {
				if(e.Row != null) {
					GridEX grid = e.Row.GridEX;

					// In broker-name mode only info_0 and info_1 are shown, each 70 wide.
					// Otherwise all four columns show at width 35.
					if(showBrokerName) {
						for(int i = 0; i < 4; i++) {
							string cellName = "info_" + i;
							if (i == 0 || i == 1) {
								e.Row.Cells[cellName].Column.Width = 70;
							} else {
								e.Row.Cells[cellName].Column.Visible = false;
							}
						}
					} else {
						for(int i = 0; i < 4; i++) {
							string cellName = "info_" + i;
							e.Row.Cells[cellName].Column.Width = 35;
							e.Row.Cells[cellName].Column.Visible = true;
						}
					}

					for(int i = 0; i < 4; i ++) {
						string cellName = "info_" + i;
						string cellValue = (string) e.Row.Cells[cellName].Value;

						// Cells starting with "-" take the Buy style and cells starting with "+"
						// the Sell style. Any other text is treated as a broker number and looked
						// up.
						if(cellValue.StartsWith("-")) {
							e.Row.Cells[cellName].FormatStyle = grid.FormatStyles[BSFlag.Buy];
						} else if(cellValue.StartsWith("+")) {
							e.Row.Cells[cellName].FormatStyle = grid.FormatStyles[BSFlag.Sell];
						} else {
							e.Row.Cells[cellName].FormatStyle = grid.FormatStyles["background"];

							DataRow dataRow = MTSClientInfo.findVelteVelBrokerNum(cellValue);
							if(dataRow != null) {
								string brokerName = null;
								// The name in value_2 is used only for the gb and big5 languages.
								// It falls back to value_1 when that language has no name or for
								// any other language.
								if(ClientInfo.CurrentLanguage == "gb" || ClientInfo.CurrentLanguage == "big5") {
									brokerName = dataRow["value_2"].ToString();
								}
								if(Library.isEmpty(brokerName)) {
									brokerName = dataRow["value_1"].ToString();
								}
								
								// In broker-name mode the cell shows the name, and the original
								// number moves to the tooltip. Otherwise the number stays visible
								// and the name becomes the tooltip.
								if(showBrokerName) {
									e.Row.Cells[cellName].ToolTipText = e.Row.Cells[cellName].Text;
									e.Row.Cells[cellName].Text = brokerName;
								} else {
									e.Row.Cells[cellName].ToolTipText = brokerName;
								}

								this.FormatBrokerColor(e.Row.Cells[cellName], Library.toString(dataRow["code_table_key"]));
							}
						}
					}
				}
			}	catch(Exception err) {
				// Errors are reported through Library.errHandle instead of escaping from the
				// grid's row formatting event.
				Library.errHandle(this, err);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void gridODBid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
			formatODGridRow(e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void gridODAsk_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
			formatODGridRow(e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {
			// A message for a different product wipes every table before the new values are
			// applied.
			if(lastProductId != e.data.product_id) {
				clearScreen();
			}
			lastProductId = e.data.product_id;

			// All scalar fields are written into summary row 0, which the bound labels display.
			DataRow row = this.tableSummary.Rows[0];
			object[] values = e.data.getAllData();
					
			// The values array is indexed by field number. Non-null string entries are treated as
			// PQField scalars here, and IList entries as PQFieldList lists in the second loop.
			for(int i = 0; i < values.Length; i++) {
				if(values[i] != null && values[i] is string) {
					PQField fieldKey = (PQField) i;
					string fieldValue = (string) values[i];

					if(!handlePQField(row, fieldKey, fieldValue)) {
						string fieldName = PQMapping.getAttribute((int) fieldKey).fieldName;
						DataColumn dataCol = this.tableSummary.Columns[fieldName];
						// Fields whose mapped name is not a column of the summary table are
						// dropped, since the column lookup by name returns null for unknown names.
						if(dataCol != null) {
							switch(fieldKey) {
								case PQField.pq_nominal:
								case PQField.pq_prev_close:
									// The new value is stored before nominal and prev_close are
									// read back, so the change uses this message's value together
									// with the last stored value of the other field.
									row[dataCol] = fieldValue;
								
									decimal nominal = Library.toDecimal(row["nominal"]);
									decimal prev_close = Library.toDecimal(row["prev_close"]);
								
									// For example, nominal 10.5 and prev_close 10 give change 0.5.
									// The percentage is 0.5 * 100 / 10 = 5 after Library.round to
									// 2 places, so the labels show "(+5%)" and "+0.5".
									decimal change = nominal - prev_close;
									// A zero on either side blanks both change labels instead of
									// dividing by a zero prev_close.
									if(prev_close == 0 || nominal == 0) {
										row["chg_percent"] = ""; 
										row["chg"] = ""; 
									} else {
										row["chg_percent"] = "(" + this.formatNumber(Library.round(change * 100 / prev_close, 2)) + "%)";
										row["chg"] = this.formatNumber(change);
									}
							
									// The colours are set from change even when the labels were
									// blanked.
									this.txtChg.ForeColor = this.getColor(change);
									this.txtChgPercent.ForeColor = this.getColor(change);
									this.txtNominal.ForeColor = this.getColor(change);
									// The spread is recomputed only when nominal arrives, not when
									// prev_close arrives.
									if(fieldKey == PQField.pq_nominal) {
										if(nominal == 0) {
											row["spread"] = "0 / 0";
										} else {
											DataRow dataRow = MTSClientInfo.getProductById(e.data.product_id);
										
											String ps_code = dataRow["ps_code"].ToString();
											String pst_code = dataRow["product_sub_type"].ToString();
											decimal decimal_denom = Library.toDecimal(dataRow["decimal_denom"]);

											// Shows the gap from nominal down to priceChecker's
											// price at step -1 and up to its price at step +1. The
											// format strips trailing zeros, so neighbours of 10.48
											// and 10.52 around 10.5 give "0.02 / 0.02".
											row["spread"] =  (nominal - priceChecker.getPrice(decimal_denom, ps_code, pst_code, nominal, -1)).ToString("0.##########") + " / " + 
												(priceChecker.getPrice(decimal_denom, ps_code, pst_code, nominal, 1) - nominal).ToString("0.##########");
										}
									}
									break;
								// Name and status both rebuild the display name, so whichever of
								// the two comes later in the array uses the other's stored value.
								case PQField.pq_name:

								case PQField.pq_status:
									row[dataCol] = fieldValue;

									string status = row["status"].ToString();
									
									// A status of "S" adds a localized prefix in brackets before
									// the product code and name. The result is also set as the
									// view's Text.
									string display_name = (status == "S" ? "(" + ClientInfo.msg("Lookup.PRO_STATUS.S", new string[0]) + ") " : string.Empty) + e.data.product_code + " " + row["name"].ToString();
									row["display_name"] = display_name;
									this.Text = display_name;
									break;

								default:
									row[dataCol] = fieldValue;
									break;
							}
						}
					}
				}
			}
			
			// List fields go through the overridable handler first. Only price depth has a
			// fallback here when the handler returns false.
			for(int i = 0; i < values.Length; i++) {
				if(values[i] != null && values[i] is IList) {
					PQFieldList fieldList = (PQFieldList) i;
					if(!handlePQFieldList(row, fieldList, (IList) values[i])) {
						switch(fieldList) {
							case PQFieldList.pq_pd_bid:
								this.fillPriceDepth((IList) values[i], tablePDBid);
								break;
							case PQFieldList.pq_pd_ask:
								this.fillPriceDepth((IList) values[i], tablePDAsk);
								break;
						}
					}
				}
			}
			
			// Commits all table edits from this message, including the price depth rows, which
			// fillPriceDepth leaves uncommitted.
			dataSet.AcceptChanges();
		}
		
		/// <summary>
		/// Builds one row per entry: info_0 holds the rounded quantity field and info_1 the broker
		/// count in brackets. info_2 holds the full quantity only when PriceQuoteAutoFillQtyFull is
		/// set, which is the column getAutoFillQty then reads.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void fillPriceDepth(IList a_values, DataTable a_table) {
			a_table.Clear();
			if(a_values != null) {
				for(int i = 0; i < a_values.Count; i++) {
					if(i < a_values.Count) {
						DataRow row = a_table.NewRow();
						row["info_0"] = ((PriceQuoteData) a_values[i]).getValue(PQField.pq_pd_round);
						row["info_1"] = "(" + ((PriceQuoteData)a_values[i]).getValue(PQField.pq_pd_broker_no) + ")";
						if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
							row["info_2"] = ((PriceQuoteData)a_values[i]).getValue(PQField.pq_pd_broker_full);
						}
						a_table.Rows.Add(row);
					}
				}
			}
		}
		
		/// <summary>
		/// Turns a click on a price depth grid into an order fill. The clicked row index becomes
		/// the price step from the best price: negative on the bid side and positive on the ask
		/// side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void handlePDGridMouseDown(string a_bs, UIGrid a_grid, System.Windows.Forms.MouseEventArgs e) {
			try {
				string col_name = a_grid.getColumnNameFromPoint(e.X, e.Y);
				int row_index = a_grid.RowPositionFromPoint(e.X, e.Y);
			
				// Nothing happens unless the click hits a row and a column, the summary row
				// exists, and an exchange and product are current.
				if(row_index >= 0 && col_name != null && tableSummary.Rows.Count > 0
					&& !Library.isEmpty(currentExchange) && !Library.isEmpty(currentProductCode)) {
				
					decimal price = 0;
					DataRow dataRow = MTSClientInfo.getProductByCode(currentExchange, currentProductCode);
					string ps_code = dataRow["ps_code"].ToString();
					string pst_code = dataRow["product_sub_type"].ToString();
					decimal decimal_denom = Library.toDecimal(dataRow["decimal_denom"]);
					
					DataRow summaryDataRow = tableSummary.Rows[0];
				
					if(a_grid == gridPDBid) {
						// On the bid side, row 2 passes step -2 from the summary bid. On the ask
						// side, row 2 passes step +2 from the summary ask. Row 0 passes step 0.
						price = checker.getPrice(decimal_denom, ps_code, pst_code, Library.toDecimal(summaryDataRow["bid"]), -row_index);
					} else if(a_grid == gridPDAsk) {
						price = checker.getPrice(decimal_denom, ps_code, pst_code, Library.toDecimal(summaryDataRow["ask"]), row_index);
					}
				
					// A computed price of 0 means no order form is filled.
					if(price != 0) {
						decimal qty = -1;
						// Only a double or further click with an AutoFillQtyMode set fills a
						// quantity. Otherwise -1 is passed on as the quantity.
						if(e.Clicks > 1 && !Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode)) {
							qty = getAutoFillQty(a_bs, row_index);
						}
						
						string exchange = currentExchange;
						string product_code = currentProductCode;
						
						string order_type = null;
						if(MTSClientInfo.CurrentFeature.AutoFillOrderType) {
							// With AutoFillOrderType, the top row gives order type "L" and deeper
							// rows give "E". Without it, the order type stays null.
							if(row_index == 0) {
								order_type = "L";
							} else {
								order_type = "E";
							}
						}
						
						this.fillDataToOrderInputScreen(a_bs, exchange, product_code, order_type, price, qty);					
					}
				}
			} catch(Exception err) {
				ClientLib.errHandle(this, err);
			}
		}

		/// <summary>
		/// Shrinks the form width so the view ends at the left edge of the bid order depth grid,
		/// plus the form's font size. With the designer sizes and a 9-point font, w = 296 - 596 + 9
		/// = -291.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void menuFitToSmall_Click(object sender, System.EventArgs e) {
			int w = this.gridODBid.Location.X - this.Size.Width + (int) this.FindForm().Font.Size;
			Size size = this.FindForm().Size;

			this.FindForm().Size = new Size(size.Width + w, size.Height);
		}

		/// <summary>
		/// Grows the form so the view reaches 12 past the right edge and 60 past the bottom edge of
		/// the ask order depth grid. With the designer sizes, w = 440 + 144 + 12 - 596 = 0 and h =
		/// 24 + 330 + 60 - 414 = 0, so only a view smaller than that is resized.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void menuFitToNormal_Click(object sender, System.EventArgs e) {
			System.Drawing.Point pt = this.gridODAsk.Location;
			int w = pt.X + this.gridODAsk.Size.Width + 12 - this.Size.Width;
			int h = this.gridODAsk.Location.Y + this.gridODAsk.Size.Height + 60 - this.Size.Height;

			Size size = this.FindForm().Size;

			this.FindForm().Size = new Size(size.Width + w, size.Height + h);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetailVELTEVEL4_Load(object sender, System.EventArgs e) {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void txtBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Clicking the bid price defaults to Sell at the bid. PriceQuoteAutoFillMktSwapBS
			// flips the side, and setPrice then takes the ask price instead.
			string bs = BSFlag.Sell;
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS) {
				bs = MTSInfo.toggleBuySell(bs);
			} 
			setPrice(bs, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void lblBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			string bs = BSFlag.Sell;
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS) {
				bs = MTSInfo.toggleBuySell(bs);
			} 
			setPrice(bs, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void txtAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Clicking the ask price defaults to Buy at the ask. The same market swap flag flips
			// it.
			string bs = BSFlag.Buy;
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS) {
				bs = MTSInfo.toggleBuySell(bs);
			} 
			setPrice(bs, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void lblAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			string bs = BSFlag.Buy;
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS) {
				bs = MTSInfo.toggleBuySell(bs);
			} 
			setPrice(bs, e);
		}

		/// <summary>
		/// Pushes side, product, order type, price and quantity into every order input view of this
		/// form group that matches the exchange and side. Existing views get a null account and are
		/// activated and focused one by one. With none open, a new one is created with the default
		/// client account.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty) {
			IList orderInputForms = MTSClientInfo.getOrderInputScreenList(this.formGroupCode, a_exchange, a_bs);
		
			if(orderInputForms.Count > 0) {
				foreach(ViewOrderInput orderInput in orderInputForms) {
					orderInput.setValue(a_bs, a_exchange, a_product_code, null, a_order_type, a_price, a_qty, null, null, null, DateTime.MinValue);
					// In BEST_ALL mode, a sell with a positive auto-filled quantity asks the order
					// view to make sure the order is not a short sell.
					if(MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == BSFlag.Sell && a_qty >0) {
						orderInput.ensureNoShortSell();
					}
					orderInput.FindForm().Activate();
					orderInput.setFocus();
				}
			} else {
				ViewOrderInput orderInput = orderInputViewFactory.showOrderInputForm(a_exchange, false, a_bs);
				orderInput.setValue(a_bs, a_exchange, a_product_code, MTSClientInfo.getDefaultClientAcc(null), a_order_type, a_price, a_qty, null, null, null, DateTime.MinValue);
				if(MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == BSFlag.Sell && a_qty >0) {
					orderInput.ensureNoShortSell();
				}
				// Lets pending window messages run so the new form can settle before it takes
				// focus.
				Application.DoEvents();
				orderInput.setFocus();
			}
		}
		
		/// <summary>
		/// Returns -1 unless a quantity can be read from the price depth grids. A buy reads the ask
		/// side and a sell reads the bid side, using info_2 (full) or info_0 according to
		/// PriceQuoteAutoFillQtyFull.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private decimal getAutoFillQty(string a_bs, int a_row_idx) {
			// BEST mode takes only the top row's quantity, whatever row was clicked.
			if(MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST") {
				if(a_bs == BSFlag.Buy && this.gridPDAsk.RowCount > 0) {
					if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
						return Library.fromShortFormString(Library.toString(this.gridPDAsk.GetRow(0).Cells["info_2"].Value));
					} else {
						return Library.fromShortFormString(Library.toString(this.gridPDAsk.GetRow(0).Cells["info_0"].Value));
					}
				} else if(a_bs == BSFlag.Sell && this.gridPDBid.RowCount > 0) {
					if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
						return Library.fromShortFormString(Library.toString(this.gridPDBid.GetRow(0).Cells["info_2"].Value));
					} else {
						return Library.fromShortFormString(Library.toString(this.gridPDBid.GetRow(0).Cells["info_0"].Value));
					}
				}
			} else if(MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL"
				&& MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
				// BEST_ALL mode, which also needs PriceQuoteAutoFillSwapBS, sums rows 0 through
				// the clicked row. Clicking row 2 adds rows 0, 1 and 2, and the grid must have
				// more rows than the index.
				if(a_bs == BSFlag.Buy && this.gridPDAsk.RowCount > a_row_idx) {
					decimal qty = 0;
					for(int i=0; i<=a_row_idx; i++) {
						if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
							qty += Library.fromShortFormString(Library.toString(this.gridPDAsk.GetRow(i).Cells["info_2"].Value));
						} else {
							qty += Library.fromShortFormString(Library.toString(this.gridPDAsk.GetRow(i).Cells["info_0"].Value));
						}
					}
					return qty;
				} else if(a_bs == BSFlag.Sell && this.gridPDBid.RowCount > a_row_idx) {
					decimal qty = 0;
					for(int i=0; i<=a_row_idx; i++) { 
						if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull) {
							qty += Library.fromShortFormString(Library.toString(this.gridPDBid.GetRow(i).Cells["info_2"].Value)); // full qty
						} else {
							qty += Library.fromShortFormString(Library.toString(this.gridPDBid.GetRow(i).Cells["info_0"].Value));
						}
					}
					return qty;
				}
			}
			return -1;
		}
		
		/// <summary>
		/// Fills an order form from the bid/ask labels. Buy uses the ask label's text and Sell uses
		/// the bid label's text. Auto quantity always uses row 0, and the order type is "L" only
		/// when AutoFillOrderType is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void setPrice(string a_bs, System.Windows.Forms.MouseEventArgs e) {
			try {
				decimal price = 0;
				if(a_bs == BSFlag.Buy) {
					price = Library.toDecimal(this.txtAsk.Text);
				} else {
					price = Library.toDecimal(this.txtBid.Text);
				}
						
				string exchange = currentExchange;
				string product_code = currentProductCode;
				// Without a current exchange and product code nothing is filled, though the price
				// is still parsed first.
				if(!Library.isEmpty(exchange) && !Library.isEmpty(product_code)) {
					decimal qty = -1;
					if(e.Clicks > 1 && !Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode)) {
						qty = getAutoFillQty(a_bs, 0);
					}
				
					string order_type = null;
					if(MTSClientInfo.CurrentFeature.AutoFillOrderType) {
						order_type = "L";
					}

					this.fillDataToOrderInputScreen(a_bs, exchange, product_code, order_type, price, qty);
				}
			} catch(Exception err) {
				ClientLib.errHandle(this, err);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetailVELTEVEL4_FormKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
 			// A digit typed while focus is elsewhere moves focus to the product code box, replaces
 			// its text with that digit and puts the caret after it.
 			if(this.ActiveControl != txtProductCode && Char.IsDigit(e.KeyChar)) {
				this.txtProductCode.Focus();
				this.txtProductCode.Text = e.KeyChar.ToString();
				this.txtProductCode.Select(1, 0);
			}
			// A key press left over from an order shortcut pressed on key down is marked handled,
			// so its character does not reach any control.
			if(!e.Handled && this.isShortCutKey(lastKeyDown, MTSClientInfo.getOrderInputShortcutKeys())) {
				e.Handled = true;
			}
		}

		/// <summary>
		/// True when the key matches any of the nine order input shortcuts: four buy, four sell and
		/// the portfolio sell.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys) {
			return a_key == a_shortcut_keys.Buy
				|| a_key == a_shortcut_keys.BuyBestBid
				|| a_key == a_shortcut_keys.BuyBestAsk
				|| a_key == a_shortcut_keys.BuyTran
				|| a_key == a_shortcut_keys.Sell
				|| a_key == a_shortcut_keys.SellBestAsk
				|| a_key == a_shortcut_keys.SellBestBid
				|| a_key == a_shortcut_keys.SellTran
				|| a_key == a_shortcut_keys.SellPortfolio;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetailVELTEVEL4_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Escape hands focus to the top-left order input view of this form group, if one
			// exists.
			if(!e.Handled && e.KeyData == Keys.Escape)
			{
				e.Handled = true;				
				UIView view = UILib.focusLeftTopestView(this.formGroupCode, typeof(ViewOrderInput));
				if(view != null) {
					ClientLib.setFirstControlFocus(view);
				}
		   	}
										
			// An order shortcut fills every order input view for the current exchange, of any
			// side, with the current product, and price and quantity of -1. The key event is then
			// forwarded so each view runs the shortcut's own action. With no view open, a new one
			// is created with the default client account.
			if(!e.Handled) {
				OrderInputShortcutKeys shortcut_keys = MTSClientInfo.getOrderInputShortcutKeys();
				if(isShortCutKey(e.KeyData, shortcut_keys)) {
					e.Handled = true;
					string exchange = this.currentExchange;
				
					IList orderInputForms = MTSClientInfo.getOrderInputScreenList(this.formGroupCode, exchange, null);
				
					if(orderInputForms.Count == 0) {
						ViewOrderInput orderInput = orderInputViewFactory.showOrderInputForm(exchange);
						orderInput.setValue(null, currentExchange, currentProductCode, MTSClientInfo.getDefaultClientAcc(null), null, -1, -1, null, null, null, DateTime.MinValue);
						orderInput.handleFuncShortcut(e);
						Application.DoEvents();
						orderInput.setFocus();
					} else {
						foreach(ViewOrderInput orderInput in orderInputForms) {
							orderInput.setValue(null, currentExchange, currentProductCode, null, null, -1, -1, null, null, null, DateTime.MinValue);
							orderInput.handleFuncShortcut(e);
							orderInput.FindForm().Activate();
							orderInput.setFocus();
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Holder for the view's extra settings, written to and read from XML by getMiscSettings
		/// and setMiscSettings.
		/// </summary>
		public class Setting {
			public String product_code;
		}

		/// <summary>
		/// Saves the product code only when the box is not empty and the user's retain_product_code
		/// setting is on. Otherwise the XML carries an empty setting.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getMiscSettings() {
			Setting setting = new Setting();
			if (!Library.isEmpty(this.txtProductCode.Text)) {
				if (MTSClientInfo.getUserInfoSetting("retain_product_code")) {
					setting.product_code = this.txtProductCode.Text;
				}
			}
			return Library.toXml(setting);
		}

		/// <summary>
		/// Restores the product code only when retain_product_code is on and a code was saved. It
		/// then loads that product for the exchange in the hidden exchange field, and errors are
		/// reported instead of thrown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setMiscSettings(string a_setting) {
			Setting setting = (Setting)Library.readObjectFromXml(a_setting, typeof(Setting), null);
			if (setting != null) {
				if (MTSClientInfo.getUserInfoSetting("retain_product_code") && !Library.isEmpty(setting.product_code)) {
					this.txtProductCode.Text = setting.product_code;
					try {
						this.setProduct(this.txtExchange.Text, this.txtProductCode.Text);
					} catch(Exception err) {
						ClientLib.errHandle(this, err);
					}
				}
			}
		}
    }
}

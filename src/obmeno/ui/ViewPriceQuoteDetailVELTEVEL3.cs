/*
 * Shows a live quote panel for the VELTEVEL exchange: labels bound to a one-row summary table,
 * price depth grids of up to five levels, ten-row order depth grids and a trade ticker, all held
 * as tables in one DataSet. receiver_MessageReceived handles each quote message. It clears every
 * table when the product id changes, writes scalar fields into row 0 of the summary table, and
 * then sends list fields to fillPriceDepth, fillOrderDepth and fillTradeTicker. Clicks, double
 * clicks and Enter on the bid/ask labels and the depth grids become a price from a price spread
 * checker, with optional auto-filled quantity and order type, and are pushed into open order
 * screens or a new one. Form-level key handlers send typing to the product code box and forward
 * order shortcut keys. The product code is saved and restored as XML through getMiscSettings and
 * setMiscSettings.
 */
using System;
using System.Collections;
using System.Data;
using obmeno.order;
using obmeno.pricefeed;
using obmeno.info;
using System.Drawing;
using System.Windows.Forms;
using obmeno.control;
using Janus.Windows.GridEX;
using lib.ui.control;


namespace obmeno.ui
{
	/// <summary>
	/// Extends ViewPriceQuoteDetail with its own tables, grids and click handling. It relies on
	/// base members such as receiver, txtExchange, txtProductCode, currentExchange,
	/// currentProductCode and formGroupCode.
	/// </summary>
	public class ViewPriceQuoteDetailVELTEVEL3 : obmeno.ui.ViewPriceQuoteDetail
	{
		/// <summary>
		/// Holds the product id of the last handled message, so a change of product can be
		/// detected. Because it starts as null, the first message with a non-null id clears the
		/// tables.
		/// </summary>
		private string lastProductId  = null;
		/// <summary>
		/// Used only in receiver_MessageReceived, to step one tick either side of nominal when
		/// working out the spread and size fields.
		/// </summary>
		private obmeno.control.ClientPriceSpreadChecker priceChecker = new ClientPriceSpreadChecker();
		private lib.ui.control.UIGrid gridODAsk;
		private lib.ui.control.UIGrid gridODBid;
		private lib.ui.control.UIGrid gridTT;
		/// <summary>
		/// Holds all six tables, so clearScreen and the final AcceptChanges in
		/// receiver_MessageReceived act on every table in one call.
		/// </summary>
		protected System.Data.DataSet dataSet;
		/// <summary>
		/// Has a single row at index 0. Labels bind to its columns by column name, and
		/// receiver_MessageReceived writes to them under the names PQMapping gives.
		/// </summary>
		protected System.Data.DataTable tableSummary;
		/// <summary>
		/// Price depth tables. info_0 holds the position field, info_1 the order number in
		/// brackets, and info_2 the full volume when that feature is on.
		/// </summary>
		protected System.Data.DataTable tablePDBid;
		protected System.Data.DataTable tablePDAsk;
		/// <summary>
		/// Order depth tables with four info columns and ten rows each. Their cells are read back
		/// as strings by formatODGridRow.
		/// </summary>
		private System.Data.DataTable tableODBid;
		private System.Data.DataTable tableODAsk;
		/// <summary>
		/// Trade ticker table with time, price and vol columns, filled by fillTradeTicker.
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
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Creates a new order input form when no matching form is open, both for price clicks and
		/// for shortcut keys.
		/// </summary>
		private obmeno.control.OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();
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
		/// Holds the two fit-size menu items. It is merged into the base context menu in
		/// initializeUIForm.
		/// </summary>
		private lib.ui.control.UIContextMenu contextMenuVELTEVEL;
		private System.Windows.Forms.MenuItem menuFitToNormal;
		private System.Windows.Forms.MenuItem menuFitToSmall;
		protected lib.ui.control.UILabel uiLabel1;
		/// <summary>
		/// dataColumn1 to dataColumn4 are the remark, spread, bid_size and ask_size columns. Labels
		/// and receiver_MessageReceived reach them by these column names, not by field name.
		/// </summary>
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		/// <summary>
		/// Used by the depth-grid mouse and Enter paths to price a clicked level relative to the
		/// best bid or ask.
		/// </summary>
		private order.PriceSpreadChecker checker = new obmeno.control.ClientPriceSpreadChecker();
		protected lib.ui.control.UILabel lblBidSize;
		protected lib.ui.control.UILabel txtAskSize;
		protected lib.ui.control.UILabel txtBidSize;
		protected lib.ui.control.UILabel lblAskSize;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn col_ask_info2;
		private System.Data.DataColumn col_bid_info2;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ViewPriceQuoteDetailVELTEVEL3()
		{
			//
			// Windows 窗體設計工具支援的必要項
			//
			InitializeComponent();

			// init styles controls that InitializeComponent creates, so it has to run second.
			init();
			
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();
			
			// This value is what isExchangeSupported compares against, and setMiscSettings passes
			// txtExchange.Text to setProduct as the exchange.
			txtExchange.Value = "VELTEVEL";
			
			// A single blank summary row is added only when none exists, so repeated calls do not
			// add extra rows.
			if(tableSummary.Rows.Count == 0)
			{
				tableSummary.Rows.Add(tableSummary.NewRow());
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void initializeUIForm()
		{
			base.initializeUIForm();
			
			this.contextMenuVELTEVEL.initializeUI();
			// The VELTEVEL menu items are initialised before being merged into the shared context
			// menu.
			this.contextMenu.MergeMenu(this.contextMenuVELTEVEL);
		}

		/// <summary>
		/// Uses C# string equality, which is ordinal and case-sensitive. A null argument matches
		/// only when txtExchange.Value is also null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool isExchangeSupported(string a_exchange)
		{
			// Only the exchange shown in txtExchange, set to "VELTEVEL" in initializeUI, is supported.
			return a_exchange == (string)txtExchange.Value;
		}

		/// <summary>
		/// Applies run-time colours on top of the InitializeComponent layout. It also adds the
		/// keyed format styles that formatODGridRow later looks up on the order grids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void init()
		{
			Color backColor1 = Color.Linen;
			Color backColor3 = Color.Lavender;
			Color bidColor2 = Color.RoyalBlue;
			Color askColor2 = Color.FromArgb(210,99,105);
			Color bidColor  = Color.White;
			Color askColor  = Color.White;

			Color bidColor3 = Color.Navy;
			Color askColor3 = Color.DarkRed;
			Color bidColor4 = Color.FromArgb(180,188,235);
			Color askColor4 = Color.Pink;
			Color askColorFont = Color.DarkRed;
			Color bidColorFont = Color.Navy;
			Color colorPDAskBackColor = Color.MistyRose;
            Color colorPDBidBackColor = Color.Lavender;

			this.txtBid.ForeColor = bidColor3;
			this.txtBid.BackColor = bidColor4;
			this.txtAsk.ForeColor = askColorFont;
			this.txtAsk.BackColor = askColor4;

			this.lblBid.BackColor = bidColor2;
			this.lblBid.ForeColor = bidColor;

			this.lblAsk.BackColor = askColor2;
			this.lblAsk.ForeColor = askColor;

			// PQ SIZE
			this.txtBidSize.BackColor = bidColor2;
			this.txtAskSize.BackColor = askColor2;

			this.lblBidSize.ForeColor = bidColor;
			this.lblBidSize.BackColor = bidColor2;

			this.lblAskSize.ForeColor = askColor;
			this.lblAskSize.BackColor = askColor2;

			((ScrollableBase)this.gridTT).BackColor = backColor1;
			((GridEX)this.gridTT).RowFormatStyle.BackColor = backColor1;
			((GridEX)this.gridTT).AlternatingRowFormatStyle.BackColor = backColor1;

			// Relies on a style named "background" already being in gridPDAsk's format styles,
			// because this method only changes it and never adds it. The same holds for gridPDBid.
			this.gridPDAsk.FormatStyles["background"].ForeColor = askColorFont;
			this.gridPDAsk.FormatStyles["background"].BackColor = colorPDAskBackColor;
			this.gridPDAsk.FormatStyles["background"].FontBold = TriState.True;
			((ScrollableBase)this.gridPDAsk).BackColor = colorPDAskBackColor;

			this.gridPDBid.FormatStyles["background"].ForeColor = bidColorFont;
			this.gridPDBid.FormatStyles["background"].BackColor = colorPDBidBackColor;
			this.gridPDBid.FormatStyles["background"].FontBold = TriState.True;
			((ScrollableBase)this.gridPDBid).BackColor = colorPDBidBackColor;

			// Each order grid gets three styles keyed "background", BSFlag.Buy and BSFlag.Sell.
			// formatODGridRow looks them up by these exact keys for each cell, so the keys must
			// stay in step with it.
			GridEXFormatStyle fs;
			fs                = gridODAsk.FormatStyles.Add();
			fs.Key            = "background";
			fs.BackColor      = colorPDAskBackColor;

			fs                = gridODAsk.FormatStyles.Add();
			// The Buy and Sell styles use the same back colours as lblBid and lblAsk, so a cell
			// with a signed entry is coloured like that side's label.
			fs.Key            = BSFlag.Buy;
			fs.BackColor      = bidColor2;
			fs.ForeColor      = Color.White;

			fs                = gridODAsk.FormatStyles.Add();
			fs.Key            = BSFlag.Sell;
			fs.BackColor      = askColor2;
			fs.ForeColor      = Color.White;

			((ScrollableBase)gridODAsk).BackColor = colorPDAskBackColor;

			fs                = gridODBid.FormatStyles.Add();
			fs.Key            = "background";
			fs.BackColor      = colorPDBidBackColor;

			fs                = gridODBid.FormatStyles.Add();
			fs.Key            = BSFlag.Buy;
			fs.BackColor      = bidColor2;
			fs.ForeColor      = Color.White;

			fs                = gridODBid.FormatStyles.Add();
			fs.Key            = BSFlag.Sell;
			fs.BackColor      = askColor2;
			fs.ForeColor      = Color.White;

			((ScrollableBase)gridODBid).BackColor = colorPDBidBackColor;
		}

		/// <summary> 清除任何使用中的資源。</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on the explicit disposing path. The base Dispose runs in
			// both cases.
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
		/// 此為設計工具支援所需的方法 - 請不要使用程式碼編輯器修改此方法
		/// 的內容。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteDetailVELTEVEL3));
			Janus.Windows.GridEX.GridEXLayout gridODAskDesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridODBidDesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridTTDesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridPDAskDesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridPDBidDesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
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
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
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
			this.lblBidSize = new lib.ui.control.UILabel();
			this.txtAskSize = new lib.ui.control.UILabel();
			this.lblAskSize = new lib.ui.control.UILabel();
			this.txtBidSize = new lib.ui.control.UILabel();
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

			this.panelHeader.Controls.SetChildIndex(this.txtExchange, 0);
			this.panelHeader.Controls.SetChildIndex(this.lblDisplayName, 0);
			this.panelHeader.Controls.SetChildIndex(this.txtProductCode, 0);
			this.panelHeader.Controls.SetChildIndex(this.uiLabel1, 0);

			this.panelHeader.Size = new System.Drawing.Size(603, 24);
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.txtBidSize);
			this.panelContent.Controls.Add(this.lblAskSize);
			this.panelContent.Controls.Add(this.lblBidSize);
			this.panelContent.Controls.Add(this.txtAskSize);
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
			this.panelContent.Controls.Add(this.gridPDAsk);
			this.panelContent.Controls.Add(this.gridODBid);
			this.panelContent.Controls.Add(this.txtBid);
			this.panelContent.Controls.Add(this.lblBid);
			this.panelContent.Controls.Add(this.lblAsk);
			this.panelContent.Controls.Add(this.txtAsk);
			this.panelContent.Controls.Add(this.gridODAsk);
			this.panelContent.Controls.Add(this.gridPDBid);
			this.panelContent.Controls.Add(this.txtNominal);
			this.panelContent.Size = new System.Drawing.Size(603, 290);
			// 
			// lblDisplayName
			// 
			this.lblDisplayName.bindingDataSource = this.tableSummary;
			this.lblDisplayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblDisplayName.Location = new System.Drawing.Point(56, 0);
			this.lblDisplayName.Size = new System.Drawing.Size(454, 23);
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
																																				this.dataColumn2,
																																				this.dataColumn3,
																																				this.dataColumn4});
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
			// dataColumn3
			// 
			this.dataColumn3.Caption = "bid_size";
			this.dataColumn3.ColumnName = "bid_size";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "ask_size";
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
			this.txtBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtBid.Location = new System.Drawing.Point(131, 102);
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
			this.txtAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAsk.Location = new System.Drawing.Point(223, 102);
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
			this.lblBid.Location = new System.Drawing.Point(315, 7);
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
			this.lblAsk.Location = new System.Drawing.Point(459, 7);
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
			gridODAskDesignTimeLayout.LayoutString = resources.GetString("gridEXLayout5.LayoutString");
			this.gridODAsk.DesignTimeLayout = gridODAskDesignTimeLayout;
			this.gridODAsk.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridODAsk.gridAttribute.allowAddNew = false;
			this.gridODAsk.gridAttribute.allowDelete = false;
			this.gridODAsk.gridAttribute.allowEdit = false;
			this.gridODAsk.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.OnlyAdd;
			this.gridODAsk.gridAttribute.showAlternatingColors = false;
			this.gridODAsk.gridAttribute.showRecordNavigator = false;
			this.gridODAsk.gridAttribute.showRowHeaders = false;
			this.gridODAsk.GroupByBoxVisible = false;
			this.gridODAsk.Location = new System.Drawing.Point(459, 31);
			this.gridODAsk.Name = "gridODAsk";
			this.gridODAsk.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridODAsk.Size = new System.Drawing.Size(144, 233);
			this.gridODAsk.TabIndex = 30;
			this.gridODAsk.TabStop = false;
			this.gridODAsk.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridODAsk_FormattingRow);
			// 
			// gridODBid
			// 
			this.gridODBid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridODBid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridODBid.DataSource = this.tableODBid;
			gridODBidDesignTimeLayout.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
			this.gridODBid.DesignTimeLayout = gridODBidDesignTimeLayout;
			this.gridODBid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridODBid.gridAttribute.allowAddNew = false;
			this.gridODBid.gridAttribute.allowDelete = false;
			this.gridODBid.gridAttribute.allowEdit = false;
			this.gridODBid.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.OnlyAdd;
			this.gridODBid.gridAttribute.showAlternatingColors = false;
			this.gridODBid.gridAttribute.showRecordNavigator = false;
			this.gridODBid.gridAttribute.showRowHeaders = false;
			this.gridODBid.GroupByBoxVisible = false;
			this.gridODBid.Location = new System.Drawing.Point(315, 31);
			this.gridODBid.Name = "gridODBid";
			this.gridODBid.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridODBid.Size = new System.Drawing.Size(144, 233);
			this.gridODBid.TabIndex = 29;
			this.gridODBid.TabStop = false;
			this.gridODBid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridODBid_FormattingRow);
			// 
			// gridTT
			// 
			this.gridTT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridTT.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridTT.DataSource = this.tableTT;
			gridTTDesignTimeLayout.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.gridTT.DesignTimeLayout = gridTTDesignTimeLayout;
			this.gridTT.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridTT.gridAttribute.allowAddNew = false;
			this.gridTT.gridAttribute.allowDelete = false;
			this.gridTT.gridAttribute.allowEdit = false;
			this.gridTT.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.OnlyAdd;
			this.gridTT.gridAttribute.showRecordNavigator = false;
			this.gridTT.gridAttribute.showRowHeaders = false;
			this.gridTT.GroupByBoxVisible = false;
			this.gridTT.Location = new System.Drawing.Point(131, 7);
			this.gridTT.Name = "gridTT";
			this.gridTT.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridTT.Size = new System.Drawing.Size(184, 95);
			this.gridTT.TabIndex = 31;
			// 
			// gridPDAsk
			// 
			this.gridPDAsk.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridPDAsk.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridPDAsk.DataSource = this.tablePDAsk;
			gridPDAskDesignTimeLayout.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
			this.gridPDAsk.DesignTimeLayout = gridPDAskDesignTimeLayout;
			this.gridPDAsk.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridPDAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridPDAsk.gridAttribute.allowAddNew = false;
			this.gridPDAsk.gridAttribute.allowDelete = false;
			this.gridPDAsk.gridAttribute.allowEdit = false;
			this.gridPDAsk.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.CellSelect;
			this.gridPDAsk.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.OnlyAdd;
			this.gridPDAsk.gridAttribute.showAlternatingColors = false;
			this.gridPDAsk.gridAttribute.showRecordNavigator = false;
			this.gridPDAsk.gridAttribute.showRowHeaders = false;
			this.gridPDAsk.GroupByBoxVisible = false;
			this.gridPDAsk.Location = new System.Drawing.Point(223, 150);
			this.gridPDAsk.Name = "gridPDAsk";
			this.gridPDAsk.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridPDAsk.Size = new System.Drawing.Size(92, 114);
			this.gridPDAsk.TabIndex = 39;
			this.gridPDAsk.TabStop = false;
			this.gridPDAsk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPDAsk_MouseDown);
			this.gridPDAsk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPDAsk_KeyDown);
			// 
			// gridPDBid
			// 
			this.gridPDBid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridPDBid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridPDBid.DataSource = this.tablePDBid;
			gridPDBidDesignTimeLayout.LayoutString = resources.GetString("gridEXLayout6.LayoutString");
			this.gridPDBid.DesignTimeLayout = gridPDBidDesignTimeLayout;
			this.gridPDBid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridPDBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridPDBid.gridAttribute.allowAddNew = false;
			this.gridPDBid.gridAttribute.allowDelete = false;
			this.gridPDBid.gridAttribute.allowEdit = false;
			this.gridPDBid.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.CellSelect;
			this.gridPDBid.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.OnlyAdd;
			this.gridPDBid.gridAttribute.showAlternatingColors = false;
			this.gridPDBid.gridAttribute.showRecordNavigator = false;
			this.gridPDBid.gridAttribute.showRowHeaders = false;
			this.gridPDBid.GroupByBoxVisible = false;
			this.gridPDBid.Location = new System.Drawing.Point(131, 150);
			this.gridPDBid.Name = "gridPDBid";
			this.gridPDBid.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridPDBid.Size = new System.Drawing.Size(92, 114);
			this.gridPDBid.TabIndex = 38;
			this.gridPDBid.TabStop = false;
			this.gridPDBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPDBid_MouseDown);
			this.gridPDBid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPDBid_KeyDown);
			// 
			// lblNominal
			// 
			this.lblNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblNominal.Location = new System.Drawing.Point(0, 103);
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
			this.txtChgPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.txtChgPercent.Location = new System.Drawing.Point(1, 78);
			this.txtChgPercent.Name = "txtChgPercent";
			this.txtChgPercent.Size = new System.Drawing.Size(64, 23);
			this.txtChgPercent.TabIndex = 31;
			this.txtChgPercent.Text = "(+0%)";
			// 
			// txtChg
			// 
			this.txtChg.bindingDataMember = "chg";
			this.txtChg.bindingDataSource = this.tableSummary;
			this.txtChg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.txtChg.Location = new System.Drawing.Point(70, 78);
			this.txtChg.Name = "txtChg";
			this.txtChg.Size = new System.Drawing.Size(60, 23);
			this.txtChg.TabIndex = 30;
			this.txtChg.Text = "+0";
			this.txtChg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNominal
			// 
			this.txtNominal.bindingDataMember = "nominal";
			this.txtNominal.bindingDataSource = this.tableSummary;
			this.txtNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.txtNominal.Location = new System.Drawing.Point(70, 103);
			this.txtNominal.Name = "txtNominal";
			this.txtNominal.Size = new System.Drawing.Size(66, 23);
			this.txtNominal.TabIndex = 29;
			this.txtNominal.Text = "0";
			this.txtNominal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDayTurnover
			// 
			this.txtDayTurnover.bindingDataMember = "day_turnover";
			this.txtDayTurnover.bindingDataSource = this.tableSummary;
			this.txtDayTurnover.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.txtDayTurnover.Location = new System.Drawing.Point(70, 157);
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
			this.txtDayVol.Location = new System.Drawing.Point(70, 133);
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
			this.txtDayLow.Location = new System.Drawing.Point(70, 51);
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
			this.txtDayHigh.Location = new System.Drawing.Point(70, 27);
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
			this.txtPrevClose.Location = new System.Drawing.Point(70, 3);
			this.txtPrevClose.Name = "txtPrevClose";
			this.txtPrevClose.Size = new System.Drawing.Size(60, 23);
			this.txtPrevClose.TabIndex = 37;
			this.txtPrevClose.Text = "0";
			this.txtPrevClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDayTurnover
			// 
			this.lblDayTurnover.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblDayTurnover.Location = new System.Drawing.Point(0, 157);
			this.lblDayTurnover.Name = "lblDayTurnover";
			this.lblDayTurnover.Size = new System.Drawing.Size(64, 23);
			this.lblDayTurnover.TabIndex = 36;
			this.lblDayTurnover.Text = "=PQ.Turnover";
			this.lblDayTurnover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDayVol
			// 
			this.lblDayVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblDayVol.Location = new System.Drawing.Point(0, 133);
			this.lblDayVol.Name = "lblDayVol";
			this.lblDayVol.Size = new System.Drawing.Size(64, 23);
			this.lblDayVol.TabIndex = 35;
			this.lblDayVol.Text = "=PQ.Volume";
			this.lblDayVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDayLow
			// 
			this.lblDayLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblDayLow.Location = new System.Drawing.Point(0, 51);
			this.lblDayLow.Name = "lblDayLow";
			this.lblDayLow.Size = new System.Drawing.Size(64, 23);
			this.lblDayLow.TabIndex = 34;
			this.lblDayLow.Text = "=PQ.DayLow";
			this.lblDayLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDayHigh
			// 
			this.lblDayHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblDayHigh.Location = new System.Drawing.Point(0, 27);
			this.lblDayHigh.Name = "lblDayHigh";
			this.lblDayHigh.Size = new System.Drawing.Size(64, 23);
			this.lblDayHigh.TabIndex = 33;
			this.lblDayHigh.Text = "=PQ.DayHigh";
			this.lblDayHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrevClose
			// 
			this.lblPrevClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblPrevClose.Location = new System.Drawing.Point(0, 3);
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
			this.txtCcy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.txtCcy.Location = new System.Drawing.Point(70, 206);
			this.txtCcy.Name = "txtCcy";
			this.txtCcy.Size = new System.Drawing.Size(60, 23);
			this.txtCcy.TabIndex = 45;
			this.txtCcy.Text = "";
			this.txtCcy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCcy
			// 
			this.lblCcy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblCcy.Location = new System.Drawing.Point(0, 206);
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
			this.txtLotSize.Location = new System.Drawing.Point(70, 182);
			this.txtLotSize.Name = "txtLotSize";
			this.txtLotSize.Size = new System.Drawing.Size(60, 23);
			this.txtLotSize.TabIndex = 43;
			this.txtLotSize.Text = "0";
			this.txtLotSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLotSize
			// 
			this.lblLotSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblLotSize.Location = new System.Drawing.Point(0, 182);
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
			this.txtNews.Location = new System.Drawing.Point(3, 267);
			this.txtNews.Name = "txtNews";
			this.txtNews.Size = new System.Drawing.Size(596, 23);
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
			this.uiLabel1.Location = new System.Drawing.Point(516, 0);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(83, 23);
			this.uiLabel1.TabIndex = 48;
			this.uiLabel1.Text = "";
			this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBidSize
			// 
			this.lblBidSize.bindingDataMember = "";
			this.lblBidSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBidSize.Location = new System.Drawing.Point(131, 125);
			this.lblBidSize.Name = "lblBidSize";
			this.lblBidSize.Size = new System.Drawing.Size(57, 25);
			this.lblBidSize.TabIndex = 48;
			this.lblBidSize.Text = "=BidSize";
			this.lblBidSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtAskSize
			// 
			this.txtAskSize.bindingDataMember = "ask_size";
			this.txtAskSize.bindingDataSource = this.tableSummary;
			this.txtAskSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAskSize.Location = new System.Drawing.Point(280, 125);
			this.txtAskSize.Name = "txtAskSize";
			this.txtAskSize.Size = new System.Drawing.Size(35, 25);
			this.txtAskSize.TabIndex = 49;
			this.txtAskSize.Text = "0";
			this.txtAskSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAskSize
			// 
			this.lblAskSize.bindingDataMember = "";
			this.lblAskSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAskSize.Location = new System.Drawing.Point(223, 125);
			this.lblAskSize.Name = "lblAskSize";
			this.lblAskSize.Size = new System.Drawing.Size(57, 25);
			this.lblAskSize.TabIndex = 50;
			this.lblAskSize.Text = "=AskSize";
			this.lblAskSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtBidSize
			// 
			this.txtBidSize.bindingDataMember = "bid_size";
			this.txtBidSize.bindingDataSource = this.tableSummary;
			this.txtBidSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtBidSize.Location = new System.Drawing.Point(188, 125);
			this.txtBidSize.Name = "txtBidSize";
			this.txtBidSize.Size = new System.Drawing.Size(35, 25);
			this.txtBidSize.TabIndex = 51;
			this.txtBidSize.Text = "0";
			this.txtBidSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ViewPriceQuoteDetailVELTEVEL3
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "ViewPriceQuoteDetailVELTEVEL3";
			this.Size = new System.Drawing.Size(611, 322);
			this.Load += new System.EventHandler(this.ViewPriceQuoteDetailVELTEVEL3_Load);
			this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewPriceQuoteDetailVELTEVEL3_FormKeyDown);
			this.FormKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ViewPriceQuoteDetailVELTEVEL3_FormKeyPress);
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
		/// Called when a message for a different product arrives. It empties the summary, depth and
		/// ticker tables together.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void clearScreen()
		{
			this.dataSet.Clear();

			// dataSet.Clear removes the summary row too, so a blank one is added back and accepted
			// to keep row 0 valid.
			this.tableSummary.Rows.Add(this.tableSummary.NewRow());
			this.tableSummary.AcceptChanges();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Drawing.Color getColor(decimal a_num)
		{
			return MTSInfo.getPriceChangeColor(a_num);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string formatNumber(decimal a_num)
		{
			// Only positive values get "+". A negative value keeps the "-" from ToString and zero
			// prints without a sign, so -0.5 gives "-0.5" and 0.5 gives "+0.5".
			if(a_num > 0)
				return "+" + a_num.ToString();
			else
				return a_num.ToString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void fillOrderDepth(IList a_values, DataTable a_table)
		{
			// The table is cleared even when a_values is null. A null list therefore leaves the
			// grid with no rows and skips AcceptChanges.
			a_table.Clear();
			if(a_values != null)
			{
				for(int i=0;i<10;i++)
				{
					DataRow row = a_table.NewRow();

					// Order depth is laid out column-major: entries 0-9 go down info_0, 10-19 down
					// info_1, 20-29 down info_2 and 30-39 down info_3, so entry 13 lands in row 3
					// of info_1. Always ten rows; missing slots are filled with "" and anything
					// past entry 39 is not shown.
					row["info_0"]       = i >= a_values.Count ? "" : ((PriceQuoteData)a_values[i]).getValue(PQField.order_volume);
					// Each list entry that is read must be a PriceQuoteData, or the cast throws.
					row["info_1"]       = 10 + i >= a_values.Count ? "" : ((PriceQuoteData)a_values[10 + i]).getValue(PQField.order_volume);
					row["info_2"]       = 20 + i >= a_values.Count ? "" : ((PriceQuoteData)a_values[20 + i]).getValue(PQField.order_volume);
					row["info_3"]       = 30 + i >= a_values.Count ? "" : ((PriceQuoteData)a_values[30 + i]).getValue(PQField.order_volume);
					a_table.Rows.Add(row);
				}
				
				// The rows are accepted here so the table holds no pending added rows before the
				// message's final AcceptChanges.
				a_table.AcceptChanges();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			lib.util.Library.debugOut(this, a_msg, a_param);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void fillTradeTicker(IList a_values, DataTable a_table)
		{
			// Cleared up front, so every message replaces the ticker list instead of adding to it.
			// A null list empties it.
			a_table.Clear();
			if(a_values != null)
			{
				// showHistReverseOrder comes from the base class. When it is set, the last list
				// entry becomes the first grid row, so entries A, B, C are shown as C, B, A.
				// Unlike order depth, the row count is not capped.
				if(this.showHistReverseOrder)
				{
					for(int i=(a_values.Count-1);i>=0;i--)
					{
						DataRow row = a_table.NewRow();

						row["time"]       = ((PriceQuoteData)a_values[i]).getValue(PQField.last_time);
						row["price"]      = ((PriceQuoteData)a_values[i]).getValue(PQField.last_done);
						row["vol"]        = ((PriceQuoteData)a_values[i]).getValue(PQField.last_trade_volume);

						a_table.Rows.Add(row);
					}
				}

				else
				{
					// foreach casts each entry to PriceQuoteData, and a different type throws.
					foreach(PriceQuoteData data in a_values)
					{
						DataRow row = a_table.NewRow();

						row["time"]       = data.getValue(PQField.last_time);
						row["price"]      = data.getValue(PQField.last_done);
						row["vol"]        = data.getValue(PQField.last_trade_volume);

						a_table.Rows.Add(row);
					}
				}
				
				a_table.AcceptChanges();
			}
		}

		/// <summary>
		/// Hook for scalar fields. Returning true tells receiver_MessageReceived that the field is
		/// handled and skips its own column write. This version always returns false, so every
		/// scalar takes the default path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual bool handlePQField(DataRow a_summary_row, PQField a_key, string a_value)
		{
			return false;
		}

		/// <summary>
		/// Sends each of the five known list fields to its table filler and returns true. Any other
		/// key returns false, so the caller's fallback switch runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual bool handlePQFieldList(DataRow a_summary_row, PQFieldList a_key, IList a_value)
		{
			switch(a_key)
			{
				case PQFieldList.pd_bid:
					fillPriceDepth(a_value, this.tablePDBid);
					break;
				case PQFieldList.pd_ask:
					fillPriceDepth(a_value, this.tablePDAsk);
					break;
				case PQFieldList.od_bid:
					fillOrderDepth(a_value, this.tableODBid);
					break;
				case PQFieldList.od_ask:
					fillOrderDepth(a_value, this.tableODAsk);
					break;
				case PQFieldList.td_list:
					fillTradeTicker(a_value, this.tableTT);
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// The side chosen here decides which depth getAutoFillQty reads: a Buy reads the ask depth
		/// and a Sell the bid depth. Because the method is virtual, an override replaces this side
		/// choice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void gridPDBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string bs = BSFlag.Buy;
			if(obmeno.info.MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
			{
				bs = obmeno.info.MTSInfo.toggleBuySell(bs);
			}
			this.handlePDGridMouseDown(bs, this.gridPDBid, e);
		}

		/// <summary>
		/// Mirror of the bid handler, starting from Sell and using the same swap flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void gridPDAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string bs = BSFlag.Sell;
			if(obmeno.info.MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
			{
				bs = obmeno.info.MTSInfo.toggleBuySell(bs);
			}
			this.handlePDGridMouseDown(bs, this.gridPDAsk, e);
		}

		/// <summary>
		/// Called for each row as the order grids format it. It sets column layout, then colours
		/// each cell by its sign or by a broker lookup.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void formatODGridRow(Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			try
			{
				if(e.Row != null)
				{
					// The grid is taken from the row, so one method serves both order grids and
					// uses each grid's own format styles.
					Janus.Windows.GridEX.GridEX grid = e.Row.GridEX;
					// Width and visibility are set on the shared Column objects, so every
					// formatted row applies the same layout again to the whole grid.
					if(this.showBrokerName)
					{
						for(int i=0; i<4; i++)
						{
							string colName = "info_" + i;
							if(i == 0 || i == 1)
							{
								// In broker-name mode only the first two columns are shown, at
								// width 70; the other two are hidden. Otherwise all four columns
								// are shown at width 35.
								e.Row.Cells[colName].Column.Width = 70;
							}
							else
							{
								e.Row.Cells[colName].Column.Visible = false;
							}
						}
					}
					else
					{
						// Four columns at 35 px, or two at 70 px in broker mode, both add up to
						// 140 px, which fits inside the 144 px wide order grids.
						for(int i=0; i<4; i++)
						{
							string colName = "info_" + i;
							e.Row.Cells[colName].Column.Width = 35;
							e.Row.Cells[colName].Column.Visible = true;
						}
					}
					for(int i=0; i<4; i++)
					{
						string colName = "info_" + i;
						// Cells are cast straight to string, which relies on fillOrderDepth
						// writing "" rather than null into every empty slot. A leading "-" gets
						// the Buy style and a leading "+" gets the Sell style; any other text is
						// looked up as a broker number.
						string text = (string)e.Row.Cells[colName].Value;
						if(text.StartsWith("-"))
						{
							e.Row.Cells[colName].FormatStyle = grid.FormatStyles[BSFlag.Buy];
						}
						else if(text.StartsWith("+"))
						{
							e.Row.Cells[colName].FormatStyle = grid.FormatStyles[BSFlag.Sell];
						}
						else
						{
							e.Row.Cells[colName].FormatStyle = grid.FormatStyles["background"];
							// The raw cell text is used as the lookup key, including "". When no
							// row is found, the cell keeps only the background style and its text.
							DataRow r = MTSClientInfo.findVelteVelBrokerNum(text);
							if(r != null)
							{
								string brokerName = null;
								// The value_2 name is used only for the "gb" and "big5" languages.
								// value_1 is used for other languages and also when value_2 is
								// empty.
								if(lib.info.ClientInfo.CurrentLanguage == "gb" ||
									lib.info.ClientInfo.CurrentLanguage == "big5")
								{
									brokerName = r["value_2"].ToString();
								}
								if(lib.util.Library.isEmpty(brokerName))
								{
									brokerName = r["value_1"].ToString();
								}


								if(this.showBrokerName)
								{
									// The broker name replaces the cell text, and the original
									// number moves into the tooltip.
									e.Row.Cells[colName].ToolTipText = e.Row.Cells[colName].Text;
									e.Row.Cells[colName].Text = brokerName;
								}
								else
								{
									e.Row.Cells[colName].ToolTipText = brokerName; 
								}
							
								// Colouring by the broker row's code_table_key runs in both
								// display modes, after the text and tooltip have been set.
								FormatBrokerColor(e.Row.Cells[colName], lib.util.Library.toString(r["code_table_key"]));
							}
						}
					}
				}
			}
			catch(Exception err)
			{
				// An exception in any cell stops the formatting of the remaining cells in that row
				// and is reported through errHandle.
				lib.util.Library.errHandle(this, err);
			}
		}

		/// <summary>
		/// Both order grids share formatODGridRow, so any change to the cell rules applies to bid
		/// and ask together.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void gridODBid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			this.formatODGridRow(e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void gridODAsk_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			this.formatODGridRow(e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			// A quote for a different product id clears every table first, so depth and ticker
			// rows from the previous security never mix with the new one. This has to happen
			// before lastProductId is overwritten.
			if(lastProductId != e.data.product_id)
			{
				this.clearScreen();
			}
			lastProductId = e.data.product_id;

			// Row 0 of tableSummary is the only summary row. initializeUI and clearScreen make
			// sure it exists, and this indexing would throw without it.
			DataRow summaryRow = this.tableSummary.Rows[0];
			object[] attributes = e.data.getAllData();
			// The attribute array is indexed by field number: string entries are read as PQField
			// values and IList entries as PQFieldList values. Scalars are processed in a first
			// pass and lists in a second, so depth is filled after the summary row has its new
			// values.
			for(int i=0;i<attributes.Length;i++)
			{
				if(attributes[i] != null && attributes[i] is string)
				{
					// The array index is taken to be the PQField number. PQMapping.getAttribute
					// turns it into the field name that is looked up as a summary column.
					PQField key = (PQField)i;
					string value = (string)attributes[i];

					if(!this.handlePQField(summaryRow, key, value))
					{
						string fieldName = PQMapping.getAttribute((int)key).fieldName;
						// DataColumnCollection's string indexer returns null for an unknown name,
						// so fields with no matching summary column are dropped without error.
						DataColumn column = this.tableSummary.Columns[fieldName];

						if(column != null)
						{

							switch(key)
							{
								case PQField.nominal:
								case PQField.prev_close:
								{
									// The incoming value is stored first so that the two reads
									// below see it, whichever of nominal or prev_close arrived.
									summaryRow[column] = value;
									decimal nominal    = lib.util.Library.toDecimal(summaryRow["nominal"]);
									decimal prevClose  = lib.util.Library.toDecimal(summaryRow["prev_close"]);
									decimal diff       = nominal - prevClose;
									// When either price is zero the change fields are blanked
									// instead of computed, which also avoids dividing by a zero
									// prev_close. The colours still use diff, which is then
									// nominal minus prev_close as is.
									if(prevClose == 0 || nominal == 0)
									{
										summaryRow["chg_percent"] = "";
										summaryRow["chg"] = "";
									}
									else
									{
										// Example: with nominal 10.5 and prev_close 10, diff is
										// 0.5, so chg is "+0.5" and chg_percent is "(+5.00%)"
										// before rounding. formatNumber adds "+" only for positive
										// values; zero has no sign.
										summaryRow["chg_percent"]= "(" + formatNumber(lib.util.Library.round(diff * 100 / prevClose,2)) + "%)";
										summaryRow["chg"]      = formatNumber(diff);
									}

									this.txtChg.ForeColor = this.getColor(diff);
									this.txtChgPercent.ForeColor = this.getColor(diff);
									this.txtNominal.ForeColor = this.getColor(diff);

									// Spread and sizes are worked out again only when nominal
									// changes. A prev_close update leaves them as they were.
									if(key == PQField.nominal)
									{
										if(nominal == 0)
										{
											// A zero nominal resets spread to "0 / 0" and both
											// sizes to "0" without reading the product table.
											summaryRow["spread"] = "0 / 0";
											summaryRow["bid_size"]  = "0";
											summaryRow["ask_size"]  = "0";
										}
										else
										{
											// The product must be found by id, because its row is
											// indexed straight away. ps_code, product_sub_type and
											// decimal_denom all feed the tick calculation.
											DataRow productRow      = obmeno.info.MTSClientInfo.getProductById(e.data.product_id);
											string priceRaneCode    = productRow["ps_code"].ToString();
											string productSubType   = productRow["product_sub_type"].ToString();
											decimal decimalDenom    = lib.util.Library.toDecimal(productRow["decimal_denom"]);

											// The tick size on each side comes from the price
											// spread checker stepping one tick down (-1) and one
											// tick up (+1) from nominal. The "0.##########" format
											// drops trailing zeros, so a step from 10.00 down to
											// 9.98 shows as 0.02. The same two values fill spread,
											// bid_size and ask_size.
											string sizeDown         = (string.Format("{0:0.##########}",nominal - this.priceChecker.getPrice(decimalDenom, priceRaneCode, productSubType, nominal, -1)));

											string sizeUp           = string.Format("{0:0.##########}",priceChecker.getPrice(decimalDenom, priceRaneCode, productSubType, nominal, 1) - nominal);
											// For example, with nominal 10.00, a tick down to 9.98
											// and a tick up to 10.05, spread becomes "0.02 /
											// 0.05", bid_size "0.02" and ask_size "0.05".
											summaryRow["spread"] = (sizeDown + " / " + sizeUp);
											summaryRow["bid_size"]  = sizeDown;
											summaryRow["ask_size"]  = sizeUp;
										}
									}
									break;
								}
								case PQField.name:
								case PQField.display_name:
								{
									summaryRow[column] = value;
									string status = summaryRow["status"].ToString();
									string productCode = e.data.product_code;
									// The display name is rebuilt from name and the stored status.
									// A status of "S" adds a localised prefix. Because it reads
									// status from the row, a status that arrives later in the same
									// message is not reflected here.
									string displayName = (status == "S" ? "(" + lib.info.ClientInfo.msg("Lookup.PRO_STATUS.S") + ") " : String.Empty)
										+ productCode + " "
										+ summaryRow["name"].ToString();
									summaryRow["display_name"] = displayName;
									// this.Text is set to the same string as the display_name
									// column.
									this.Text = displayName;
									break;
								}
								default:
									// Every other mapped field is stored as the raw string, with
									// no formatting.
									summaryRow[column] = value;
									break;
							}
						}
					}
				}
			}

			for(int i=0;i<attributes.Length;i++)
			{
				if(attributes[i] != null && attributes[i] is IList)
				{

					// List entries use the same index-as-enum rule, cast to PQFieldList instead of
					// PQField.
					PQFieldList key = (PQFieldList)i;
					IList value = (IList)attributes[i];

					// This fallback runs only when handlePQFieldList returns false. Subclasses
					// that override it and reject pd_bid or pd_ask still get the price depth
					// filled here.
					if(!this.handlePQFieldList(summaryRow, key, value))
					{
						switch(key)
						{
							case PQFieldList.pd_bid:
								fillPriceDepth(value, this.tablePDBid);
								break;
							case PQFieldList.pd_ask:
								fillPriceDepth(value, this.tablePDAsk);
								break;
							default:
								break;
						}
					}
				}

			}

			// Accepting changes after all fields are written leaves the tables with no pending row
			// states.
			this.dataSet.AcceptChanges();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void fillPriceDepth(IList a_values, DataTable a_table)
		{
			// No AcceptChanges is done here. Both callers sit inside receiver_MessageReceived,
			// whose dataSet.AcceptChanges covers these rows.
			a_table.Clear();
			if(a_values != null)
			{
				// Price depth shows at most five levels. Lists shorter than five add fewer rows,
				// so RowCount can be 0 to 5.
				for(int i=0;i<5;i++)
				{
					if(i < a_values.Count)
					{
						DataRow row        = a_table.NewRow();

						PriceQuoteData data  = (PriceQuoteData)a_values[i];
						
						row["info_0"]      = data.getValue(PQField.position);
						// order_num is wrapped in brackets, so a value of 3 shows as "(3)".
						row["info_1"]      = "(" + data.getValue(PQField.order_num) + ")";
						if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
						{
							// info_2 is written only when the full-quantity feature is on.
							// getAutoFillQty reads the same column under the same flag, so the two
							// must stay in step.
							row["info_2"]      = data.getValue(PQField.order_volume_full);
						}
						a_table.Rows.Add(row);
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void handlePDGridMouseDown(String a_bs, UIGrid a_grid, MouseEventArgs e)
		{
			try
			{
				// The click is acted on only when the point yields a row index of zero or more and
				// a column name. The product and exchange must also be set.
				string colName       = a_grid.getColumnNameFromPoint(e.X, e.Y);
				int rowIndex        = a_grid.RowPositionFromPoint(e.X,e.Y);

				if(rowIndex >= 0 && colName != null && this.tableSummary.Rows.Count > 0
					&& !lib.util.Library.isEmpty(this.currentExchange)
					&& !lib.util.Library.isEmpty(this.currentProductCode))
				{
					decimal price = 0;
					// The product is looked up by exchange and code, and the row is used without a
					// null check. ps_code, product_sub_type and decimal_denom feed the checker.
					DataRow productRow = obmeno.info.MTSClientInfo.getProductByCode(this.currentExchange,this.currentProductCode);
					string priceRangeCode = productRow["ps_code"].ToString();
					string productSubType = productRow["product_sub_type"].ToString();
					decimal decimalDenom = lib.util.Library.toDecimal(productRow["decimal_denom"]);
					DataRow summaryRow    = tableSummary.Rows[0];
					if(a_grid == this.gridPDBid)
					{
						// Row r of the bid depth is priced r ticks below the best bid, and row r
						// of the ask depth r ticks above the best ask. Row 0 is the best price
						// itself. A zero result from the checker means no order is filled.
						price = this.checker.getPrice(decimalDenom, priceRangeCode, productSubType, lib.util.Library.toDecimal(summaryRow["bid"]), -rowIndex);
					}
					else if(a_grid == this.gridPDAsk)
					{
						price = this.checker.getPrice(decimalDenom, priceRangeCode, productSubType, lib.util.Library.toDecimal(summaryRow["ask"]), rowIndex);
					}

					if(price != 0)
					{
						decimal qty = -1;
						// Quantity is auto-filled only on a double click. A single click passes
						// -1, which is the "no quantity" value this class uses throughout.
						if(e.Clicks > 1 && !lib.util.Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode))
						{
							qty       = this.getAutoFillQty(a_bs, rowIndex);
						}
						string ex = this.currentExchange;
						string pc = this.currentProductCode;
						string orderType = null;
						if(obmeno.info.MTSClientInfo.CurrentFeature.AutoFillOrderType)
						{
							// With order type auto-fill on, the best level (row 0) gives "L" and
							// any deeper level gives "E".
							if(rowIndex == 0)
							{
								orderType = "L";
							}
							else
							{
								orderType = "E";
							}
						}

						// Side, product, order type, price and quantity are passed on.
						// fillDataToOrderInputScreen decides which screens receive them.
						this.fillDataToOrderInputScreen(a_bs, ex, pc, orderType, price, qty);
					}
				}
			}
			catch(Exception err)
			{
				// Any failure in lookup or pricing is reported through ClientLib.errHandle, and no
				// order screen is touched.
				lib.util.ClientLib.errHandle(this, err);
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void menuFitToSmall_Click(object sender, System.EventArgs e)
		{
			// Shrinks the form so its right edge sits just past the start of the bid order grid,
			// which hides both order depth grids.
			int diffX = this.gridODBid.Location.X - this.Size.Width + (int)(this.FindForm().Font.Size);

			// For example, at the 611 px designer width with a form font of 8.25 pt, diffX is 315
			// - 611 + 8 = -288, so the form loses 288 px of width.
			System.Drawing.Size fSize = this.FindForm().Size;
			this.FindForm().Size = new System.Drawing.Size(fSize.Width + diffX, fSize.Height);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void menuFitToNormal_Click(object sender, System.EventArgs e)
		{
			// Grows or shrinks the form so the ask order grid fits, with 12 px spare to the right
			// and 60 px below.
			int diffX = this.gridODAsk.Location.X + this.gridODAsk.Size.Width + 12 - this.Size.Width;
			int diffY = this.gridODAsk.Location.Y + this.gridODAsk.Size.Height + 60 - this.Size.Height;

			// For example, at the 611 x 322 designer size, diffX is 459 + 144 + 12 - 611 = 4 and
			// diffY is 31 + 233 + 60 - 322 = 2, so the form grows by 4 by 2.
			System.Drawing.Size fSize = this.FindForm().Size;
			this.FindForm().Size = new System.Drawing.Size(fSize.Width + diffX, fSize.Height + diffY);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetailVELTEVEL3_Load(object sender, System.EventArgs e)
		{

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void txtBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicking the bid fills a sell at the bid and clicking the ask fills a buy at the
			// ask, unless the market swap flag reverses the side. Depth grids use the opposite
			// default and their own swap flag.
			string bs = BSFlag.Sell;
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS)
			{
				bs = obmeno.info.MTSInfo.toggleBuySell(bs);
			}
			this.setPrice(bs, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void lblBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same side rule as a click on the bid price, so the label and the price react alike.
			string bs = BSFlag.Sell;
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS)
			{
				bs = obmeno.info.MTSInfo.toggleBuySell(bs);
			}
			this.setPrice(bs, e);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void txtAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicking the ask price starts from Buy. The market swap flag can toggle it, as it
			// can for the bid.
			string bs = BSFlag.Buy;
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS)
			{
				bs = obmeno.info.MTSInfo.toggleBuySell(bs);
			}
			this.setPrice(bs, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void lblAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string bs = BSFlag.Buy;
			if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS)
			{
				bs = obmeno.info.MTSInfo.toggleBuySell(bs);
			}
			this.setPrice(bs, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty)
		{
			// Every order screen already open in this form group for the exchange and side is
			// filled. A new form is created, with the default client account, only when none is
			// open.
			IList list = obmeno.info.MTSClientInfo.getOrderInputScreenList(base.formGroupCode, a_exchange, a_bs);
			if(list.Count > 0)
			{
				foreach(ViewOrderInput form in list)
				{
					// Open screens receive null as the account, so they keep whatever account they
					// already show. A -1 quantity and a null order type are passed through as they
					// are.
					form.setValue(a_bs, a_exchange, a_product_code, null, a_order_type, a_price, a_qty,
						null, null, null, DateTime.MinValue);

					// With BEST_ALL, a sell that carries a positive quantity asks each order
					// screen to guard against short selling, since the summed depth can exceed the
					// holding.
					if(MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == BSFlag.Sell && a_qty > 0)
					{
						form.ensureNoShortSell();
					}
					// Screens are activated and focused in list order, so the last screen in the
					// list ends up with focus.
					form.FindForm().Activate();
					form.setFocus();
				}
			}
			else
			{
				// The new form is opened for this exchange and side, so a later click finds it in
				// getOrderInputScreenList.
				ViewOrderInput form = this.orderInputViewFactory.showOrderInputForm(a_exchange, false, a_bs);
				form.setValue(a_bs, a_exchange, a_product_code, obmeno.info.MTSClientInfo.getDefaultClientAcc(null), a_order_type, a_price, a_qty,
					null, null, null, DateTime.MinValue);
				if(MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == BSFlag.Sell && a_qty > 0)
				{
					form.ensureNoShortSell();
				}
				// Pending messages are pumped so the newly shown form is laid out before it takes
				// focus.
				System.Windows.Forms.Application.DoEvents();
				form.setFocus();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private decimal getAutoFillQty(string a_bs, int a_row_idx)
		{
			// BEST returns the opposite side's top-level size: the ask depth for a buy and the bid
			// depth for a sell. BEST_ALL is used only when the buy/sell swap flag is on. It sums
			// rows 0 to a_row_idx, so a click on row 2 with sizes 100, 200 and 300 fills 600.
			if(obmeno.info.MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST")
			{
				// BEST ignores a_row_idx and always reads row 0. Under PriceQuoteAutoFillQtyFull
				// it parses info_2 (full volume), otherwise info_0 (position), each through
				// fromShortFormString.
				if(a_bs == BSFlag.Buy && this.gridPDAsk.RowCount > 0)
				{
					if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
					{
						return lib.util.Library.fromShortFormString(lib.util.Library.toString(this.gridPDAsk.GetRow(0).Cells["info_2"].Value));
					}
					else
					{
						return lib.util.Library.fromShortFormString(lib.util.Library.toString(this.gridPDAsk.GetRow(0).Cells["info_0"].Value));
					}
				}
				else if (a_bs == BSFlag.Sell && this.gridPDBid.RowCount > 0)
				{
					if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
					{
						return lib.util.Library.fromShortFormString(lib.util.Library.toString(this.gridPDBid.GetRow(0).Cells["info_2"].Value));
					}
					else
					{
						return lib.util.Library.fromShortFormString(lib.util.Library.toString(this.gridPDBid.GetRow(0).Cells["info_0"].Value));
					}
				}
			}
			else if(obmeno.info.MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL")
			{
				if(obmeno.info.MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
				{
					// RowCount > a_row_idx makes sure every summed row exists. A click on row 4
					// with only three ask rows fails the check, and the method ends with -1.
					if(a_bs == BSFlag.Buy && this.gridPDAsk.RowCount > a_row_idx)
					{
						decimal qty = 0;
						for(int i=0; i <= a_row_idx; i++)
						{
							if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
							{
								qty += lib.util.Library.fromShortFormString(lib.util.Library.toString(this.gridPDAsk.GetRow(i).Cells["info_2"].Value));
							}
							else
							{
								qty += lib.util.Library.fromShortFormString(lib.util.Library.toString(this.gridPDAsk.GetRow(i).Cells["info_0"].Value));
							}
						}
						return qty;
					}
					else if (a_bs == BSFlag.Sell && this.gridPDBid.RowCount > a_row_idx)
					{
						decimal qty = 0;
						for(int i=0; i <= a_row_idx; i++)
						{
							if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
							{
								qty += lib.util.Library.fromShortFormString(lib.util.Library.toString(this.gridPDBid.GetRow(i).Cells["info_2"].Value));
							}
							else
							{
								qty += lib.util.Library.fromShortFormString(lib.util.Library.toString(this.gridPDBid.GetRow(i).Cells["info_0"].Value));
							}
						}
						return qty;
					}
				}
			}

			// -1 means no quantity. It is returned when the mode is unknown, the needed depth rows
			// are missing, or BEST_ALL is set without the swap flag.
			return -1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void setPrice(string a_bs, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				decimal price    = 0;
				if(a_bs == BSFlag.Buy)
				{
					// The price is parsed from the label text, not the data row, so it is whatever
					// the label currently shows.
					price   = lib.util.Library.toDecimal(this.txtAsk.Text);
				}
				else
				{
					price   = lib.util.Library.toDecimal(this.txtBid.Text);
				}

				string ex      = this.currentExchange;
				string pc      = this.currentProductCode;
				// The price is parsed before this check either way, but nothing is sent until both
				// exchange and product code are set.
				if(!lib.util.Library.isEmpty(ex) && !lib.util.Library.isEmpty(pc))
				{                
					decimal qty = -1;
					// A double click fills quantity for row 0 only, so under BEST_ALL only the
					// first depth level is counted.
					if(e.Clicks > 1 && !lib.util.Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode) )
					{
						qty       = this.getAutoFillQty(a_bs, 0);
					}
				
					string orderType = null;
					// Only "L" is used here, matching row 0 of the depth grids.
					if(obmeno.info.MTSClientInfo.CurrentFeature.AutoFillOrderType)
					{
						orderType = "L";
					}

					this.fillDataToOrderInputScreen(a_bs, ex, pc, orderType, price, qty);
				}
			}
			catch(Exception err)
			{
				lib.util.ClientLib.errHandle(this, err);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetailVELTEVEL3_FormKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Focus moves to the product code box for any key press outside it. Keys typed inside
			// it are left alone.
			if(this.ActiveControl != this.txtProductCode)
			{
				this.txtProductCode.Focus();
				// Any key typed elsewhere in the panel moves focus to the product code box. A
				// digit replaces its text and the caret is placed after it, so typing a code
				// starts a fresh entry.
				if(char.IsDigit(e.KeyChar))
				{
					this.txtProductCode.Text = e.KeyChar.ToString();
					this.txtProductCode.Select(1,0);
				}
			}

			if(!e.Handled)
			{
				// lastKeyDown is checked so that order shortcut keys, which FormKeyDown has
				// already handled, do not also reach the code box as characters.
				if(this.isShortCutKey(this.lastKeyDown, MTSClientInfo.getOrderInputShortcutKeys()))
				{
					// lastKeyDown comes from the base class. Marking the press handled keeps the
					// shortcut's character out of the product code box.
					e.Handled = true;
				}
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
		{
			// Nine configured keys are checked by exact Keys equality. A key value that carries
			// modifier bits matches only a shortcut stored with the same bits.
			return a_key == a_shortcut_keys.Buy || a_key == a_shortcut_keys.BuyBestBid ||
				a_key == a_shortcut_keys.BuyBestAsk || a_key == a_shortcut_keys.BuyTran ||
				a_key == a_shortcut_keys.Sell || a_key == a_shortcut_keys.SellBestAsk ||
				a_key == a_shortcut_keys.SellBestBid || a_key == a_shortcut_keys.SellTran ||
				a_key == a_shortcut_keys.SellPortfolio;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetailVELTEVEL3_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(!e.Handled)
			{
				if(e.KeyData == Keys.Escape)
				{
					// Escape moves focus to the top of the bid depth, or to the ask depth when
					// there are no bids, so that arrow keys and Enter can drive order entry.
					e.Handled = true;
					if(this.gridPDBid.RowCount > 0)
					{
						this.gridPDBid.Row = 0;
						this.gridPDBid.Col = 0;
						this.gridPDBid.Focus();
					}
					else if(this.gridPDAsk.RowCount > 0)
					{
						this.gridPDAsk.Row = 0;
						this.gridPDAsk.Col = 0;
						this.gridPDAsk.Focus();
					}
				}
			}
			// Escape marks the event handled before this check, so it is never tested as a
			// shortcut.
			if(!e.Handled)
			{
				OrderInputShortcutKeys keys = MTSClientInfo.getOrderInputShortcutKeys();

				if(this.isShortCutKey(e.KeyData, keys))
				{
					e.Handled = true;

					string ex = this.currentExchange;
					// Unlike the click path, screens are looked up by exchange only, not by side.
					// The key event itself is forwarded so each screen applies its own shortcut.
					IList l = obmeno.info.MTSClientInfo.getOrderInputScreenList(base.formGroupCode, ex);
					if(l.Count == 0)
					{
						ViewOrderInput form = this.orderInputViewFactory.showOrderInputForm(ex);
						// Shortcut keys pass the product with -1 price and quantity, so the order
						// screen decides both from the shortcut.
						form.setValue(null, this.currentExchange, this.currentProductCode, null, null, -1, -1, null,null,null, DateTime.MinValue);

						form.handleFuncShortcut(e);
						// As with new forms from price clicks, pending messages are pumped before
						// focus is set.
						System.Windows.Forms.Application.DoEvents();
						form.setFocus();
					}
					else
					{
						foreach(ViewOrderInput form in l)
						{
							form.setValue(null, this.currentExchange, this.currentProductCode, null, null, -1, -1, null, null, null, DateTime.MinValue);
							form.handleFuncShortcut(e);

							form.FindForm().Activate();
							form.setFocus();
						}
					}
				}

			}
			
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetailVELTEVEL3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.ViewPriceQuoteDetailVELTEVEL3_FormKeyDown(sender, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void gridPDBid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Left and Right are handled only when both grids have rows. Otherwise the key is left
			// unhandled for the grid's own behaviour.
			if(e.KeyCode == Keys.Left)
			{
				if(this.gridPDBid.RowCount > 0 && this.gridPDAsk.RowCount > 0)
				{
					// Left and Right move between the two depth grids and keep the same row index.
					// They do nothing unless both grids have rows.
					this.gridPDBid.Row = this.gridPDAsk.Row;
					this.gridPDBid.Focus();
					e.Handled = true;
					return;
				}
			}
			else if(e.KeyCode == Keys.Right)
			{
				if(this.gridPDBid.RowCount > 0 && this.gridPDAsk.RowCount > 0)
				{
					this.gridPDAsk.Row = this.gridPDBid.Row;
					this.gridPDAsk.Focus();
					e.Handled = true;
					return;
				}
			}
			else if(e.KeyCode == Keys.Up)
			{
				// Up and Down are clamped to the first and last row instead of wrapping.
				this.gridPDBid.Row = this.gridPDBid.Row - 1>=0 ? this.gridPDBid.Row-1 : 0;
				this.gridPDBid.Focus();
				e.Handled = true;
				return;
			}
			else if(e.KeyCode == Keys.Down)
			{
				// For example, with five rows and Row at 4, Down stays at 4.
				this.gridPDBid.Row = this.gridPDBid.Row + 1>=this.gridPDBid.RowCount ? this.gridPDBid.RowCount -1: this.gridPDBid.Row + 1;
				this.gridPDBid.Focus();
				e.Handled = true;
				return;
			}
			else if(e.KeyCode == Keys.Return)
			{
				// Enter starts from the same side as a mouse click on this grid and prices the
				// selected row through handlePDGridEnter.
				string bs = BSFlag.Buy;
				if(obmeno.info.MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
				{
					bs = obmeno.info.MTSInfo.toggleBuySell(bs);
				}
				this.handlePDGridEnter(bs, this.gridPDBid, e);
				e.Handled = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void gridPDAsk_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Left)
			{
				if(this.gridPDBid.RowCount > 0 && this.gridPDAsk.RowCount > 0)
				{
					this.gridPDBid.Row = this.gridPDAsk.Row;
					this.gridPDBid.Focus();
					e.Handled = true;
					return;
				}
			}
			else if(e.KeyCode == Keys.Right)
			{
				if(this.gridPDBid.RowCount > 0 && this.gridPDAsk.RowCount > 0)
				{
					this.gridPDAsk.Row = this.gridPDBid.Row;
					this.gridPDAsk.Focus();
					e.Handled = true;
					return;
				}
			}
			else if(e.KeyCode == Keys.Up)
			{
				// Same clamping as the bid grid: Up stops at the first row and Down at RowCount -
				// 1.
				this.gridPDAsk.Row = this.gridPDAsk.Row - 1>=0 ? this.gridPDAsk.Row-1 : 0;
				this.gridPDAsk.Focus();
				e.Handled = true;
				return;
			}
			else if(e.KeyCode == Keys.Down)
			{
				this.gridPDAsk.Row = this.gridPDAsk.Row + 1>=this.gridPDAsk.RowCount ? this.gridPDAsk.RowCount -1: this.gridPDAsk.Row + 1;
				this.gridPDAsk.Focus();
				e.Handled = true;
				return;
			}
			else if(e.KeyCode == Keys.Return)
			{
				// Ask depth Enter starts from Sell, like its mouse handler, and the swap flag can
				// toggle it.
				string bs = BSFlag.Sell;
				if(obmeno.info.MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
				{
					bs = obmeno.info.MTSInfo.toggleBuySell(bs);
				}
				this.handlePDGridEnter(bs, this.gridPDAsk, e);
				e.Handled = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void handlePDGridEnter(String a_bs, UIGrid a_grid, KeyEventArgs e)
		{
			try
			{
				// The grid's current Row stands in for a hit-tested row. A Row below zero skips
				// everything.
				if(a_grid.Row >= 0 && this.tableSummary.Rows.Count > 0
					&& !lib.util.Library.isEmpty(this.currentExchange)
					&& !lib.util.Library.isEmpty(this.currentProductCode))
				{
					decimal price = 0;
					DataRow productRow = obmeno.info.MTSClientInfo.getProductByCode(this.currentExchange,this.currentProductCode);
					string priceRangeCode = productRow["ps_code"].ToString();
					string productSubType = productRow["product_sub_type"].ToString();
					decimal decimalDenom = lib.util.Library.toDecimal(productRow["decimal_denom"]);
					DataRow summaryRow    = tableSummary.Rows[0];
					if(a_grid == this.gridPDBid)
					{
						// The row number sets the tick offset, as on the mouse path: row 2 of the
						// bid depth is priced two ticks below the bid.
						price = this.checker.getPrice(decimalDenom, priceRangeCode, productSubType, lib.util.Library.toDecimal(summaryRow["bid"]), -a_grid.Row);
					}
					else if(a_grid == this.gridPDAsk)
					{
						price = this.checker.getPrice(decimalDenom, priceRangeCode, productSubType, lib.util.Library.toDecimal(summaryRow["ask"]), a_grid.Row);
					}

					if(price != 0)
					{
						decimal qty = -1;
						// Unlike the mouse path, Enter always auto-fills quantity whenever a fill
						// mode is set, without needing a double click.
						if(!lib.util.Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode) )
						{
							qty       = this.getAutoFillQty(a_bs, a_grid.Row);
						}
						string ex = this.currentExchange;
						string pc = this.currentProductCode;
						string orderType = null;
						if(obmeno.info.MTSClientInfo.CurrentFeature.AutoFillOrderType)
						{
							if(a_grid.Row == 0)
							{
								orderType = "L";
							}
							else
							{
								orderType = "E";
							}
						}
						// The same order screen routing as clicks, so BEST_ALL sells with a
						// positive quantity also get the short-sell guard.
						this.fillDataToOrderInputScreen(a_bs, ex, pc, orderType, price, qty);
					}
				}
			}
			catch(Exception err)
			{
				lib.util.ClientLib.errHandle(this, err);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getMiscSettings()
		{
			Setting setting = new Setting();
			// The product code is saved only when the retain_product_code user setting is on and
			// the box is not empty.
			if(!lib.util.Library.isEmpty(this.txtProductCode.Text) && obmeno.info.MTSClientInfo.getUserInfoSetting("retain_product_code"))
			{
				setting.product_code = this.txtProductCode.Text;
			}

			// A Setting with a null product_code is still serialised when the code is empty or
			// retaining is off.
			return lib.util.Library.toXml(setting);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setMiscSettings(string a_setting)
		{
			// A null result, an empty saved code or the retain setting being off leaves the
			// product code box untouched.
			Setting setting = (Setting)lib.util.Library.readObjectFromXml(a_setting,
				typeof(Setting),null);

			if(setting != null && obmeno.info.MTSClientInfo.getUserInfoSetting("retain_product_code") && !lib.util.Library.isEmpty(setting.product_code))
			{
				this.txtProductCode.Text = setting.product_code;
				try
				{
					// Restoring the product is wrapped so that a stale saved code reports an error
					// instead of failing the whole settings load.
					this.setProduct(this.txtExchange.Text,this.txtProductCode.Text);
				}
				catch(Exception e)
				{
					lib.util.ClientLib.errHandle(this, e);
				}
			}
		}

		/// <summary>
		/// Its single public field is the only value that getMiscSettings writes and
		/// setMiscSettings reads back.
		/// </summary>
		public class Setting
		{
			public string product_code;
		}


	}
}

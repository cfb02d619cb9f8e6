using obmeno.control;
using obmeno.info;
using obmeno.order;
using obmeno.pricefeed;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using lib.info;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.util;
using lib.util;
namespace obmeno.ui.client
{
	public class ViewPriceQuoteDetailBSMART : ViewPriceQuoteDetail
	{
		public class Setting
		{
			public string product_code;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Setting()
			{
			}
		}

		private string lastProductId = null;

		private ClientPriceSpreadChecker priceChecker = new ClientPriceSpreadChecker();

		private OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();

		private PriceSpreadChecker checker = new ClientPriceSpreadChecker();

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

		private IContainer components = null;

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

		protected UILabel uiLabel1;

		private System.Data.DataColumn dataColumn1;

		private System.Data.DataColumn dataColumn2;

		protected UILabel uiLabel2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceQuoteDetailBSMART()
		{
			this.InitializeComponent();
			this.init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();
			((Janus.Windows.GridEX.EditControls.MultiColumnCombo)this.txtExchange).Value = "VELTEVEL";
			if (this.tableSummary.Rows.Count == 0)
			{
				this.tableSummary.Rows.Add(this.tableSummary.NewRow());
			}
			bool a_show_free_fig_only = Library.isBetweenTimePeriod(UIMainForm.activeMainForm.serverClock.getServerTime(), MTSClientInfo.CurrentCommonClientSetting.ServerSetting.TradingHourRealTimePQ);
			this.refreshColumnLabel(a_show_free_fig_only);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUIForm()
		{
			base.initializeUIForm();
			this.contextMenuVELTEVEL.initializeUI();
			this.contextMenu.MergeMenu(this.contextMenuVELTEVEL);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isExchangeSupported(string a_exchange)
		{
			return a_exchange == (string)((Janus.Windows.GridEX.EditControls.MultiColumnCombo)this.txtExchange).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init()
		{
			Color askBackColor = Color.Lavender;
			this.gridPDAsk.FormatStyles["background"].BackColor = askBackColor;
			this.gridPDAsk.BackColor = askBackColor;
			Color bidBackColor = Color.White;
			this.gridPDBid.FormatStyles["background"].BackColor = bidBackColor;
			this.gridPDBid.BackColor = bidBackColor;
			string key = BSFlag.Buy;
			Janus.Windows.GridEX.GridEXFormatStyle gridEXFormatStyle = this.gridPDBid.FormatStyles.Add();
			gridEXFormatStyle.Key = key;
			gridEXFormatStyle.ForeColor = MTSInfo.getBSFlagColor(key);
			this.gridPDBid.RootTable.Columns["price"].HeaderStyle = gridEXFormatStyle;
			this.gridPDBid.RootTable.Columns["info"].HeaderStyle = gridEXFormatStyle;
			key = BSFlag.Sell;
			gridEXFormatStyle = this.gridPDAsk.FormatStyles.Add();
			gridEXFormatStyle.Key = key;
			gridEXFormatStyle.ForeColor = MTSInfo.getBSFlagColor(key);
			this.gridPDAsk.RootTable.Columns["price"].HeaderStyle = gridEXFormatStyle;
			this.gridPDAsk.RootTable.Columns["info"].HeaderStyle = gridEXFormatStyle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteDetailBSMART));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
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
			this.tablePDAsk = new System.Data.DataTable();
			this.col_ask_info0 = new System.Data.DataColumn();
			this.col_ask_info1 = new System.Data.DataColumn();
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
			this.gridPDAsk = new UIGrid();
			this.gridPDBid = new UIGrid();
			this.lblNominal = new UILabel();
			this.txtChgPercent = new UILabel();
			this.txtChg = new UILabel();
			this.txtNominal = new UILabel();
			this.txtDayTurnover = new UILabel();
			this.txtDayVol = new UILabel();
			this.txtDayLow = new UILabel();
			this.txtDayHigh = new UILabel();
			this.txtPrevClose = new UILabel();
			this.lblDayTurnover = new UILabel();
			this.lblDayVol = new UILabel();
			this.lblDayLow = new UILabel();
			this.lblDayHigh = new UILabel();
			this.lblPrevClose = new UILabel();
			this.txtCcy = new UILabel();
			this.lblCcy = new UILabel();
			this.txtLotSize = new UILabel();
			this.lblLotSize = new UILabel();
			this.txtNews = new UILabel();
			this.contextMenuVELTEVEL = new UIContextMenu();
			this.uiLabel1 = new UILabel();
			this.uiLabel2 = new UILabel();
			this.panelHeader.SuspendLayout();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dataSet).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tableSummary).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tablePDBid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tablePDAsk).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tableODBid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tableODAsk).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tableTT).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridPDAsk).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridPDBid).BeginInit();
			base.SuspendLayout();
			this.txtProductCode.Location = new System.Drawing.Point(0, 0);
			this.txtProductCode.Size = new System.Drawing.Size(52, 22);
			((Janus.Windows.GridEX.EditControls.ComboBase)this.txtExchange).ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout.LayoutString = (string)componentResourceManager.GetObject("gridEXLayout1.LayoutString");
			((Janus.Windows.GridEX.EditControls.MultiColumnCombo)this.txtExchange).DesignTimeLayout = gridEXLayout;
			this.txtExchange.Location = new System.Drawing.Point(568, 0);
			this.txtExchange.Size = new System.Drawing.Size(20, 22);
			this.txtExchange.Visible = false;
			this.panelHeader.Controls.Add(this.uiLabel1);
			this.panelHeader.Size = new System.Drawing.Size(374, 24);
			this.panelHeader.Controls.SetChildIndex(this.txtExchange, 0);
			this.panelHeader.Controls.SetChildIndex(this.lblDisplayName, 0);
			this.panelHeader.Controls.SetChildIndex(this.txtProductCode, 0);
			this.panelHeader.Controls.SetChildIndex(this.uiLabel1, 0);
			this.panelContent.Controls.Add(this.uiLabel2);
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
			this.panelContent.Controls.Add(this.gridPDBid);
			this.panelContent.Size = new System.Drawing.Size(374, 294);
			this.lblDisplayName.bindingDataSource = this.tableSummary;
			this.lblDisplayName.Location = new System.Drawing.Point(56, 0);
			this.lblDisplayName.Size = new System.Drawing.Size(210, 23);
			this.receiver.MessageReceived += new PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[]
			{
				this.tableSummary,
				this.tablePDBid,
				this.tablePDAsk,
				this.tableODBid,
				this.tableODAsk,
				this.tableTT
			});
			this.tableSummary.Columns.AddRange(new System.Data.DataColumn[]
			{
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
                this.dataColumn2
			});
			this.tableSummary.TableName = "summary";
			this.col_product_code.ColumnName = "product_code";
			this.col_name.ColumnName = "name";
			this.col_nominal.ColumnName = "nominal";
			this.col_day_volume.ColumnName = "day_volume";
			this.col_product_id.ColumnName = "product_id";
			this.col_exchange_code.ColumnName = "exchange_code";
			this.col_prev_close.ColumnName = "prev_close";
			this.col_day_high.ColumnName = "day_high";
			this.col_day_low.ColumnName = "day_low";
			this.col_bid.ColumnName = "bid";
			this.col_ask.ColumnName = "ask";
			this.col_day_turnover.ColumnName = "day_turnover";
			this.col_day_open.ColumnName = "day_open";
			this.col_chg.ColumnName = "chg";
			this.col_chg_percent.ColumnName = "chg_percent";
			this.col_lot_size.ColumnName = "lot_size";
			this.col_ccy.ColumnName = "ccy";
			this.col_news.ColumnName = "news";
			this.col_status.ColumnName = "status";
			this.col_display_name.ColumnName = "display_name";
			this.dataColumn1.ColumnName = "remark";
			this.dataColumn2.ColumnName = "spread";
			this.tablePDBid.Columns.AddRange(new System.Data.DataColumn[]
			{
				this.col_bid_info0,
				this.col_bid_info1
			});
			this.tablePDBid.TableName = "pd_bid";
			this.col_bid_info0.ColumnName = "info";
			this.col_bid_info1.ColumnName = "price";
			this.tablePDAsk.Columns.AddRange(new System.Data.DataColumn[]
			{
				this.col_ask_info0,
				this.col_ask_info1
			});
			this.tablePDAsk.TableName = "pd_ask";
			this.col_ask_info0.ColumnName = "info";
			this.col_ask_info1.ColumnName = "price";
			this.tableODBid.Columns.AddRange(new System.Data.DataColumn[]
			{
				this.colODBidInfo0,
				this.colODBidInfo1,
				this.colODBidInfo2,
				this.colODBidInfo3
			});
			this.tableODBid.TableName = "od_bid";
			this.colODBidInfo0.ColumnName = "info_0";
			this.colODBidInfo1.ColumnName = "info_1";
			this.colODBidInfo2.ColumnName = "info_2";
			this.colODBidInfo3.ColumnName = "info_3";
			this.tableODAsk.Columns.AddRange(new System.Data.DataColumn[]
			{
				this.colODAskInfo0,
				this.colODAskInfo1,
				this.colODAskInfo2,
				this.colODAskInfo3
			});
			this.tableODAsk.TableName = "od_ask";
			this.colODAskInfo0.ColumnName = "info_0";
			this.colODAskInfo1.ColumnName = "info_1";
			this.colODAskInfo2.ColumnName = "info_2";
			this.colODAskInfo3.ColumnName = "info_3";
			this.tableTT.Columns.AddRange(new System.Data.DataColumn[]
			{
				this.colTTTime,
				this.colTTPrice,
				this.colTTVol
			});
			this.tableTT.TableName = "tt";
			this.colTTTime.ColumnName = "time";
			this.colTTPrice.ColumnName = "price";
			this.colTTVol.ColumnName = "vol";
			((Janus.Windows.GridEX.GridEX)this.gridPDAsk).AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			((Janus.Windows.GridEX.GridEX)this.gridPDAsk).AutomaticSort = false;
			((Janus.Windows.GridEX.GridEX)this.gridPDAsk).DataSource = this.tablePDAsk;
			gridEXLayout2.LayoutString = (string)componentResourceManager.GetObject("gridEXLayout2.LayoutString");
			((Janus.Windows.GridEX.GridEX)this.gridPDAsk).DesignTimeLayout = gridEXLayout2;
			((Janus.Windows.GridEX.GridEX)this.gridPDAsk).EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridPDAsk.gridAttribute.allowAddNew = false;
			this.gridPDAsk.gridAttribute.allowDelete = false;
			this.gridPDAsk.gridAttribute.allowEdit = false;
			this.gridPDAsk.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.CellSelect;
			this.gridPDAsk.gridAttribute.rowSelectionMode = UIGridRowSelectionMode.None;
			this.gridPDAsk.gridAttribute.showAlternatingColors = false;
			this.gridPDAsk.gridAttribute.showRecordNavigator = false;
			this.gridPDAsk.gridAttribute.showRowHeaders = false;
			((Janus.Windows.GridEX.GridEX)this.gridPDAsk).GroupByBoxVisible = false;
			this.gridPDAsk.Location = new System.Drawing.Point(235, 3);
			this.gridPDAsk.Name = "gridPDAsk";
			((Janus.Windows.GridEX.ScrollableBase)this.gridPDAsk).ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridPDAsk.Size = new System.Drawing.Size(120, 251);
			this.gridPDAsk.TabIndex = 39;
			this.gridPDAsk.TabStop = false;
			this.gridPDAsk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPDAsk_MouseDown);
			((Janus.Windows.GridEX.GridEX)this.gridPDBid).AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			((Janus.Windows.GridEX.GridEX)this.gridPDBid).AutomaticSort = false;
			((Janus.Windows.GridEX.GridEX)this.gridPDBid).DataSource = this.tablePDBid;
			gridEXLayout3.LayoutString = (string)componentResourceManager.GetObject("gridEXLayout3.LayoutString");
			((Janus.Windows.GridEX.GridEX)this.gridPDBid).DesignTimeLayout = gridEXLayout3;
			((Janus.Windows.GridEX.GridEX)this.gridPDBid).EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridPDBid.gridAttribute.allowAddNew = false;
			this.gridPDBid.gridAttribute.allowDelete = false;
			this.gridPDBid.gridAttribute.allowEdit = false;
			this.gridPDBid.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.CellSelect;
			this.gridPDBid.gridAttribute.rowSelectionMode = UIGridRowSelectionMode.None;
			this.gridPDBid.gridAttribute.showAlternatingColors = false;
			this.gridPDBid.gridAttribute.showRecordNavigator = false;
			this.gridPDBid.gridAttribute.showRowHeaders = false;
			((Janus.Windows.GridEX.GridEX)this.gridPDBid).GroupByBoxVisible = false;
			this.gridPDBid.Location = new System.Drawing.Point(112, 3);
			this.gridPDBid.Name = "gridPDBid";
			((Janus.Windows.GridEX.ScrollableBase)this.gridPDBid).ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			this.gridPDBid.Size = new System.Drawing.Size(120, 251);
			this.gridPDBid.TabIndex = 38;
			this.gridPDBid.TabStop = false;
			this.gridPDBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPDBid_MouseDown);
			this.lblNominal.Location = new System.Drawing.Point(0, 0);
			this.lblNominal.Name = "lblNominal";
			this.lblNominal.Size = new System.Drawing.Size(64, 23);
			this.lblNominal.TabIndex = 28;
			this.lblNominal.Text = "=Nominal";
			this.lblNominal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtChgPercent.bindingDataMember = "chg_percent";
			this.txtChgPercent.bindingDataSource = this.tableSummary;
			this.txtChgPercent.Location = new System.Drawing.Point(0, 24);
			this.txtChgPercent.Name = "txtChgPercent";
			this.txtChgPercent.Size = new System.Drawing.Size(60, 23);
			this.txtChgPercent.TabIndex = 31;
			this.txtChgPercent.Text = "(+0%)";
			this.txtChg.bindingDataMember = "chg";
			this.txtChg.bindingDataSource = this.tableSummary;
			this.txtChg.Location = new System.Drawing.Point(64, 24);
			this.txtChg.Name = "txtChg";
			this.txtChg.Size = new System.Drawing.Size(48, 23);
			this.txtChg.TabIndex = 30;
			this.txtChg.Text = "+0";
			this.txtChg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtNominal.bindingDataMember = "nominal";
			this.txtNominal.bindingDataSource = this.tableSummary;
			this.txtNominal.Location = new System.Drawing.Point(64, 0);
			this.txtNominal.Name = "txtNominal";
			this.txtNominal.Size = new System.Drawing.Size(48, 23);
			this.txtNominal.TabIndex = 29;
			this.txtNominal.Text = "0";
			this.txtNominal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtDayTurnover.bindingDataMember = "day_turnover";
			this.txtDayTurnover.bindingDataSource = this.tableSummary;
			this.txtDayTurnover.Location = new System.Drawing.Point(64, 144);
			this.txtDayTurnover.Name = "txtDayTurnover";
			this.txtDayTurnover.Size = new System.Drawing.Size(48, 23);
			this.txtDayTurnover.TabIndex = 41;
			this.txtDayTurnover.Text = "0";
			this.txtDayTurnover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtDayVol.bindingDataMember = "day_volume";
			this.txtDayVol.bindingDataSource = this.tableSummary;
			this.txtDayVol.Location = new System.Drawing.Point(64, 120);
			this.txtDayVol.Name = "txtDayVol";
			this.txtDayVol.Size = new System.Drawing.Size(48, 23);
			this.txtDayVol.TabIndex = 40;
			this.txtDayVol.Text = "0";
			this.txtDayVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtDayLow.bindingDataMember = "day_low";
			this.txtDayLow.bindingDataSource = this.tableSummary;
			this.txtDayLow.Location = new System.Drawing.Point(64, 96);
			this.txtDayLow.Name = "txtDayLow";
			this.txtDayLow.Size = new System.Drawing.Size(48, 23);
			this.txtDayLow.TabIndex = 39;
			this.txtDayLow.Text = "0";
			this.txtDayLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtDayHigh.bindingDataMember = "day_high";
			this.txtDayHigh.bindingDataSource = this.tableSummary;
			this.txtDayHigh.Location = new System.Drawing.Point(64, 72);
			this.txtDayHigh.Name = "txtDayHigh";
			this.txtDayHigh.Size = new System.Drawing.Size(48, 23);
			this.txtDayHigh.TabIndex = 38;
			this.txtDayHigh.Text = "0";
			this.txtDayHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtPrevClose.bindingDataMember = "prev_close";
			this.txtPrevClose.bindingDataSource = this.tableSummary;
			this.txtPrevClose.Location = new System.Drawing.Point(64, 48);
			this.txtPrevClose.Name = "txtPrevClose";
			this.txtPrevClose.Size = new System.Drawing.Size(48, 23);
			this.txtPrevClose.TabIndex = 37;
			this.txtPrevClose.Text = "0";
			this.txtPrevClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDayTurnover.Location = new System.Drawing.Point(0, 144);
			this.lblDayTurnover.Name = "lblDayTurnover";
			this.lblDayTurnover.Size = new System.Drawing.Size(64, 23);
			this.lblDayTurnover.TabIndex = 36;
			this.lblDayTurnover.Text = "=PQ.Turnover";
			this.lblDayTurnover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDayVol.Location = new System.Drawing.Point(0, 120);
			this.lblDayVol.Name = "lblDayVol";
			this.lblDayVol.Size = new System.Drawing.Size(64, 23);
			this.lblDayVol.TabIndex = 35;
			this.lblDayVol.Text = "=PQ.Volume";
			this.lblDayVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDayLow.Location = new System.Drawing.Point(0, 96);
			this.lblDayLow.Name = "lblDayLow";
			this.lblDayLow.Size = new System.Drawing.Size(64, 23);
			this.lblDayLow.TabIndex = 34;
			this.lblDayLow.Text = "=PQ.DayLow";
			this.lblDayLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDayHigh.Location = new System.Drawing.Point(0, 72);
			this.lblDayHigh.Name = "lblDayHigh";
			this.lblDayHigh.Size = new System.Drawing.Size(64, 23);
			this.lblDayHigh.TabIndex = 33;
			this.lblDayHigh.Text = "=PQ.DayHigh";
			this.lblDayHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblPrevClose.Location = new System.Drawing.Point(0, 48);
			this.lblPrevClose.Name = "lblPrevClose";
			this.lblPrevClose.Size = new System.Drawing.Size(64, 23);
			this.lblPrevClose.TabIndex = 32;
			this.lblPrevClose.Text = "=PQ.PrevClose";
			this.lblPrevClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtCcy.bindingDataMember = "ccy";
			this.txtCcy.bindingDataSource = this.tableSummary;
			this.txtCcy.Location = new System.Drawing.Point(64, 192);
			this.txtCcy.Name = "txtCcy";
			this.txtCcy.Size = new System.Drawing.Size(48, 23);
			this.txtCcy.TabIndex = 45;
			this.txtCcy.Text = "";
			this.txtCcy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCcy.Location = new System.Drawing.Point(0, 192);
			this.lblCcy.Name = "lblCcy";
			this.lblCcy.Size = new System.Drawing.Size(64, 23);
			this.lblCcy.TabIndex = 44;
			this.lblCcy.Text = "=Ccy";
			this.lblCcy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtLotSize.bindingDataMember = "lot_size";
			this.txtLotSize.bindingDataSource = this.tableSummary;
			this.txtLotSize.Location = new System.Drawing.Point(64, 168);
			this.txtLotSize.Name = "txtLotSize";
			this.txtLotSize.Size = new System.Drawing.Size(48, 23);
			this.txtLotSize.TabIndex = 43;
			this.txtLotSize.Text = "0";
			this.txtLotSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLotSize.Location = new System.Drawing.Point(0, 168);
			this.lblLotSize.Name = "lblLotSize";
			this.lblLotSize.Size = new System.Drawing.Size(64, 23);
			this.lblLotSize.TabIndex = 42;
			this.lblLotSize.Text = "=LotSize";
			this.lblLotSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtNews.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtNews.bindingDataMember = "news";
			this.txtNews.bindingDataSource = this.tableSummary;
			this.txtNews.Location = new System.Drawing.Point(3, 257);
			this.txtNews.Name = "txtNews";
			this.txtNews.Size = new System.Drawing.Size(362, 23);
			this.txtNews.TabIndex = 46;
			this.txtNews.Text = "";
			this.txtNews.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uiLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.uiLabel1.bindingDataMember = "remark";
			this.uiLabel1.bindingDataSource = this.tableSummary;
			this.uiLabel1.Location = new System.Drawing.Point(272, 0);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(98, 23);
			this.uiLabel1.TabIndex = 48;
			this.uiLabel1.Text = "";
			this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uiLabel2.bindingDataMember = "spread";
			this.uiLabel2.bindingDataSource = this.tableSummary;
			this.uiLabel2.Location = new System.Drawing.Point(3, 215);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(103, 23);
			this.uiLabel2.TabIndex = 47;
			this.uiLabel2.Text = "";
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			base.Name = "ViewPriceQuoteDetailBSMART";
			base.Size = new System.Drawing.Size(382, 323);
			base.Load += new System.EventHandler(this.ViewPriceQuoteDetailVELTEVEL_Load);
			base.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewPriceQuoteDetailVELTEVEL_FormKeyDown);
            base.FormKeyPress += new System.Windows.Forms.KeyPressEventHandler(ViewPriceQuoteDetailVELTEVEL_FormKeyPress);
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.dataSet).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tableSummary).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tablePDBid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tablePDAsk).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tableODBid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tableODAsk).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tableTT).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridPDAsk).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridPDBid).EndInit();
			base.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void clearScreen()
		{
			this.dataSet.Clear();
			this.tableSummary.Rows.Add(this.tableSummary.NewRow());
			this.tableSummary.AcceptChanges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Color getColor(decimal a_num)
		{
			return MTSInfo.getPriceChangeColor(a_num);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatNumber(decimal a_num)
		{
			if (a_num > 0m)
			{
				return "+" + a_num.ToString();
			}
			return a_num.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool handlePQField(System.Data.DataRow a_summary_row, PQField a_key, System.String a_value)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool handlePQFieldList(System.Data.DataRow a_summary_row, PQFieldList a_key, System.Collections.IList a_value)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void gridPDBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string a_bs = BSFlag.Buy;
			if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
			{
				a_bs = MTSInfo.toggleBuySell(a_bs);
			}
			this.handlePDGridMouseDown(a_bs, this.gridPDBid, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void gridPDAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string a_bs = BSFlag.Sell;
			if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
			{
				a_bs = MTSInfo.toggleBuySell(a_bs);
			}
			this.handlePDGridMouseDown(a_bs, this.gridPDAsk, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void refreshColumnLabel(bool a_show_free_fig_only)
		{
			if (a_show_free_fig_only)
			{
				this.gridPDBid.RootTable.Columns["info"].Caption = ClientInfo.msg("PQ.SupportIdx", new string[0]);
				this.gridPDBid.RootTable.Columns["price"].Caption = ClientInfo.msg("PQ.BuyPriceList", new string[0]);
				this.gridPDAsk.RootTable.Columns["info"].Caption = ClientInfo.msg("PQ.ResistanceIdx", new string[0]);
				this.gridPDAsk.RootTable.Columns["price"].Caption = ClientInfo.msg("PQ.SellPriceList", new string[0]);
				return;
			}
			this.gridPDBid.RootTable.Columns["info"].Caption = ClientInfo.msg("BidSize", new string[0]);
			this.gridPDBid.RootTable.Columns["price"].Caption = ClientInfo.msg("PQ.Bid", new string[0]);
			this.gridPDAsk.RootTable.Columns["info"].Caption = ClientInfo.msg("AskSize", new string[0]);
			this.gridPDAsk.RootTable.Columns["price"].Caption = ClientInfo.msg("PQ.Ask", new string[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			if (this.lastProductId != e.data.product_id)
			{
				this.clearScreen();
			}
			this.lastProductId = e.data.product_id;
			bool showFreeFigOnly = Library.isBetweenTimePeriod(UIMainForm.activeMainForm.serverClock.getServerTime(), MTSClientInfo.CurrentCommonClientSetting.ServerSetting.TradingHourRealTimePQ);
			this.refreshColumnLabel(showFreeFigOnly);
			System.Data.DataRow productById = MTSClientInfo.getProductById(e.data.product_id);
			string psCode = productById["ps_code"].ToString();
			System.Data.DataRow summaryRow = this.tableSummary.Rows[0];
			object[] allData = e.data.getAllData();
			for (int i = 0; i < allData.Length; i++)
			{
				if (allData[i] != null && allData[i] is string)
				{
					PQField pQField = (PQField)i;
					string value = (string)allData[i];
					if (!this.handlePQField(summaryRow, pQField, value))
					{
						string fieldName = PQMapping.getAttribute((int)pQField).fieldName;
						System.Data.DataColumn dataColumn = this.tableSummary.Columns[fieldName];
						if (dataColumn != null)
						{
							switch (pQField)
							{
							case PQField.Nominal:
							case PQField.Bid:
								summaryRow[dataColumn] = value;
								decimal nominal = Library.toDecimal(summaryRow["nominal"]);
								decimal prevClose = Library.toDecimal(summaryRow["prev_close"]);
								decimal diff = nominal - prevClose;
								if (prevClose == 0m || nominal == 0m)
								{
									summaryRow["chg_percent"] = "";
									summaryRow["chg"] = "";
								}
								else
								{
									summaryRow["chg_percent"] = "(" + this.formatNumber(Library.round(diff * 100m / prevClose, 2)) + "%)";
									summaryRow["chg"] = this.formatNumber(diff);
								}
								this.txtChg.ForeColor = this.getColor(diff);
								this.txtChgPercent.ForeColor = this.getColor(diff);
								this.txtNominal.ForeColor = this.getColor(diff);
								if (pQField == PQField.Nominal)
								{
									if (nominal == 0m)
									{
										summaryRow["spread"] = "0 / 0";
									}
									else
									{
										string product_sub_type = productById["product_sub_type"].ToString();
										decimal decimalDenom = Library.toDecimal(productById["decimal_denom"]);
										summaryRow["spread"] = (nominal - this.priceChecker.getPrice(decimalDenom, psCode, product_sub_type, nominal, -1)).ToString("0.##########") + " / " + (this.priceChecker.getPrice(decimalDenom, psCode, product_sub_type, nominal, 1) - nominal).ToString("0.##########");
									}
								}
								break;
							default:
								if (pQField != PQField.SeqNo && pQField != PQField.ProdName)
								{
									summaryRow[dataColumn] = value;
								}
								else
								{
									summaryRow[dataColumn] = value;
									string status = summaryRow["status"].ToString();
									string displayName = ((status == "S") ? ("(" + ClientInfo.msg("Lookup.PRO_STATUS.S", new string[0]) + ") ") : string.Empty) + e.data.product_code + " " + summaryRow["name"].ToString();
									summaryRow["display_name"] = displayName;
									base.Text = displayName;
								}
								break;
							}
						}
					}
				}
			}
			if (showFreeFigOnly)
			{
				summaryRow["nominal"] = "---";
				summaryRow["day_volume"] = "---";
				summaryRow["day_turnover"] = "---";
				summaryRow["day_high"] = "---";
				summaryRow["day_low"] = "---";
			}
			for (int i = 0; i < allData.Length; i++)
			{
				if (allData[i] != null && allData[i] is System.Collections.IList)
				{
					PQFieldList pQFieldList = (PQFieldList)i;
					System.Collections.IList value = (System.Collections.IList)allData[i];
					if (!this.handlePQFieldList(summaryRow, pQFieldList, value))
					{
						switch (pQFieldList)
						{
						case PQFieldList.BuyPriceList:
							this.fillPriceDepth(psCode, showFreeFigOnly, value, this.tablePDBid);
							break;
						case PQFieldList.SellPriceList:
							this.fillPriceDepth(psCode, showFreeFigOnly, value, this.tablePDAsk);
							break;
						}
					}
				}
			}
			this.dataSet.AcceptChanges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fillPriceDepth(string a_ps_code, bool a_show_free_fig_only, System.Collections.IList a_values, System.Data.DataTable a_table)
		{
			a_table.Clear();
			if (a_values != null)
			{
				int step = 0;
				decimal bestPrice = 0m;
				if (a_table == this.tablePDAsk)
				{
					bestPrice = Library.toDecimal(this.tableSummary.Rows[0]["ask"]);
					step = 1;
				}
				else
				{
					if (a_table == this.tablePDBid)
					{
						bestPrice = Library.toDecimal(this.tableSummary.Rows[0]["bid"]);
						step = -1;
					}
				}
				for (int i = 0; i < 10; i++)
				{
					System.Data.DataRow dataRow = a_table.NewRow();
					decimal price = this.priceChecker.getPrice(0m, a_ps_code, null, bestPrice, i * step);
					if (i == 0 && a_show_free_fig_only)
					{
						decimal nextPrice = this.priceChecker.getPrice(0m, a_ps_code, null, bestPrice, step);
						decimal diff = price - nextPrice;
						dataRow["price"] = (diff > 0m) ? ("+" + diff.ToString("0.######")) : diff.ToString("0.######");
					}
					else
					{
						dataRow["price"] = price.ToString("0.######");
					}
					if (i < a_values.Count)
					{
						PriceQuoteData priceQuoteData = (PriceQuoteData)a_values[i];
						string value = priceQuoteData.getValue(PQField.NominalQty);
						string value2 = priceQuoteData.getValue(PQField.NominalQtyAsicode);
						if (a_show_free_fig_only)
						{
							dataRow["info"] = "~" + Library.toShortFormString(Library.fromShortFormString(value) / 1000m);
						}
						else
						{
							dataRow["info"] = value + "(" + value2 + ") ";
						}
					}
					a_table.Rows.Add(dataRow);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void handlePDGridMouseDown(string a_bs, UIGrid a_grid, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				string columnNameFromPoint = a_grid.getColumnNameFromPoint(e.X, e.Y);
				int rowIndex = a_grid.RowPositionFromPoint(e.X, e.Y);
				if (rowIndex >= 0 && columnNameFromPoint != null && this.tableSummary.Rows.Count > 0 && !Library.isEmpty(this.currentExchange) && !Library.isEmpty(this.currentProductCode))
				{
					decimal price = 0m;
					System.Data.DataRow productByCode = MTSClientInfo.getProductByCode(this.currentExchange, this.currentProductCode);
					string psCode = productByCode["ps_code"].ToString();
					string product_sub_type = productByCode["product_sub_type"].ToString();
					decimal a_decimal_denom = Library.toDecimal(productByCode["decimal_denom"]);
					System.Data.DataRow summaryRow = this.tableSummary.Rows[0];
					if (a_grid == this.gridPDBid)
					{
						price = this.checker.getPrice(a_decimal_denom, psCode, product_sub_type, Library.toDecimal(summaryRow["bid"]), -rowIndex);
					}
					else
					{
						if (a_grid == this.gridPDAsk)
						{
							price = this.checker.getPrice(a_decimal_denom, psCode, product_sub_type, Library.toDecimal(summaryRow["ask"]), rowIndex);
						}
					}
                    if (price != 0m)
                    {
                        decimal qty = -1m;
                        if (e.Clicks > 1 && !Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode))
                        {
                            qty = this.getAutoFillQty(a_bs, rowIndex);
                        }
                        string a_exchange = this.currentExchange;
                        string a_product_code = this.currentProductCode;
                        string a_order_type = null;
                        if (MTSClientInfo.CurrentFeature.AutoFillOrderType)
                        {
                            if (rowIndex == 0)
                            {
                                a_order_type = "L";
                            }
                            else
                            {
                                a_order_type = "E";
                            }
                        }
                        this.fillDataToOrderInputScreen(a_bs, a_exchange, a_product_code, a_order_type, price, qty);
                    }
				}
			}
			catch (System.Exception a_ex)
			{
				ClientLib.errHandle(this, a_ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetailVELTEVEL_Load(object sender, System.EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty)
		{
			IList orderInputScreenList = MTSClientInfo.getOrderInputScreenList(base.formGroupCode, a_exchange, a_bs);
			if (orderInputScreenList.Count > 0)
			{
				foreach (ViewOrderInput viewOrderInput in orderInputScreenList)
				{
					viewOrderInput.setValue(a_bs, a_exchange, a_product_code, null, a_order_type, a_price, a_qty, null, null, null, System.DateTime.MinValue);
					if (MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == BSFlag.Sell && a_qty > 0m)
					{
						viewOrderInput.ensureNoShortSell();
					}
					viewOrderInput.FindForm().Activate();
					viewOrderInput.setFocus();
				}
				return;
			}
			ViewOrderInput viewOrderInput2 = this.orderInputViewFactory.showOrderInputForm(a_exchange, false, a_bs);
			viewOrderInput2.setValue(a_bs, a_exchange, a_product_code, MTSClientInfo.getDefaultClientAcc(null), a_order_type, a_price, a_qty, null, null, null, System.DateTime.MinValue);
			if (MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == BSFlag.Sell && a_qty > 0m)
			{
				viewOrderInput2.ensureNoShortSell();
			}
			System.Windows.Forms.Application.DoEvents();
			viewOrderInput2.setFocus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private decimal getAutoFillQty(string a_bs, int a_row_idx)
		{
			return decimal.MinusOne;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        void ViewPriceQuoteDetailVELTEVEL_FormKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (ActiveControl != txtProductCode && char.IsDigit(e.KeyChar))
            {
                txtProductCode.Focus();
                txtProductCode.Text = e.KeyChar + string.Empty;
                txtProductCode.Select(1, 0);
            }

            if (!e.Handled && isShortCutKey(lastKeyDown, MTSClientInfo.getOrderInputShortcutKeys()))
            {
                e.Handled = true;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isShortCutKey(System.Windows.Forms.Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
		{
			return a_key == a_shortcut_keys.Buy || a_key == a_shortcut_keys.BuyBestBid || a_key == a_shortcut_keys.BuyBestAsk || a_key == a_shortcut_keys.BuyTran || a_key == a_shortcut_keys.Sell || a_key == a_shortcut_keys.SellBestAsk || a_key == a_shortcut_keys.SellBestBid || a_key == a_shortcut_keys.SellTran || a_key == a_shortcut_keys.SellPortfolio;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetailVELTEVEL_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!e.Handled && e.KeyData == System.Windows.Forms.Keys.Escape)
			{
				e.Handled = true;
				UIView uIView = UILib.focusLeftTopestView(base.formGroupCode, typeof(ViewOrderInput));
				if (uIView != null)
				{
					ClientLib.setFirstControlFocus(uIView);
				}
			}
			if (!e.Handled)
			{
				OrderInputShortcutKeys orderInputShortcutKeys = MTSClientInfo.getOrderInputShortcutKeys();
				if (this.isShortCutKey(e.KeyData, orderInputShortcutKeys))
				{
					e.Handled = true;
					string exchange = this.currentExchange;
					IList orderInputScreenList = MTSClientInfo.getOrderInputScreenList(base.formGroupCode, exchange, null);
					if (orderInputScreenList.Count == 0)
					{
						ViewOrderInput viewOrderInput = this.orderInputViewFactory.showOrderInputForm(exchange);
						viewOrderInput.setValue(null, this.currentExchange, this.currentProductCode, MTSClientInfo.getDefaultClientAcc(null), null, -1m, -1m, null, null, null, System.DateTime.MinValue);
						viewOrderInput.handleFuncShortcut(e);
						System.Windows.Forms.Application.DoEvents();
						viewOrderInput.setFocus();
						return;
					}
					foreach (ViewOrderInput viewOrderInput2 in orderInputScreenList)
					{
						viewOrderInput2.setValue(null, this.currentExchange, this.currentProductCode, null, null, -1m, -1m, null, null, null, System.DateTime.MinValue);
						viewOrderInput2.handleFuncShortcut(e);
						viewOrderInput2.FindForm().Activate();
						viewOrderInput2.setFocus();
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getMiscSettings()
		{
			ViewPriceQuoteDetailBSMART.Setting setting = new ViewPriceQuoteDetailBSMART.Setting();
			if (!Library.isEmpty(this.txtProductCode.Text) && MTSClientInfo.getUserInfoSetting("retain_product_code"))
			{
				setting.product_code = this.txtProductCode.Text;
			}
			return Library.toXml(setting);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setMiscSettings(string a_setting)
		{
			ViewPriceQuoteDetailBSMART.Setting setting = (ViewPriceQuoteDetailBSMART.Setting)Library.readObjectFromXml(a_setting, typeof(ViewPriceQuoteDetailBSMART.Setting), null);
			if (setting != null)
			{
				if (MTSClientInfo.getUserInfoSetting("retain_product_code") && !Library.isEmpty(setting.product_code))
				{
					this.txtProductCode.Text = setting.product_code;
					try
					{
						base.setProduct(this.txtExchange.Text, this.txtProductCode.Text);
					}
					catch (System.Exception a_ex)
					{
						ClientLib.errHandle(this, a_ex);
					}
				}
			}
		}
	}
}

using lib.ui.control;

namespace obmeno.ui
{
    partial class ViewPriceQuoteDetailVELTEVEL
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private obmeno.control.ClientPriceSpreadChecker priceChecker = new obmeno.control.ClientPriceSpreadChecker();

        private obmeno.control.OrderInputFormFactory orderInputViewFactory = new obmeno.control.OrderInputFormFactory();

        private obmeno.order.PriceSpreadChecker checker = new obmeno.control.ClientPriceSpreadChecker();
        
        #region Component Designer generated code
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteDetailVELTEVEL));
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
            this.panelContent.Size = new System.Drawing.Size(588, 286);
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
            this.txtBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.txtAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblBid.Location = new System.Drawing.Point(296, 0);
            this.lblBid.Name = "lblBid";
            this.lblBid.Size = new System.Drawing.Size(144, 23);
            this.lblBid.TabIndex = 24;
            this.lblBid.Tag = "OD";
            this.lblBid.Text = "=PQ.Bid";
            this.lblBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBid_MouseDown);
            // 
            // lblAsk
            // 
            this.lblAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblAsk.Location = new System.Drawing.Point(440, 0);
            this.lblAsk.Name = "lblAsk";
            this.lblAsk.Size = new System.Drawing.Size(144, 23);
            this.lblAsk.TabIndex = 25;
            this.lblAsk.Tag = "OD";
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
            this.gridODAsk.gridAttribute.rowSelectionMode = UIGridRowSelectionMode.MultipleRow;
            this.gridODAsk.gridAttribute.showAlternatingColors = false;
            this.gridODAsk.gridAttribute.showRecordNavigator = false;
            this.gridODAsk.gridAttribute.showRowHeaders = false;
            this.gridODAsk.GroupByBoxVisible = false;
            this.gridODAsk.Location = new System.Drawing.Point(440, 24);
            this.gridODAsk.Name = "gridODAsk";
            this.gridODAsk.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
            this.gridODAsk.Size = new System.Drawing.Size(144, 231);
            this.gridODAsk.TabIndex = 30;
            this.gridODAsk.TabStop = false;
            this.gridODAsk.Tag = "OD";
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
            this.gridODBid.gridAttribute.rowSelectionMode = UIGridRowSelectionMode.MultipleRow;
            this.gridODBid.gridAttribute.showAlternatingColors = false;
            this.gridODBid.gridAttribute.showRecordNavigator = false;
            this.gridODBid.gridAttribute.showRowHeaders = false;
            this.gridODBid.GroupByBoxVisible = false;
            this.gridODBid.Location = new System.Drawing.Point(296, 24);
            this.gridODBid.Name = "gridODBid";
            this.gridODBid.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
            this.gridODBid.Size = new System.Drawing.Size(144, 231);
            this.gridODBid.TabIndex = 29;
            this.gridODBid.TabStop = false;
            this.gridODBid.Tag = "OD";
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
            this.gridTT.gridAttribute.rowSelectionMode = UIGridRowSelectionMode.MultipleRow;
            this.gridTT.gridAttribute.showRecordNavigator = false;
            this.gridTT.gridAttribute.showRowHeaders = false;
            this.gridTT.GroupByBoxVisible = false;
            this.gridTT.Location = new System.Drawing.Point(112, 142);
            this.gridTT.Name = "gridTT";
            this.gridTT.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
            this.gridTT.Size = new System.Drawing.Size(184, 113);
            this.gridTT.TabIndex = 31;
            this.gridTT.Tag = "TT";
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
            this.gridPDAsk.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.MultipleCell;
            this.gridPDAsk.gridAttribute.rowSelectionMode = UIGridRowSelectionMode.MultipleRow;
            this.gridPDAsk.gridAttribute.showAlternatingColors = false;
            this.gridPDAsk.gridAttribute.showRecordNavigator = false;
            this.gridPDAsk.gridAttribute.showRowHeaders = false;
            this.gridPDAsk.GroupByBoxVisible = false;
            this.gridPDAsk.Location = new System.Drawing.Point(204, 24);
            this.gridPDAsk.Name = "gridPDAsk";
            this.gridPDAsk.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
            this.gridPDAsk.Size = new System.Drawing.Size(92, 119);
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
            this.gridPDBid.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.MultipleCell;
            this.gridPDBid.gridAttribute.rowSelectionMode = UIGridRowSelectionMode.MultipleRow;
            this.gridPDBid.gridAttribute.showAlternatingColors = false;
            this.gridPDBid.gridAttribute.showRecordNavigator = false;
            this.gridPDBid.gridAttribute.showRowHeaders = false;
            this.gridPDBid.GroupByBoxVisible = false;
            this.gridPDBid.Location = new System.Drawing.Point(112, 24);
            this.gridPDBid.Name = "gridPDBid";
            this.gridPDBid.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
            this.gridPDBid.Size = new System.Drawing.Size(92, 119);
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
            this.txtNews.Location = new System.Drawing.Point(3, 258);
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
            // ViewPriceQuoteDetailVELTEVEL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "ViewPriceQuoteDetailVELTEVEL";
            this.Size = new System.Drawing.Size(596, 317);
            this.Load += new System.EventHandler(this.ViewPriceQuoteDetailVELTEVEL_Load);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewPriceQuoteDetailVELTEVEL_FormKeyDown);
            this.FormKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ViewPriceQuoteDetailVELTEVEL_FormKeyPress);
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

        private UIGrid gridODAsk;
        private UIGrid gridODBid;
        protected UIGrid gridTT;

        protected System.Data.DataSet dataSet;
        private System.Data.DataTable tableODBid;
        private System.Data.DataTable tableODAsk;
        private System.Data.DataTable tableTT;

        protected System.Data.DataTable tableSummary;
        protected System.Data.DataTable tablePDBid;
        protected System.Data.DataTable tablePDAsk;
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
        private System.Data.DataColumn col_ask_info2;
        private System.Data.DataColumn col_bid_info2;
    }
}

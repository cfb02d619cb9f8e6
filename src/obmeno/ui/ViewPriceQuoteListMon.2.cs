/*
 * Shows a grid of live price quotes for the products a user adds, and tracks how recently each of
 * six exchange-code prefixes last produced a quote, sending an alert email when one stays silent
 * inside its configured time window. Products enter through addProduct, called from the product
 * box, the lookup dialog or restored settings. addProduct records a DataRow in tablePQ and
 * registeredStock, a Feeder in instrumentHashtable and the grid-bound viewFeeders list, and
 * subscribes the receiver to the product. receiver_MessageReceived then writes each quote's fields
 * and its five-level bid and ask lists into the matching Feeder, and the grid's update and paint
 * handlers colour and format those values. A ten-minute timer compares the per-prefix last-seen
 * times with the period and minute thresholds in the form's text boxes, while getMiscSettings and
 * setMiscSettings carry the product list, column layout, font and header flag as XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using lib.events;
using lib.info;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.util;
using obmeno.common.DapforBusinessData;
using obmeno.control;
using obmeno.veltevel.oapi;
using obmeno.info;
using obmeno.order;
using obmeno.pricefeed;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using Dapfor.Net.Theming;
using Janus.Windows.GridEX;

using lib.util.persist;

namespace obmeno.ui {
    public class ViewPriceQuoteListMon : obmeno.ui.ViewPriceQuote {
        /// <summary>
        /// Binds the grid to viewFeeders rather than to tablePQ, so the rows on screen are the
        /// Feeder objects that receiver_MessageReceived updates; the binding has to follow
        /// InitializeComponent, which is what creates the grid.
        /// </summary>
        public ViewPriceQuoteListMon() {
            InitializeComponent();
			// Reset the datasources 
			grid.DataSource = viewFeeders;
            grid.Theme = Theme.Chrome;

			init();
        }

		private void init()
		{

		}

        /// <summary>
        /// Disposes the component container, which owns the timer, every column style and both
        /// price context menus created with it, before the base class cleans up.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds every control, menu, data column and grid column. The order of the
        /// _header.Columns.Add calls fixes the column positions that resetToSummaryView and
        /// resetToMarketDepthView address: 0 Bid qty through 12 Close, 13 to 17 B5 down to B1, 18
        /// to 22 A1 up to A5, 23 Nominal, 24 Name, 25 Exchange, 26 Code, 27 Market State, 28
        /// Change. Reordering those calls changes which columns the two methods move. The timer
        /// fires every 600000 ms, that is ten minutes, and is enabled from construction.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Timer timer1;

            Header _header = new Header();
            Column _column = new Column();
            Column _column2 = new Column();
            Column _column3 = new Column();
            Column _column21 = new Column();
            Column _column4 = new Column();
            Column _column5 = new Column();
            Column _column6 = new Column();
            Column _column7 = new Column();
            Column _column8 = new Column();
            Column _column9 = new Column();
            Column _column10 = new Column();
            Column _column11 = new Column();
            Column _column12 = new Column();
            Column _column13 = new Column();
            Column _column14 = new Column();
            Column _column15 = new Column();
            Column _column16 = new Column();
            Column _column17 = new Column();
            Column _column18 = new Column();
            Column _column19 = new Column();
            Column _column20 = new Column();
            Column _column22 = new Column();
            Column _column23 = new Column();
            Column _column24 = new Column();
            Column _column25 = new Column();
            Column _column26 = new Column();
            Column _column27 = new Column();
            Column _column28 = new Column();
            Column _column29 = new Column();

            GridEXLayout gridEXLayout2 = new GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteListMon));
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
            this.uiTextBoxCME = new lib.ui.control.UITextBox();
            this.uiTextBoxCBOT = new lib.ui.control.UITextBox();
            this.uiTextBoxICE = new lib.ui.control.UITextBox();
            this.uiTextBoxNYBOT = new lib.ui.control.UITextBox();
            this.uiTextBoxLME = new lib.ui.control.UITextBox();
            this.uiTextBoxNYMEX = new lib.ui.control.UITextBox();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.uiTextBoxPeriodCME = new lib.ui.control.UITextBox();
            this.uiTextBoxPeriodCBOT = new lib.ui.control.UITextBox();
            this.uiTextBoxPeriodICE = new lib.ui.control.UITextBox();
            this.uiTextBoxPeriodNYBOT = new lib.ui.control.UITextBox();
            this.uiTextBoxPeriodLME = new lib.ui.control.UITextBox();
            this.uiTextBoxPeriodNYMEX = new lib.ui.control.UITextBox();
            this.uiTextBoxEmail = new lib.ui.control.UITextBox();
            this.uiTextBoxFrom = new lib.ui.control.UITextBox();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.uiTextBoxMin = new lib.ui.control.UITextBox();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiLabel10 = new lib.ui.control.UILabel();
            timer1 = new Timer(this.components);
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
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 600000;
            timer1.Tick += new EventHandler(this.timer1_Tick);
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
            this.grid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.NoButton;

            // Column settings
            _column.Id = "BidQty";
            _column.Name = "Bid qty";
            _column.Width = 50;
            _column2.Id = "Bid";
            _column2.Name = "Bid";
            _column2.Width = 50;
            _column3.Groupable = false;
            _column3.Id = "Orders";
            _column3.Name = "Orders";
            _column3.Width = 50;
            _column21.Id = "Ask";
            _column21.Name = "Ask";
            _column21.Width = 50;
            _column4.Id = "AskQty";
            _column4.Name = "Ask qty";
            _column4.Width = 50;
            _column5.Id = "Last";
            _column5.Name = "Last";
            _column5.Width = 55;
            _column6.Id = "LastQty";
            _column6.Name = "Last qty";
            _column6.Width = 50;
            _column7.Id = "ChangePercent";
            _column7.Name = "% Change";
            _column7.Width = 55;
            _column8.Id = "Volume";
            _column8.Name = "Volume";
            _column8.Width = 50;
            _column9.Id = "Hi";
            _column9.Name = "+ Hi";
            _column9.Width = 50;
            _column10.Id = "Low";
            _column10.Name = "- Low";
            _column10.Width = 50;
            _column11.Id = "Open";
            _column11.Name = "Open";
            _column11.Width = 50;
            _column12.Id = "Close";
            _column12.Name = "Close";
            _column12.Width = 50;
            _column13.Id = "PD_bid_5";
            _column13.Name = "B5";
            _column13.Width = 60;
            _column14.Id = "PD_bid_4";
            _column14.Name = "B4";
            _column14.Width = 60;
            _column15.Id = "PD_bid_3";
            _column15.Name = "B3";
            _column15.Width = 60;
            _column16.Id = "PD_bid_2";
            _column16.Name = "B2";
            _column16.Width = 60;
            _column17.Id = "PD_bid_1";
            _column17.Name = "B1";
            _column17.Width = 60;
            _column18.Id = "PD_ask_1";
            _column18.Name = "A1";
            _column18.Width = 60;
            _column19.Id = "PD_ask_2";
            _column19.Name = "A2";
            _column19.Width = 60;
            _column20.Id = "PD_ask_3";
            _column20.Name = "A3";
            _column20.Width = 60;
            _column22.Id = "PD_ask_4";
            _column22.Name = "A4";
            _column22.Width = 60;
            _column23.Id = "PD_ask_5";
            _column23.Name = "A5";
            _column23.Width = 60;
            _column24.Id = "Nominal";
            _column24.Name = "Nominal";
            _column24.Width = 60;
            _column25.Id = "name";
            _column25.Name = "Name";
            _column25.Width = 60;
            _column26.Id = "exchange";
            _column26.Name = "Exchange";
            _column26.Width = 60;
            _column27.Id = "code";
            _column27.Name = "Code";
            _column27.Width = 60;
            _column28.Id = "MarketState";
            _column28.Name = "Market State";
            _column28.Width = 60;
            _column29.Id = "Change";
            _column29.Name = "Change";
            _column29.Width = 60;
           
			// Colume Setting - Left
            _header.Columns.Add(_column);
            _header.Columns.Add(_column2);  
            _header.Columns.Add(_column3);
            _header.Columns.Add(_column21);
            _header.Columns.Add(_column4);
            _header.Columns.Add(_column5);
            _header.Columns.Add(_column6);
            _header.Columns.Add(_column7);
            _header.Columns.Add(_column8);
            _header.Columns.Add(_column9); 
            _header.Columns.Add(_column10);
            _header.Columns.Add(_column11);
            _header.Columns.Add(_column12);
            _header.Columns.Add(_column13);
            _header.Columns.Add(_column14);
            _header.Columns.Add(_column15);
            _header.Columns.Add(_column16);
            _header.Columns.Add(_column17);
            _header.Columns.Add(_column18);
            _header.Columns.Add(_column19);  
            _header.Columns.Add(_column20);
            _header.Columns.Add(_column22);
            _header.Columns.Add(_column23);
            _header.Columns.Add(_column24);
            _header.Columns.Add(_column25);
            _header.Columns.Add(_column26);
            _header.Columns.Add(_column27);
            _header.Columns.Add(_column28);
			_header.Columns.Add(_column29);

			this.grid.Headers.Add(_header);

			this.grid.Location = new System.Drawing.Point(4, 250);
            this.grid.Name = "grid";
            this.grid.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;			
			this.grid.noScrollWhenRowClick = true;
            this.grid.RowSelector.Visible = true;
            this.grid.Size = new System.Drawing.Size(694, 285);
            this.grid.TabIndex = 0;
            this.grid.TabStop = false;          
            this.grid.RowClick += new System.Windows.Forms.MouseEventHandler(this.grid_RowClick);
            this.grid.GroupingChanged += new System.EventHandler<Dapfor.Net.Ui.GridHeaderEventArgs>(this.grid_GroupingChanged);
            this.grid.RowUpdated += new System.EventHandler<GridRowUpdateEventArgs>(this.grid_RowUpdated);
            this.grid.BeforeDeletingRecords += new System.ComponentModel.CancelEventHandler(this.grid_BeforeDeletingRecords);
            this.grid.RowRemoved += new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.grid_RowRemoved);
            this.grid.PaintCell += new EventHandler<PaintCellEventArgs>(this.grid_PaintCell);
            this.grid.MouseUp += new MouseEventHandler(this.grid_MouseUp);
            this.grid.PaintGroupRow += new EventHandler<Dapfor.Net.Ui.PaintGroupRowEventArgs>(this.grid_PaintGroupRow);
            this.grid.FontChanged += new EventHandler(this.grid_FontChanged);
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
            this.gsExpiryDate.dataType = lib.info.DataType.DateType;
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
            // dataSet
            // 
            this.dataSet.DataSetName = "pq";
            this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {this.tablePQ});

            this.dataColumn24.ColumnName = "product";
            this.dataColumn25.ColumnName = "grid";
            //
            // txtExchange
            //
            this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
            this.txtExchange.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout2;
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
            this.dataSetSetting.Tables.AddRange(new System.Data.DataTable[] { this.tableSetting });
            // 
            // dataTableSetting
            // 
            this.tableSetting.Columns.AddRange(new System.Data.DataColumn[] { this.dataColumn24, this.dataColumn25, this.dataColumn2, this.dataColumn1 });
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
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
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
            this.btnUp.BackgroundImage = obmeno.Properties.Resources._1uparrow_32;
            this.btnUp.BackgroundImageLayout = ImageLayout.Stretch;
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
            this.btnDown.BackgroundImage = obmeno.Properties.Resources._1downarrow1_32;
            this.btnDown.BackgroundImageLayout = ImageLayout.Stretch;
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
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lblMessage.Location = new System.Drawing.Point(233, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(233, 25);
            this.lblMessage.TabIndex = 14;
            this.lblMessage.Text = "";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSearch
            // 
            this.btnSearch.imageSize = new System.Drawing.Size(24,24);
            this.btnSearch.Location = new System.Drawing.Point(176, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(51, 25);
            this.btnSearch.TabIndex = 13;
            this.btnSearch.Text = "=Btn.Select";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // uiTextBoxCME
            // 
            this.uiTextBoxCME.Location = new System.Drawing.Point(89, 50);
            this.uiTextBoxCME.Name = "uiTextBoxCME";
            this.uiTextBoxCME.Size = new System.Drawing.Size(193, 20);
            this.uiTextBoxCME.TabIndex = 26;
            // 
            // uiTextBoxCBOT
            // 
            this.uiTextBoxCBOT.Location = new System.Drawing.Point(89, 76);
            this.uiTextBoxCBOT.Name = "uiTextBoxCBOT";
            this.uiTextBoxCBOT.Size = new System.Drawing.Size(193, 20);
            this.uiTextBoxCBOT.TabIndex = 27;
            // 
            // uiTextBoxICE
            // 
            this.uiTextBoxICE.Location = new System.Drawing.Point(89, 102);
            this.uiTextBoxICE.Name = "uiTextBoxICE";
            this.uiTextBoxICE.Size = new System.Drawing.Size(193, 20);
            this.uiTextBoxICE.TabIndex = 28;
            // 
            // uiTextBoxNYBOT
            // 
            this.uiTextBoxNYBOT.Location = new System.Drawing.Point(89, 128);
            this.uiTextBoxNYBOT.Name = "uiTextBoxNYBOT";
            this.uiTextBoxNYBOT.Size = new System.Drawing.Size(193, 20);
            this.uiTextBoxNYBOT.TabIndex = 29;
            // 
            // uiTextBoxLME
            // 
            this.uiTextBoxLME.Location = new System.Drawing.Point(89, 154);
            this.uiTextBoxLME.Name = "uiTextBoxLME";
            this.uiTextBoxLME.Size = new System.Drawing.Size(193, 20);
            this.uiTextBoxLME.TabIndex = 30;
            // 
            // uiTextBoxNYMEX
            // 
            this.uiTextBoxNYMEX.Location = new System.Drawing.Point(89, 180);
            this.uiTextBoxNYMEX.Name = "uiTextBoxNYMEX";
            this.uiTextBoxNYMEX.Size = new System.Drawing.Size(193, 20);
            this.uiTextBoxNYMEX.TabIndex = 31;
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Location = new System.Drawing.Point(23, 50);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(30, 13);
            this.uiLabel1.TabIndex = 32;
            this.uiLabel1.Text = "CME";
            // 
            // uiLabel2
            // 
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.Location = new System.Drawing.Point(23, 79);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(36, 13);
            this.uiLabel2.TabIndex = 33;
            this.uiLabel2.Text = "CBOT";
            // 
            // uiLabel3
            // 
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.Location = new System.Drawing.Point(23, 105);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(24, 13);
            this.uiLabel3.TabIndex = 34;
            this.uiLabel3.Text = "ICE";
            // 
            // uiLabel4
            // 
            this.uiLabel4.AutoSize = true;
            this.uiLabel4.Location = new System.Drawing.Point(23, 131);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(44, 13);
            this.uiLabel4.TabIndex = 35;
            this.uiLabel4.Text = "NYBOT";
            // 
            // uiLabel5
            // 
            this.uiLabel5.AutoSize = true;
            this.uiLabel5.Location = new System.Drawing.Point(23, 157);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(29, 13);
            this.uiLabel5.TabIndex = 36;
            this.uiLabel5.Text = "LME";
            // 
            // uiLabel6
            // 
            this.uiLabel6.AutoSize = true;
            this.uiLabel6.Location = new System.Drawing.Point(23, 183);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(45, 13);
            this.uiLabel6.TabIndex = 37;
            this.uiLabel6.Text = "NYMEX";
            // 
            // uiTextBoxPeriodCME
            // 
            this.uiTextBoxPeriodCME.Location = new System.Drawing.Point(349, 50);
            this.uiTextBoxPeriodCME.Name = "uiTextBoxPeriodCME";
            this.uiTextBoxPeriodCME.Size = new System.Drawing.Size(290, 20);
            this.uiTextBoxPeriodCME.TabIndex = 38;
            this.uiTextBoxPeriodCME.Text = "07:00-09:00";
            this.uiTextBoxPeriodCME.Value = "07:00-09:00";
            // 
            // uiTextBoxPeriodCBOT
            // 
            this.uiTextBoxPeriodCBOT.Location = new System.Drawing.Point(349, 76);
            this.uiTextBoxPeriodCBOT.Name = "uiTextBoxPeriodCBOT";
            this.uiTextBoxPeriodCBOT.Size = new System.Drawing.Size(290, 20);
            this.uiTextBoxPeriodCBOT.TabIndex = 39;
            this.uiTextBoxPeriodCBOT.Text = "07:00-09:00";
            this.uiTextBoxPeriodCBOT.Value = "07:00-09:00";
            // 
            // uiTextBoxPeriodICE
            // 
            this.uiTextBoxPeriodICE.Location = new System.Drawing.Point(349, 102);
            this.uiTextBoxPeriodICE.Name = "uiTextBoxPeriodICE";
            this.uiTextBoxPeriodICE.Size = new System.Drawing.Size(290, 20);
            this.uiTextBoxPeriodICE.TabIndex = 40;
            this.uiTextBoxPeriodICE.Text = "08:00-09:00";
            this.uiTextBoxPeriodICE.Value = "08:00-09:00";
            // 
            // uiTextBoxPeriodNYBOT
            // 
            this.uiTextBoxPeriodNYBOT.Location = new System.Drawing.Point(349, 128);
            this.uiTextBoxPeriodNYBOT.Name = "uiTextBoxPeriodNYBOT";
            this.uiTextBoxPeriodNYBOT.Size = new System.Drawing.Size(290, 20);
            this.uiTextBoxPeriodNYBOT.TabIndex = 41;
            this.uiTextBoxPeriodNYBOT.Text = "08:00-09:00";
            this.uiTextBoxPeriodNYBOT.Value = "08:00-09:00";
            // 
            // uiTextBoxPeriodLME
            // 
            this.uiTextBoxPeriodLME.Location = new System.Drawing.Point(349, 154);
            this.uiTextBoxPeriodLME.Name = "uiTextBoxPeriodLME";
            this.uiTextBoxPeriodLME.Size = new System.Drawing.Size(290, 20);
            this.uiTextBoxPeriodLME.TabIndex = 42;
            this.uiTextBoxPeriodLME.Text = "08:00-09:00";
            this.uiTextBoxPeriodLME.Value = "08:00-09:00";
            // 
            // uiTextBoxPeriodNYMEX
            // 
            this.uiTextBoxPeriodNYMEX.Location = new System.Drawing.Point(349, 180);
            this.uiTextBoxPeriodNYMEX.Name = "uiTextBoxPeriodNYMEX";
            this.uiTextBoxPeriodNYMEX.Size = new System.Drawing.Size(290, 20);
            this.uiTextBoxPeriodNYMEX.TabIndex = 43;
            this.uiTextBoxPeriodNYMEX.Text = "07:00-09:00";
            this.uiTextBoxPeriodNYMEX.Value = "07:00-09:00";
            // 
            // uiTextBoxEmail
            // 
            this.uiTextBoxEmail.Location = new System.Drawing.Point(349, 206);
            this.uiTextBoxEmail.Name = "uiTextBoxEmail";
            this.uiTextBoxEmail.Size = new System.Drawing.Size(290, 20);
            this.uiTextBoxEmail.TabIndex = 44;
            this.uiTextBoxEmail.Text = "support@alerts.example, oncall@alerts.example";
            this.uiTextBoxEmail.Value = "support@alerts.example, oncall@alerts.example";
            // 
            // uiTextBoxFrom
            // 
            this.uiTextBoxFrom.Location = new System.Drawing.Point(89, 206);
            this.uiTextBoxFrom.Name = "uiTextBoxFrom";
            this.uiTextBoxFrom.Size = new System.Drawing.Size(193, 20);
            this.uiTextBoxFrom.TabIndex = 45;
            this.uiTextBoxFrom.Text = "support@alerts.example";
            this.uiTextBoxFrom.Value = "support@alerts.example";
            // 
            // uiLabel7
            // 
            this.uiLabel7.AutoSize = true;
            this.uiLabel7.Location = new System.Drawing.Point(23, 209);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(30, 13);
            this.uiLabel7.TabIndex = 46;
            this.uiLabel7.Text = "From";
            // 
            // uiLabel8
            // 
            this.uiLabel8.AutoSize = true;
            this.uiLabel8.Location = new System.Drawing.Point(313, 209);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(20, 13);
            this.uiLabel8.TabIndex = 47;
            this.uiLabel8.Text = "To";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // uiTextBoxMin
            // 
            this.uiTextBoxMin.Location = new System.Drawing.Point(288, 225);
            this.uiTextBoxMin.Name = "uiTextBoxMin";
            this.uiTextBoxMin.Size = new System.Drawing.Size(45, 20);
            this.uiTextBoxMin.TabIndex = 48;
            this.uiTextBoxMin.Text = "3";
            this.uiTextBoxMin.Value = "3";
            // 
            // uiLabel9
            // 
            this.uiLabel9.AutoSize = true;
            this.uiLabel9.Location = new System.Drawing.Point(266, 228);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(16, 13);
            this.uiLabel9.TabIndex = 49;
            this.uiLabel9.Text = "In";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // uiLabel10
            // 
            this.uiLabel10.AutoSize = true;
            this.uiLabel10.Location = new System.Drawing.Point(339, 228);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(44, 13);
            this.uiLabel10.TabIndex = 50;
            this.uiLabel10.Text = "Minutes";
            // 
            // ViewPriceQuoteListMon
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.uiLabel10);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.uiTextBoxMin);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.uiTextBoxFrom);
            this.Controls.Add(this.uiTextBoxEmail);
            this.Controls.Add(this.uiTextBoxPeriodNYMEX);
            this.Controls.Add(this.uiTextBoxPeriodLME);
            this.Controls.Add(this.uiTextBoxPeriodNYBOT);
            this.Controls.Add(this.uiTextBoxPeriodICE);
            this.Controls.Add(this.uiTextBoxPeriodCBOT);
            this.Controls.Add(this.uiTextBoxPeriodCME);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiTextBoxNYMEX);
            this.Controls.Add(this.uiTextBoxLME);
            this.Controls.Add(this.uiTextBoxNYBOT);
            this.Controls.Add(this.uiTextBoxICE);
            this.Controls.Add(this.uiTextBoxCBOT);
            this.Controls.Add(this.uiTextBoxCME);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.grid);
            this.Name = "ViewPriceQuoteListMon";
            this.Size = new System.Drawing.Size(705, 412);
            this.Load += new System.EventHandler(this.ViewPriceQuoteList_Load);
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.uiTextBoxCME, 0);
            this.Controls.SetChildIndex(this.uiTextBoxCBOT, 0);
            this.Controls.SetChildIndex(this.uiTextBoxICE, 0);
            this.Controls.SetChildIndex(this.uiTextBoxNYBOT, 0);
            this.Controls.SetChildIndex(this.uiTextBoxLME, 0);
            this.Controls.SetChildIndex(this.uiTextBoxNYMEX, 0);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.uiLabel2, 0);
            this.Controls.SetChildIndex(this.uiLabel3, 0);
            this.Controls.SetChildIndex(this.uiLabel4, 0);
            this.Controls.SetChildIndex(this.uiLabel5, 0);
            this.Controls.SetChildIndex(this.uiLabel6, 0);
            this.Controls.SetChildIndex(this.uiTextBoxPeriodCME, 0);
            this.Controls.SetChildIndex(this.uiTextBoxPeriodCBOT, 0);
            this.Controls.SetChildIndex(this.uiTextBoxPeriodICE, 0);
            this.Controls.SetChildIndex(this.uiTextBoxPeriodNYBOT, 0);
            this.Controls.SetChildIndex(this.uiTextBoxPeriodLME, 0);
            this.Controls.SetChildIndex(this.uiTextBoxPeriodNYMEX, 0);
            this.Controls.SetChildIndex(this.uiTextBoxEmail, 0);
            this.Controls.SetChildIndex(this.uiTextBoxFrom, 0);
            this.Controls.SetChildIndex(this.uiLabel7, 0);
            this.Controls.SetChildIndex(this.uiLabel8, 0);
            this.Controls.SetChildIndex(this.uiTextBoxMin, 0);
            this.Controls.SetChildIndex(this.uiLabel9, 0);
            this.Controls.SetChildIndex(this.uiLabel10, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableSetting)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Variables
        /// <summary>
        /// Text that grid_PaintCell treats as an empty depth volume; a level whose volume string
        /// equals it is drawn blank rather than as a price with a zero under it.
        /// </summary>
        private static string zeroString = "0";
        /// <summary>
        /// Display text of a zero percentage change; grid_PaintCell blanks a ChangePercent cell
        /// that shows exactly this text instead of tinting it.
        /// </summary>
        private static string zeroPrecentString = "0 %";
        #endregion

        #region Event handlers
        /// <summary>
        /// Raised from grid_RowClick with the grid's own mouse arguments, so a host can react to
        /// row clicks without subscribing to the grid itself.
        /// </summary>
        public event System.Windows.Forms.MouseEventHandler RowClick;
        /// <summary>
        /// Raised by addProduct just before a new product row is built; it is not raised for an id
        /// that is already registered.
        /// </summary>
        public event System.EventHandler AddingProduct;
        #endregion

        /// <summary>
        /// Routes diagnostic text through Library.debugOut with this control as the source; the
        /// alert timer and checkTimer log through it.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param) {
            Library.debugOut(this, a_msg, a_param);
        }

        /// <summary>
        /// Fixes the exchange for product entry and disables the box so the user cannot change it;
        /// getExchange reads the box's Text from then on.
        /// </summary>
        public void setExchange(string a_exchange) {
			txtExchange.Value = a_exchange;
			txtExchange.Enabled = false;
        }

        public void setMessage(string a_message) {
            this.lblMessage.Text = a_message;
        }

        /// <summary>
        /// Puts a sign in front of formatPrice's output and passes the magnitude, so formatPrice
        /// never sees a negative number. For example -1.5 with denominator 0 becomes
        /// formatPrice(1.5, 0) = "1.5", giving "-1.5"; zero returns "0" whatever the denominator.
        /// </summary>
        private string formatSignAndNumber(decimal a_num, int a_decimal_denom) {            
            if (a_num > 0)
                return "+" + this.formatPrice(a_num, a_decimal_denom);
            else if (a_num < 0)
                return "-" + this.formatPrice(-a_num, a_decimal_denom);
            else
                return "0";
        }

        /// <summary>
        /// Local time at which each prefix last produced a quote, set by receiver_MessageReceived
        /// and compared by checkTimer. They start at construction time, so a prefix that never
        /// sends anything is reported only once the minute threshold has passed since the control
        /// was created.
        /// </summary>
        public DateTime LastTimeCME = System.DateTime.Now;
        public DateTime LastTimeLME = System.DateTime.Now;
        public DateTime LastTimeNYBOT = System.DateTime.Now;
        public DateTime LastTimeICE = System.DateTime.Now;
        public DateTime LastTimeCBOT = System.DateTime.Now;
        public DateTime LastTimeNYMEX = System.DateTime.Now;

        /// <summary>
        /// Handles one incoming quote in two stages. It first stamps the last-seen time and display
        /// box of the monitored prefix the exchange code starts with, then copies the message's
        /// fields into the Feeder registered under the message's product_id. A message for a
        /// product without a Feeder still updates the timestamps but changes no grid data.
        /// </summary>
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {
            string id = e.data.product_id;

            #region Check time CME , LME

            // None of the prefixes tested in this region begins another, so a given exchange code
            // updates at most one of the time boxes; StartsWith lets codes with extra characters
            // after the prefix still count.
            if (e.data.exchange_code.StartsWith("CME"))
            {
                // The text box is only a display of the local time in year, month, day and
                // hour:minute:second form; the DateTime field set next to it is what checkTimer
                // reads.
                this.uiTextBoxCME.Text = DateTime.Now.ToString("yyyy MM dd HH:mm:ss");
                LastTimeCME = System.DateTime.Now;
            }

            if (e.data.exchange_code.StartsWith("CBOT"))
            {
                this.uiTextBoxCBOT.Text = DateTime.Now.ToString("yyyy MM dd HH:mm:ss");
                LastTimeCBOT = System.DateTime.Now;
            }

            if (e.data.exchange_code.StartsWith("ICE"))
            {
                this.uiTextBoxICE.Text = DateTime.Now.ToString("yyyy MM dd HH:mm:ss");
                LastTimeICE = System.DateTime.Now;
            }

            if (e.data.exchange_code.StartsWith("NYBOT"))
            {
                this.uiTextBoxNYBOT.Text = DateTime.Now.ToString("yyyy MM dd HH:mm:ss");
                LastTimeNYBOT = System.DateTime.Now;
            }

            if (e.data.exchange_code.StartsWith("LME"))
            {
                this.uiTextBoxLME.Text = DateTime.Now.ToString("yyyy MM dd HH:mm:ss");
                LastTimeLME = System.DateTime.Now;
            }

            // VELTEVEL messages are also counted as NYMEX activity, so VELTEVEL data alone keeps the NYMEX
            // alert from firing.
            if (e.data.exchange_code.StartsWith("NYMEX") || e.data.exchange_code.StartsWith("VELTEVEL"))
            {
                this.uiTextBoxNYMEX.Text = DateTime.Now.ToString("yyyy MM dd HH:mm:ss");
                LastTimeNYMEX = System.DateTime.Now;
            }

            #endregion

            // The DataRow that addProduct created for this id. It is only put into edit mode
            // around the update below; the values actually shown come from the Feeder.
            DataRow pq = (DataRow)registeredStock[id];

            // instrumentHashtable is keyed by Instrument.Isin, so a message reaches a Feeder only
            // when its product_id equals that key.
            obmeno.common.DapforBusinessData.Feeder l_feeder = (obmeno.common.DapforBusinessData.Feeder)instrumentHashtable[id];

            if (l_feeder != null)
            {
                try
                {                    
                    // BeginEdit here with EndEdit in the finally block brackets the whole update,
                    // so the row leaves edit mode even when a depth update throws.
                    pq.BeginEdit();
                    // getAllData returns the values in PQField order, so the index i is the field.
                    // Only non-null, non-empty strings are applied, which means a field missing
                    // from a message keeps its previous Feeder value.
                    object[] value = e.data.getAllData();
                    for (int i = 0; i < value.Length; i++) {
                        if (value[i] != null && value[i] is string) {
                            string fieldName = PQMapping.getAttribute(i).fieldName;
                            string val = value[i] as string;
                            // Each field is converted inside its own try. A value that fails to
                            // parse is written to the console with the product id, value and field
                            // index, and the remaining fields of the same message still apply.
                            try {
                                if (!string.IsNullOrEmpty(val)) {
                                    switch (i) {
                                        // Fields that end in a bare break, and fields with no case
                                        // at all, arrive in the message but are not copied into
                                        // the Feeder.
                                        case (int)PQField.AvgVol: break;
                                        case (int)PQField.ContractMonth: break;
                                        case (int)PQField.ExchangeCode: break;
                                        case (int)PQField.Nominal: l_feeder.Nominal = Convert.ToDouble(val); break;
                                        case (int)PQField.LastPrice: l_feeder.Last = Convert.ToDouble(val); break;
                                        // Convert.ToInt16 limits a last quantity to the Int16
                                        // range; a larger value throws and is logged by the catch
                                        // below, leaving LastQty unchanged.
                                        case (int)PQField.LastQty: l_feeder.LastQty = Convert.ToInt16(val); break;
                                        // Quantities may come abbreviated with K or M after at
                                        // least one character (IndexOf greater than 0): "12K"
                                        // becomes 12 × 1000 = 12000 and "3M" becomes 3000000. Text
                                        // without either letter goes through Convert.ToInt16, so
                                        // it must fit the Int16 range.
                                        case (int)PQField.BidVol:
                                            {
                                                if (val.IndexOf("K") > 0) {
                                                    val = val.Replace("K", "");
                                                    l_feeder.BidQty = (long)Convert.ToDecimal(val) * 1000;
                                                } else if (val.IndexOf("M") > 0) {
                                                    val = val.Replace("M", "");
                                                    l_feeder.BidQty = (long)Convert.ToDecimal(val) * 1000000;
                                                } else
                                                    l_feeder.BidQty = Convert.ToInt16(val);
                                                break;
                                            }
                                        // Same K and M expansion as the bid quantity above,
                                        // writing AskQty instead.
                                        case (int)PQField.AskVol:
                                            {
                                                if (val.IndexOf("K") > 0) {
                                                    val = val.Replace("K", "");
                                                    l_feeder.AskQty = (long)Convert.ToDecimal(val) * 1000;
                                                } else if (val.IndexOf("M") > 0) {
                                                    val = val.Replace("M", "");
                                                    l_feeder.AskQty = (long)Convert.ToDecimal(val) * 1000000;
                                                } else
                                                    l_feeder.AskQty = Convert.ToInt16(val);
                                                break;
                                            }
                                        case (int)PQField.Bid: l_feeder.Bid = Convert.ToDouble(val); break;
                                        case (int)PQField.Ask: l_feeder.Ask = Convert.ToDouble(val); break;
                                        case (int)PQField.Close: l_feeder.Close = Convert.ToDouble(val); break;
                                        case (int)PQField.Open: l_feeder.Open = Convert.ToDouble(val); break;
                                        // Volume is stored as the raw string. FilledQty below
                                        // writes the same property, so when both are present in
                                        // one message the one with the higher PQField index wins.
                                        case (int)PQField.Volume: l_feeder.Volume = val; break;
                                        case (int)PQField.DayHigh: l_feeder.Hi = Convert.ToDouble(val); break;
                                        case (int)PQField.DayLow: l_feeder.Low = Convert.ToDouble(val); break;
                                        case (int)PQField.FilledQty: l_feeder.Volume = val; break;
                                        // The market state text goes onto the Feeder's Market
                                        // object, which addProduct creates separately for each
                                        // product.
                                        case (int)PQField.State: l_feeder.Market.MarketState = val; break;
                                            
                                        default: break;
                                    }
                                }
                            } catch (System.Exception e1) {
                                Console.WriteLine("Error: "+e1.Message);
                                Console.WriteLine("Show value error: "+ id + " value: "+ val + " i "+i);
                            }
                        }
                    }

                    // Depth levels are applied after the single-value fields, once for the bid
                    // list and once for the ask list.
                    this.updateDataRowList(l_feeder, e.data, PQFieldList.PD_bid);
                    this.updateDataRowList(l_feeder, e.data, PQFieldList.PD_ask);                    
                }
                finally
                {
                    pq.EndEdit();
                }
            }
        }

        // update a data row
        private void updateDataRow(DataRow a_row, obmeno.pricefeed.PriceQuoteData a_data, obmeno.pricefeed.PQField a_field) {
            // Writes one field's string into the row column that PQMapping names for that field; a
            // null value leaves the column as it was.
            string val = a_data.getValue(a_field);
            if (val != null) {
                a_row[obmeno.pricefeed.PQMapping.getAttribute((int)a_field).fieldName] = val;
            }
        }

        // update a data row (list)
        private void updateDataRowList(obmeno.common.DapforBusinessData.Feeder a_feeder, obmeno.pricefeed.PriceQuoteData a_data, obmeno.pricefeed.PQFieldList a_field) {
            // getValueList returns the price levels for one side of the book; a null list leaves
            // all five levels of that side unchanged.
            IList list = a_data.getValueList(a_field);
            if (list != null) {
                // At most five levels are shown: entries beyond the fifth are ignored, and when
                // the list is shorter the missing levels keep their previous Feeder values instead
                // of being cleared.
                for (int i = 0; i < 5; i++) {
                    // For the switches below to match, the mapped base name has to be PD_bid or
                    // PD_ask. With PD_bid, level i = 0 gives the price field PD_bid_1 and the
                    // quantity field PD_bidvol_1; any other base matches no case and nothing is
                    // written.
                    string baseName = obmeno.pricefeed.PQMapping.getAttribute((int)a_field).fieldName;
                    if (i < list.Count) {
                        obmeno.pricefeed.PriceQuoteData pqBid = (obmeno.pricefeed.PriceQuoteData)list[i];
                        string pdcbid = pqBid.getValue(obmeno.pricefeed.PQField.Price);
                        // The quantity text is the Opers value followed by the NumOrders value in
                        // brackets when that is present: Opers "15" with NumOrders "3" gives "15
                        // (3)", and with no NumOrders just "15".
                        string pdcbidNum = pqBid.getValue(obmeno.pricefeed.PQField.Opers);
                        string pdcopers = pqBid.getValue(obmeno.pricefeed.PQField.NumOrders);                       

                        string valFieldName = baseName + "_" + (i + 1),
                            qtyFieldName = baseName + "vol_" + (i + 1);

                        switch (valFieldName) {
                            // An empty price becomes 0; grid_PaintCell then hides the level
                            // whenever its volume string is "0" or empty.
                            case "PD_ask_1": a_feeder.PD_ask_1 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                            case "PD_ask_2": a_feeder.PD_ask_2 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                            case "PD_ask_3": a_feeder.PD_ask_3 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                            case "PD_ask_4": a_feeder.PD_ask_4 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                            case "PD_ask_5": a_feeder.PD_ask_5 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                            case "PD_bid_1": a_feeder.PD_bid_1 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                            case "PD_bid_2": a_feeder.PD_bid_2 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                            case "PD_bid_3": a_feeder.PD_bid_3 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                            case "PD_bid_4": a_feeder.PD_bid_4 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                            case "PD_bid_5": a_feeder.PD_bid_5 = !Library.isEmpty(pdcbid) ? Convert.ToDouble(pdcbid) : 0; break;
                        }                        

                        string qty = qtyFieldName;
                        switch (qty) {
                            case "PD_askvol_1": a_feeder.PD_askvol_1 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                            case "PD_askvol_2": a_feeder.PD_askvol_2 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                            case "PD_askvol_3": a_feeder.PD_askvol_3 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                            case "PD_askvol_4": a_feeder.PD_askvol_4 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                            case "PD_askvol_5": a_feeder.PD_askvol_5 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                            case "PD_bidvol_1": a_feeder.PD_bidvol_1 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                            case "PD_bidvol_2": a_feeder.PD_bidvol_2 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                            case "PD_bidvol_3": a_feeder.PD_bidvol_3 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                            case "PD_bidvol_4": a_feeder.PD_bidvol_4 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                            case "PD_bidvol_5": a_feeder.PD_bidvol_5 = pdcbidNum + (!Library.isEmpty(pdcopers) ? " (" + pdcopers + ")" : string.Empty); break;
                        }                        
                    }
                }
            }
        }

        #region Grid Events

        /// <summary>
        /// Removes the Feeders of the selected rows from instrumentHashtable, _instruments and
        /// viewFeeders. The selection is copied into a separate list first, because removing from
        /// viewFeeders, the grid's data source, alters the rows the selection refers to while it is
        /// being walked.
        /// </summary>
        private void grid_BeforeDeletingRecords(object sender, System.ComponentModel.CancelEventArgs e) {
            IList<obmeno.common.DapforBusinessData.Feeder> ggg = new ThreadSafeBindingList<Feeder>();
            try {
                Cursor.Current = Cursors.WaitCursor;
                Feeder feeder;
                foreach (Row p in grid.Selection) { 
                    feeder = (Feeder)(p.DataObject);                    
                    ggg.Add(feeder);
                }

                foreach (Feeder g in ggg) {
                    this.instrumentHashtable.Remove(g.Instrument.Isin);                    
                    // Linear search by Isin. _instruments and viewFeeders are removed at the same
                    // index, which relies on addProduct appending to both lists in the same order;
                    // the break stops after the first match.
                    for (int lc = 0; lc < this.viewFeeders.Count; lc++) {
                        if (viewFeeders[lc].Instrument.Isin.Equals(g.Instrument.Isin)) {
                            this._instruments.RemoveAt(lc);
                            this.viewFeeders.RemoveAt(lc);
                            break;
                        }
                    }
                }
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
        }
        #endregion

        #region Private methods

        private void initColumnSet() {
        }

        #endregion

        #region UIForm methods

		/// <summary>
		/// Adds the product_id column to tablePQ at run time; addProduct writes it and swapDataRow
		/// reads it. Because DataColumnCollection.Add rejects a duplicate column name, this method
		/// must run only once per instance. It then merges this control's menu into the grid's
		/// default menu and applies the summary column layout.
		/// </summary>
		public override void initializeUI() {
			base.initializeUI();

            this.contextMenu.initializeUI();			
            this.tablePQ.Columns.Add("product_id", System.Type.GetType("System.String"));
            Market l_currentMarket = new Market("VELTEVEL", new DateTime(DateTime.Today.Year,DateTime.Today.Month,DateTime.Today.Day,9,0,0), 
                new DateTime(DateTime.Today.Year,DateTime.Today.Month,DateTime.Today.Day,16,0,0),"");

            // MergeMenu copies contextMenu's items into the grid's default menu, so the product,
            // view and quote-request commands appear next to the grid's own commands.
            System.Windows.Forms.ContextMenu l_view_menu = this.grid.createDefaultContextMenu();            
            l_view_menu.MergeMenu(this.contextMenu);
            this.initColumnSet();            

            // reset the column orsder
            this.menuResetSummaryView_Click(this, EventArgs.Empty);
        }

		/// <summary>
		/// Puts the focus in the product box when the control loads, so a product code can be typed
		/// straight away.
		/// </summary>
		private void ViewPriceQuoteList_Load(object sender, EventArgs e)
		{
			ClientLib.setFocus(this, this.txtStock);
		}
		
		public override void initializeUIForm() {
            base.initializeUIForm();
		}
        #endregion

        #region Event Handler
        /// <summary>
        /// Both price menus pass the chosen price from the event state to openOrderInput; the buy
        /// or sell side itself comes from selectedProduct, which showContextMenu set when the menu
        /// opened.
        /// </summary>
        private void contextMenuBuy_ActionPerformed(object sender, StateEventArgs e) {
            this.openOrderInput(Library.toDecimal(e.state));
        }

        private void contextMenuSell_ActionPerformed(object sender, StateEventArgs e) {
            this.openOrderInput(Library.toDecimal(e.state));
        }

        /// <summary>
        /// Reads selectedProduct, so it depends on a showContextMenu call having run first; until
        /// then the field is null.
        /// </summary>
        private void openOrderInput(decimal a_price) {
            string exchangeCode = this.selectedProduct.exchange_code;            
            string productCode = this.selectedProduct.product_code;
            string bsFlag = this.selectedProduct.bs_flag;
            decimal price = a_price;

            MTSClientInfo.fillDataToOrderInputScreen(this, this.formGroupCode, bsFlag, exchangeCode, productCode, price);            
        }
        #endregion
        
        /// <summary>
        /// Prepares and shows the buy or sell price menu for one Feeder. The product record looked
        /// up by exchange and code supplies the state and sub-type passed to the menu. Buy starts
        /// from PriceFeedData.getEffectiveBid and sell from getEffectiveAsk, both given the current
        /// bid, ask and last. A side that is neither BSFlag.Buy nor BSFlag.Sell still replaces
        /// selectedProduct but shows no menu.
        /// </summary>
        public void showContextMenu(string a_bs, obmeno.common.DapforBusinessData.Feeder a_feeder, int a_x, int a_y) {

            decimal bid = Library.toDecimal(a_feeder.Bid);
            decimal ask = Library.toDecimal(a_feeder.Ask);
            decimal last = Library.toDecimal(a_feeder.Last);            
            string exchangeCode = a_feeder.Market.Name;
            string productCode = a_feeder.Instrument.Code;
            
            DataRow product = MTSClientInfo.getProductByCode(exchangeCode, productCode);

            string productState = product["ps_code"].ToString();
            string productSubType = product["product_sub_type"].ToString();
            decimal nominal = Library.toDecimal(a_feeder.Nominal);
            string msg = productCode + "  " + ClientInfo.msg("Price") + " : {0} ({1})";
            
            this.selectedProduct = new SelectedProductInfo();
            this.selectedProduct.bs_flag = a_bs;            
            this.selectedProduct.exchange_code = exchangeCode;
            this.selectedProduct.product_code = productCode;
            
            decimal price = 0;
            if (a_bs == BSFlag.Buy) {
                price = PriceFeedData.getEffectiveBid(bid, ask, last);
                this.contextMenuBuy.show(this.grid, price, nominal, productState, productSubType, exchangeCode, msg, a_x, a_y, true);
            } else if (a_bs == BSFlag.Sell) {
                price = PriceFeedData.getEffectiveAsk(bid, ask, last);
                this.contextMenuSell.show(this.grid, price, nominal, productState, productSubType, exchangeCode, msg, a_x, a_y, true);
            }
        }

        #region Data structures
        /// <summary>
        /// Side, exchange and product captured by showContextMenu and read by openOrderInput when a
        /// price is picked.
        /// </summary>
        public class SelectedProductInfo {
            public string exchange_code;
            public string product_code;
            public string bs_flag;
        }
        #endregion

        #region OverWrite ViewPriceQuote methods

        /// <summary>
        /// Maps each product id of the form exchange:code to its tablePQ row; addProduct uses it to
        /// refuse duplicates and receiver_MessageReceived uses it to find the row it brackets in
        /// edit mode.
        /// </summary>
        private IDictionary registeredStock = new Hashtable();
        private IDictionary updatingStock = new Hashtable();
        /// <summary>
        /// Maps Instrument.Isin to the Feeder shown in the grid; receiver_MessageReceived updates
        /// only Feeders that can be found here.
        /// </summary>
        private Hashtable instrumentHashtable = new Hashtable();
        /// <summary>
        /// Kept parallel to viewFeeders: addProduct appends to both together and the removal
        /// handlers delete the same index from both.
        /// </summary>
        private readonly IList<obmeno.common.DapforBusinessData.Instrument> _instruments = new List<obmeno.common.DapforBusinessData.Instrument>();
        /// <summary>
        /// The grid's data source, assigned in the constructor; its Count is what rowCount reports.
        /// </summary>
        private readonly IList<obmeno.common.DapforBusinessData.Feeder> viewFeeders = new ThreadSafeBindingList<obmeno.common.DapforBusinessData.Feeder>();

        /// <summary>
        /// Gets the number of rows in the grid.
        /// </summary>
        public int rowCount {
            get { return viewFeeders.Count; }
        }

        /// <summary>
        /// Registers a product id of the form exchange:code; without a colon, the second Split
        /// index throws IndexOutOfRangeException. An id already in registeredStock is ignored.
        /// Otherwise the method raises AddingProduct, adds a tablePQ row filled from the product
        /// record, creates a Feeder seeded with the previous close, appends it to
        /// instrumentHashtable, _instruments and viewFeeders, subscribes the receiver and resizes
        /// the rows.
        /// </summary>
        protected void addProduct(string a_id) {
            string l_exc_code = a_id.Split(':')[0];
            string l_prd_code = a_id.Split(':')[1];
            string l_prd_name = "";
            string l_ccy = "";

            if (!this.registeredStock.Contains(a_id)) {
                if (this.AddingProduct != null)
                    AddingProduct(this, EventArgs.Empty);

                DataRow l_dr = this.tablePQ.NewRow();

                l_dr["product_id"] = a_id;
                l_dr["exchange_code"] = l_exc_code;
                l_dr["product_code"] = l_prd_code;

                // get the product info from MTSClientInfo                                                
                DataRow product = MTSClientInfo.getProductById(a_id);
                // Copies only the three listed columns from the product record; the name, previous
                // close and currency are read separately below for the Feeder.
                lib.util.Library.copyDataRow(product, l_dr, "expiry_date, product_group, contract_month", null);
                l_prd_name = product["name"].ToString();
                double l_pc = lib.util.Library.toDouble(product["prev_close"]);
                l_ccy = product["ccy"].ToString();

                this.registeredStock[a_id] = l_dr;

                this.tablePQ.Rows.Add(l_dr);                
                // AcceptChanges marks the new row Unchanged, so tablePQ keeps no pending
                // additions.
                this.tablePQ.AcceptChanges();

                // Every product gets its own Market object built with today's date at 09:00 and
                // 16:00, whatever the exchange.
                Market l_Market = new Market(l_exc_code, new DateTime(DateTime.Today.Year, DateTime.Today.Month,
                    DateTime.Today.Day, 9, 0, 0), new DateTime(DateTime.Today.Year, DateTime.Today.Month, 
                    DateTime.Today.Day, 16, 0, 0), "");

                // The Isin of this Instrument becomes the instrumentHashtable key. Hashtable.Add
                // throws ArgumentException if a Feeder with the same Isin is already there, even
                // when the product id is new.
                Feeder l_feeder = new Feeder(new Instrument(l_exc_code, l_prd_code, l_prd_name, "AC",
                    227556372,5292961213, 1, l_ccy, "","",""), l_Market, 0, 0,"",l_pc,0,0,0);

                this.instrumentHashtable.Add(l_feeder.Instrument.Isin, l_feeder);
                this._instruments.Add(l_feeder.Instrument);
                this.viewFeeders.Add(l_feeder);

                // The receiver is subscribed only after the Feeder is in place, so a quote
                // arriving right after subscription already finds its Feeder.
                receiver.registerProductCode(l_exc_code, l_prd_code);
                this.recalcColumnSetRowCount();
            }
        }

        /// <summary>
        /// Exchange used for new products; virtual so a subclass can take it from somewhere other
        /// than the exchange box.
        /// </summary>
        protected virtual string getExchange() {
            return this.txtExchange.Text;
        }

        /// <summary>
        /// On Enter, builds an id from the exchange and the code as normalised by
        /// MTSInfo.formatProductCode and passes it to addProduct; nothing is added if either part
        /// is empty. The finally block reselects the text and refocuses the box even when adding
        /// fails, so the next code can be typed straight over it.
        /// </summary>
        private void txtStock_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                try {
                    if (!Library.isEmpty(this.txtStock.Text) && !Library.isEmpty(this.getExchange())) {
                        string l_exchange = getExchange();
                        string code = MTSInfo.formatProductCode(l_exchange, this.txtStock.Text);
                        string l_id = l_exchange + ":" + code;
                        this.addProduct(l_id);
                    }
                } catch (System.Exception e1) {
                    ClientLib.errHandle(this, e1);
                } finally {
                    txtStock.SelectAll();
                    ClientLib.setFocus(this, txtStock);
                }
            }
        }

        #region context menu
        /// <summary>
        /// Errors from re-laying the columns are reported through ClientLib.errHandle instead of
        /// escaping the menu click.
        /// </summary>
        private void menuResetSummaryView_Click(object sender, System.EventArgs e) {
            try {
                this.resetToSummaryView();
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            }
        }

        /// <summary>
        /// Sets the column panel and every row to one line of font height plus 2 pixels, or two
        /// lines plus 2 when any visible column Id contains a digit 1 to 5. Among these Ids only
        /// the depth columns PD_bid_n and PD_ask_n contain such a digit, and their cells draw price
        /// and volume on two lines. With a 13-pixel font: 13 + 2 = 15 without depth, 13 × 2 + 2 =
        /// 28 with it.
        /// </summary>
        private void recalcColumnSetRowCount() {
            int countPerRow = 1;
            bool havePD = false;
            foreach (Column c in this.grid.Headers[0].VisibleColumns) {
                if (c.Id.Contains("1") ||c.Id.Contains("2") ||c.Id.Contains("3") ||c.Id.Contains("4") ||c.Id.Contains("5")) {
                    havePD = true;
                    break;
                }
            }

            int preferRowHeight;
            // The header's row font takes precedence over the grid font when one is set.
            if (this.grid.Headers[0].Appearance.RowFont != null) 
                preferRowHeight = this.grid.Headers[0].Appearance.RowFont.Height;
            else 
                preferRowHeight = this.grid.Font.Height;

            if (havePD) {
                preferRowHeight *= 2;
            }

            preferRowHeight += 2;
            this.grid.Headers[0].ColumnPanelHeight = preferRowHeight;
            foreach (Row r in this.grid.Rows) {
                r.Height = preferRowHeight;
                r.Invalidate();    
            }            
        }

        /// <summary>
        /// Lays out header 0 for one-line rows: code, name, nominal, top of book, last, change and
        /// the day figures, then market state, with Exchange and all ten depth columns hidden
        /// (VisibleIndex -1). The numbers in Columns[...] are positions in the order
        /// InitializeComponent added the columns, not display positions. The row height here is
        /// always one line plus 2 pixels.
        /// </summary>
        protected void resetToSummaryView() {
            this.grid.Headers[0].Columns[26].VisibleIndex = 0; // Code
            this.grid.Headers[0].Columns[24].VisibleIndex = 1; // Name
            this.grid.Headers[0].Columns[25].VisibleIndex = -1; // Exchange
            this.grid.Headers[0].Columns[23].VisibleIndex = 2; // Nominal


            this.grid.Headers[0].Columns[0].VisibleIndex = 3; // Bid Qty
            this.grid.Headers[0].Columns[1].VisibleIndex = 4; // Bid
            this.grid.Headers[0].Columns[2].VisibleIndex = 5; // Orders
            this.grid.Headers[0].Columns[3].VisibleIndex = 6; // Ask
            this.grid.Headers[0].Columns[4].VisibleIndex = 7; // Ask Qty
            this.grid.Headers[0].Columns[5].VisibleIndex = 8; // Last

            this.grid.Headers[0].Columns[6].VisibleIndex = 9; // Last Qty

            this.grid.Headers[0].Columns[28].VisibleIndex = 10; // Change


            this.grid.Headers[0].Columns[7].VisibleIndex = 11; // Change %
            this.grid.Headers[0].Columns[8].VisibleIndex = 12; // Volume
            this.grid.Headers[0].Columns[9].VisibleIndex = 13; // High
            this.grid.Headers[0].Columns[10].VisibleIndex = 14; // Low
            this.grid.Headers[0].Columns[11].VisibleIndex = 15; // Open
            this.grid.Headers[0].Columns[12].VisibleIndex = 16; // Close

            this.grid.Headers[0].Columns[13].VisibleIndex = -1; // B5
            this.grid.Headers[0].Columns[14].VisibleIndex = -1; // B4
            this.grid.Headers[0].Columns[15].VisibleIndex = -1; // B3
            this.grid.Headers[0].Columns[16].VisibleIndex = -1; // B2
            this.grid.Headers[0].Columns[17].VisibleIndex = -1; // B1
            this.grid.Headers[0].Columns[18].VisibleIndex = -1; // A1
            this.grid.Headers[0].Columns[19].VisibleIndex = -1; // A2
            this.grid.Headers[0].Columns[20].VisibleIndex = -1; // A3
            this.grid.Headers[0].Columns[21].VisibleIndex = -1; // A4
            this.grid.Headers[0].Columns[22].VisibleIndex = -1; // A5
            this.grid.Headers[0].Columns[27].VisibleIndex = 17; // Market State

            int l_height = 0;
            if (this.grid.Headers[0].Appearance.RowFont != null)
                l_height = this.grid.Headers[0].Appearance.RowFont.Height + 2;
            else
                l_height = this.grid.Font.Height + 2;
            this.grid.Headers[0].ColumnPanelHeight = l_height;
            foreach (Row r in this.grid.Rows) {
                r.Height = l_height;
                r.Invalidate();
            }                                    
        }

        /// <summary>
        /// Shows the ten depth columns, B5 down to B1 and then A1 up to A5, between name and
        /// nominal, and hides top of book and the day figures. Rows become two lines plus 2 pixels
        /// tall, so each depth cell's price line and volume line both fit.
        /// </summary>
        protected void resetToMarketDepthView() {
            this.grid.Headers[0].Columns[26].VisibleIndex = 0; // Code
            this.grid.Headers[0].Columns[24].VisibleIndex = 1; // Name
            this.grid.Headers[0].Columns[25].VisibleIndex = -1; // Exchange
            this.grid.Headers[0].Columns[0].VisibleIndex = -1; // Bid Qty
            this.grid.Headers[0].Columns[1].VisibleIndex = -1; // Bid
            this.grid.Headers[0].Columns[2].VisibleIndex = -1; // Orders
            this.grid.Headers[0].Columns[3].VisibleIndex = -1; // Ask
            this.grid.Headers[0].Columns[4].VisibleIndex = -1; // Ask Qty
            this.grid.Headers[0].Columns[5].VisibleIndex = -1; // Last

            this.grid.Headers[0].Columns[6].VisibleIndex = -1; // Last Qty
            this.grid.Headers[0].Columns[9].VisibleIndex = -1; // High
            this.grid.Headers[0].Columns[10].VisibleIndex = -1; // Low
            this.grid.Headers[0].Columns[11].VisibleIndex = -1; // Open
            this.grid.Headers[0].Columns[12].VisibleIndex = -1; // Close

            this.grid.Headers[0].Columns[13].VisibleIndex = 2; // B5
            this.grid.Headers[0].Columns[14].VisibleIndex = 3; // B4
            this.grid.Headers[0].Columns[15].VisibleIndex = 4; // B3
            this.grid.Headers[0].Columns[16].VisibleIndex = 5; // B2
            this.grid.Headers[0].Columns[17].VisibleIndex = 6; // B1
            this.grid.Headers[0].Columns[18].VisibleIndex = 7; // A1
            this.grid.Headers[0].Columns[19].VisibleIndex = 8; // A2
            this.grid.Headers[0].Columns[20].VisibleIndex = 9; // A3
            this.grid.Headers[0].Columns[21].VisibleIndex = 10; // A4
            this.grid.Headers[0].Columns[22].VisibleIndex = 11; // A5
            this.grid.Headers[0].Columns[23].VisibleIndex = 12; // Nominal

            this.grid.Headers[0].Columns[28].VisibleIndex = 13; // Change

            this.grid.Headers[0].Columns[7].VisibleIndex = 14; // Change %
            this.grid.Headers[0].Columns[8].VisibleIndex = 15; // Volume

            this.grid.Headers[0].Columns[27].VisibleIndex = 16; // Market State

            int l_height = 0;
            if (this.grid.Headers[0].Appearance.RowFont != null)
                l_height = this.grid.Headers[0].Appearance.RowFont.Height * 2 + 2;
            else
                l_height = this.grid.Font.Height * 2 + 2;
            this.grid.Headers[0].ColumnPanelHeight = l_height;
            foreach (Row r in this.grid.Rows) {
                r.Height = l_height;
                r.Invalidate();
            }                                    
        }

        private void menuResetMarketDepthView_Click(object sender, System.EventArgs e) {
            try {
                this.resetToMarketDepthView();
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            }
        }

        /// <summary>
        /// The menu item is created hidden, so this handler runs only if something makes that item
        /// visible. It reads the exchange and product codes from grid.getSelectedRow as a DataRow
        /// and passes them to the detail view after its form is shown.
        /// </summary>
        private void menuShowDetail_Click(object sender, System.EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                DataRow l_row = this.grid.getSelectedRow();

                if (l_row != null) {                    
                    string l_exchange_code = l_row["exchange_code"].ToString();
                    string l_product_code = l_row["product_code"].ToString();
                    
                        UIFunctionForm l_form;
                        // Only VELTEVEL has a detail form here. Any other exchange raises
                        // FeatureNotEnabled.
                        if (l_exchange_code == "VELTEVEL") {
                            l_form = UIMainForm.activeMainForm.getFunctionForm("MTS.PriceQuoteDetailVELTEVEL");
                        } else {
                            throw new lib.exception.AppException("Error.FeatureNotEnabled");
                        }
                        UIMainForm.activeMainForm.showForm(l_form);
                        ((obmeno.ui.ViewPriceQuoteDetail)l_form.view).setProduct(l_exchange_code, l_product_code);                                                                                                              
                }
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Restores what getMiscSettings wrote. The XML is read into dataSetSetting, and only its
        /// first row supplies the column layout, header visibility (hidden when hide_header is
        /// "Y"), font and comma-separated product list. An empty setting string changes nothing.
        /// </summary>
        public override void setMiscSettings(string a_setting) {
            if (!Library.isEmpty(a_setting)) {
                dataSetSetting.Clear();
                dataSetSetting.ReadXml(new StringReader(a_setting));
                if (tableSetting.Rows.Count > 0) {
                    DataRow row = tableSetting.Rows[0];
                    grid.populateColumnSettings(row["grid"].ToString());
                    // setHeaderVisible acts only while the control is Visible, so applying a
                    // setting before the control is shown leaves the header as it is.
                    this.setHeaderVisible(row["hide_header"].ToString() != "Y");
                    grid.setFontSetting(row["font"].ToString());
                    string ps = row["product"].ToString();
                    if (!Library.isEmpty(ps)) {                                                
                        // Expiry is judged against the server clock, not the local one.
                        DateTime n_current = UIMainForm.activeMainForm.serverClock.getServerTime();
                        foreach (string p_key in ps.Split(',')) {
                            if (!Library.isEmpty(p_key)) {
                                // Each product is tried on its own, so an id that is unknown or
                                // fails is reported through Library.errHandle without stopping the
                                // others.
                                try {
                                    DataRow prdRow = MTSClientInfo.getProductById(p_key);
                                    string l_exchange = prdRow["exchange_code"].ToString();
                                    // A product is added when it has no expiry date or its expiry
                                    // is on or after the date part of server time shifted by the
                                    // exchange's offset in minutes. For example, server time 23:30
                                    // with an offset of 60 gives 00:30 the next day, so a product
                                    // that expires on the server's current date is skipped.
                                    if (prdRow.IsNull("expiry_date") ||
                                        Library.toDateTime(prdRow["expiry_date"]) >= n_current.AddMinutes(MTSClientInfo.getExchangeOffsetMin(l_exchange)).Date) {
                                        this.addProduct(p_key);
                                    }
                                    else {
                                        this.debugOut("don't register product into price quote window as it is expired : " + p_key);                                            
                                    }
                                } catch (System.Exception e) {
                                    Library.errHandle(this,e);
                                }
                            }
                        }
                        // addProduct already recalculates after each product it adds; this call
                        // also runs when every listed product was skipped.
                        this.recalcColumnSetRowCount();
                    }
                }
            }
        }

        /// <summary>
        /// Select with no filter returns every row currently in tablePQ.
        /// </summary>
        public DataRow[] getRegisteredProducts() {
            return this.tablePQ.Select();
        }

        /// <summary>
        /// Serialises the current state into one XML settings row. Products are stored as a
        /// comma-separated list of each Feeder's Instrument.Solace_Code in viewFeeders order, and
        /// setMiscSettings later passes each entry to addProduct as an id. Column settings and font
        /// come from the grid, and hide_header is "Y" while the header panel is hidden. Clearing
        /// dataSetSetting first means only this one row is written.
        /// </summary>
        public override string getMiscSettings() {
            StringBuilder l_key = new StringBuilder();
            foreach (Feeder f in this.viewFeeders) {
                if (l_key.Length > 0)
                    l_key.Append(",");
                l_key.Append(f.Instrument.Solace_Code);
            }

            string l_columnSettings = this.grid.getColumnSettings();

            dataSetSetting.Clear();
            DataRow row = tableSetting.NewRow();
            tableSetting.Rows.Add(row);
            row["product"] = l_key;
            row["grid"] = l_columnSettings;
            row["hide_header"] = this.panelHeader.Visible ? "N" : "Y";
            row["font"] = this.grid.getFontSetting();
            dataSetSetting.AcceptChanges();
            return dataSetSetting.GetXml();
        }
        
        /// <summary>
        /// Keeps the product box's exchange in step with the exchange box, so searchProduct's
        /// lookup is limited to the chosen exchange.
        /// </summary>
        private void txtExchange_ValueChanged(object sender, System.EventArgs e) {
            this.txtStock.exchangeCode = this.getExchange();
        }

        /// <summary>
        /// Clears the format style of the chg and nominal cells on each formatted row; errors go to
        /// Library.errHandle.
        /// </summary>
        private void grid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
            try {
                decimal dec = Library.toDecimal(e.Row.Cells["chg"].Value);

                Janus.Windows.GridEX.GridEXFormatStyle style = null;
                e.Row.Cells["chg"].FormatStyle = style;
                e.Row.Cells["nominal"].FormatStyle = style;
            } catch (System.Exception e1) {
                Library.errHandle(this, e1);
            }
        }

        /// <summary>
        /// Creates a new day-chart view in its own form for the first selected row's exchange and
        /// code, shows that form, hides the view's header and only then gives the view its product.
        /// </summary>
        private void menuShowChart_Click(object sender, System.EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                obmeno.common.DapforBusinessData.Feeder l_row = (Feeder)((Row)this.grid.Selection[0]).DataObject;

                if (l_row != null) {
                    string l_exchange_code = l_row.Instrument.Exchange;
                    string l_product_code = l_row.Instrument.Code;
                    
                        UIFunctionForm l_form;
                            ViewPriceQuoteDayChart l_view = new ViewPriceQuoteDayChart();
                            l_form = UIFunctionForm.createForm(l_view);
                            UIMainForm.activeMainForm.showForm(l_form);
                            l_view.setHeaderVisible(false);
                            l_view.setProduct(l_exchange_code, l_product_code);
                }
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same sequence as menuShowChart, but with a new trades view.
        /// </summary>
        private void menuShowTrade_Click(object sender, System.EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                Feeder l_row = (Feeder)((Row)this.grid.Selection[0]).DataObject;

                if (l_row != null) {
                    string l_exchange_code = l_row.Instrument.Exchange;
                    string l_product_code = l_row.Instrument.Code;
                    
                        UIFunctionForm l_form;
                            ViewPriceQuoteTrades l_view = new ViewPriceQuoteTrades();
                            l_form = UIFunctionForm.createForm(l_view);
                            UIMainForm.activeMainForm.showForm(l_form);
                            l_view.setHeaderVisible(false);
                            l_view.setProduct(l_exchange_code, l_product_code);
                }
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike the chart and trades views, this form is fetched from the main form by function
        /// name rather than created here, and its view is cast to ViewPriceQuoteDetailMarketDepth
        /// before it is given the product.
        /// </summary>
        private void menuShowPriceDepth_Click(object sender, System.EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                Feeder l_row = (Feeder)((Row)this.grid.Selection[0]).DataObject;

                if (l_row != null) {
                    string l_exchange_code = l_row.Instrument.Exchange;
                    string l_product_code = l_row.Instrument.Code;

                        UIFunctionForm l_form = UIMainForm.activeMainForm.getFunctionForm("MTS.PriceQuoteDetailMD");
                        UIMainForm.activeMainForm.showForm(l_form);
                        ViewPriceQuoteDetailMarketDepth l_view = (ViewPriceQuoteDetailMarketDepth)l_form.view;
                        l_view.setHeaderVisible(false);
                        l_view.setProduct(l_exchange_code, l_product_code);
                }
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Header
        /// <summary>
        /// Shows or hides the header panel and moves the grid by the panel's height to take up or
        /// give back that space. With a 26-pixel panel, hiding moves the grid up 26 pixels and
        /// makes it 26 pixels taller. The menu check mark mirrors the hidden state. Nothing happens
        /// when the control is not visible or the panel is already in the requested state, so
        /// repeated calls never shift the grid twice.
        /// </summary>
        private void setHeaderVisible(bool a_visible) {
            if (this.Visible && this.panelHeader.Visible != a_visible) {
                this.menuHideHeader.Checked = !a_visible;
                this.panelHeader.Visible = a_visible;
                if (a_visible) {
                    int l_height = this.panelHeader.Height;
                    Point l_loc = this.grid.Location;
                    this.grid.Location = new Point(l_loc.X, (int)(l_loc.Y + l_height));
                    this.grid.Size = new Size(this.grid.Width, this.grid.Height - l_height);
                } else {
                    int l_height = this.panelHeader.Height;
                    Point l_loc = this.grid.Location;
                    this.grid.Location = new Point(l_loc.X, (int)(this.grid.Location.Y - l_height));
                    this.grid.Size = new Size(this.grid.Width, this.grid.Height + l_height);
                }
            }
        }

        private void menuHideHeader_Click(object sender, System.EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                this.setHeaderVisible(!this.panelHeader.Visible);
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        #region Search Product Functions
        /// <summary>
        /// Opens the product lookup and then returns the focus to the product box.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                this.searchProduct();
                ClientLib.setFocus(this, this.txtStock);
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same lookup as the search button, but without moving the focus afterwards.
        /// </summary>
        private void menuAddProduct_Click(object sender, System.EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                this.searchProduct();
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows a multi-select product lookup limited to the product box's exchange and adds the
        /// product_id of each chosen row; a null result adds nothing. Ids already registered are
        /// ignored by addProduct.
        /// </summary>
        private void searchProduct() {
            ViewLookupProduct l_dir = new ViewLookupProduct();
            IList rowList = l_dir.showLookupMultiSelect(this, this.txtStock.exchangeCode);
            if (rowList != null) {
                foreach (System.Data.DataRow row in rowList) {
                    this.addProduct(row["product_id"].ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// Asks for confirmation only when the grid has a delete warning message, and any answer
        /// other than Yes returns before anything is removed. It then removes the selected Feeders
        /// from the three collections in the same way as grid_BeforeDeletingRecords.
        /// </summary>
        private void menuRemoveProduct_Click(object sender, System.EventArgs e) {
            IList<Feeder> l_temp = new ThreadSafeBindingList<Feeder>();
            try {
                if (!Library.isEmpty(this.grid.gridAttribute.deleteRowWarningMessage) &&
                    ClientLib.showConfirm(this, ClientLib.getLocalizedString(this.grid.gridAttribute.deleteRowWarningMessage),
                    MessageBoxButtons.YesNo) != DialogResult.Yes) {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                Feeder feeder;
                foreach (Row p in grid.Selection) {
                    feeder = (Feeder)(p.DataObject);
                    l_temp.Add(feeder);
                }

                foreach (Feeder acFeeder in l_temp) {
                    this.instrumentHashtable.Remove(acFeeder.Instrument.Isin);

                    for (int lc = 0; lc < this.viewFeeders.Count; lc++) {
                        if (viewFeeders[lc].Instrument.Isin.Equals(acFeeder.Instrument.Isin)) {
                            this._instruments.RemoveAt(lc);
                            this.viewFeeders.RemoveAt(lc);
                            break;
                        }
                    }
                }
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// Sends a quote request for the first selected row through the OAPI controller service,
        /// but only when its exchange code is HKF; any other exchange gets an informational message
        /// instead. The finally block always returns the focus to the product box.
        /// </summary>
        private void menuQuoteRequest_Click(object sender, System.EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;
                obmeno.common.DapforBusinessData.Feeder adata = (obmeno.common.DapforBusinessData.Feeder)((Dapfor.Net.Ui.Row)this.grid.Selection[0]).DataObject;
                if (adata != null) {
                    string l_exchange_code = adata.Instrument.Exchange;
                    if (l_exchange_code == "HKF") {
                        string l_product_code = adata.Instrument.Code;
                        IOAPIController oapi = (IOAPIController)lib.service.ObjectRepository.getServerService(MTSServiceNames.OAPIController);
                        oapi.sendQuoteRequest(l_product_code);
                        ClientLib.showMessage(this, ClientInfo.msg("Msg.ActionCompleted", "=ViewPriceQuoteSummary.QuoteRequest"));
                    } else {
                        ClientLib.showMessage(this, ClientInfo.msg("ViewPriceQuoteSummary.NoQuoteRequest"));
                    }
                } else {
                    // A selected row with no Feeder raises Error.NoRowSelected, which the catch
                    // below reports.
                    throw new lib.exception.AppException("Error.NoRowSelected");
                } 
			} catch (System.Exception e1) {
				ClientLib.errHandle(this, e1);
			} finally {
				Cursor.Current = Cursors.Default;
                ClientLib.setFocus(this, this.txtStock);
			}
        }
        #endregion

        private void grid_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Forwards the click to RowClick subscribers; their errors are reported through
        /// ClientLib.errHandle instead of being thrown.
        /// </summary>
        private void grid_RowClick(object sender, MouseEventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;
                if (this.RowClick != null)
                    RowClick(this, e);
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            } finally {
                Cursor.Current = Cursors.Default;
            }
		}

        /// <summary>
        /// Throws while any column of header 0 is sorted. btnUp and btnDown call it before moving a
        /// row and do not catch its exception.
        /// </summary>
        private void checkGridAutoSort() {
            if (this.grid.Headers[0].SortedColumns.Count > 0) {
                throw new Exception("Please Disable Auto Sort In Order To Move Row Manually");
            }
        }


        /// <summary>
        /// Swaps the contents of two tablePQ rows through a temporary row, then re-points both
        /// product ids in registeredStock, because after the copy each id sits in the other DataRow
        /// object. If row 0 held A and row 1 held B, afterwards registeredStock[A] is row 1 and
        /// registeredStock[B] is row 0.
        /// </summary>
        private void swapDataRow(int l_idx1, int l_idx2) {
            DataTable dt = this.tablePQ;

            DataRow l_temp_row = dt.NewRow();
            lib.util.Library.copyDataRow(dt.Rows[l_idx1], l_temp_row);
            lib.util.Library.copyDataRow(dt.Rows[l_idx2], dt.Rows[l_idx1]);
            lib.util.Library.copyDataRow(l_temp_row, dt.Rows[l_idx2]);
            dt.AcceptChanges();

            this.registeredStock[dt.Rows[l_idx1]["product_id"].ToString()] = dt.Rows[l_idx1];
            this.registeredStock[dt.Rows[l_idx2]["product_id"].ToString()] = dt.Rows[l_idx2];
        }

        /// <summary>
        /// Moves the focused row one place down by raising its ChildIndex unless it is already the
        /// last row, then clears the selection.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e) {
            checkGridAutoSort();
            if (this.grid.FocusedRow != null && this.grid.FocusedRow.ChildIndex < this.grid.Rows.Count - 1) {
                this.grid.FocusedRow.ChildIndex += 1;
            }
            this.grid.Selection.Clear();
        }

        /// <summary>
        /// Moves the focused row one place up unless it is already the first row, then clears the
        /// selection.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e) {
            checkGridAutoSort();
            if (this.grid.FocusedRow != null && this.grid.FocusedRow.ChildIndex > 0) {
                this.grid.FocusedRow.ChildIndex -= 1;
            }
            this.grid.Selection.Clear();
        }

        private void grid_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e) {
            
        }

        private void grid_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e) {
            debugOut("column moved");
        }

        private void grid_DragDrop(object sender, DragEventArgs e) {
            debugOut("drag/drop");
        }

        private void grid_DraggingColumnSet(object sender, Janus.Windows.GridEX.ColumnSetActionCancelEventArgs e) {
            debugOut("dragging column set");
        }

        /// <summary>
        /// A font change alters the line height, so the column panel and rows are resized to match.
        /// </summary>
        private void grid_FontChanged(object sender, EventArgs e) {
            try {
                this.recalcColumnSetRowCount();
            } catch(System.Exception e1) {
                Library.errHandle(this, e1);
            } 
        }

        /// <summary>
        /// Copies the exchange of the product picked in the lookup into both the product box and
        /// the exchange box.
        /// </summary>
        private void txtStock_LookupValueChanging(object sender, lib.ui.events.LookupValueChangingEventArgs e) {
            txtStock.exchangeCode = e.selectedRow["exchange_code"].ToString();
            txtExchange.Value = txtStock.exchangeCode;
        }

        private void grid_RecordsDeleted(object sender, EventArgs e) {
            tablePQ.AcceptChanges();
        }

        /// <summary>
        /// For a row backed by a DataRowView, replaces the display text of the price columns with
        /// fractional text when decimal_denominator is non-zero, then fills product_group_name from
        /// the exchange and product group.
        /// </summary>
        private void grid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
            System.Data.DataRowView dr_view = e.Row.DataRow as System.Data.DataRowView;
            if (dr_view != null) {
                try {
                    int l_deno = Library.toInt(dr_view["decimal_denominator"]);
                    if (l_deno != 0) {
                        formatPrice(e, "nominal", l_deno);
                        formatPrice(e, "bid", l_deno);
                        formatPrice(e, "PD_bid_1", l_deno);
                        formatPrice(e, "PD_bid_2", l_deno);
                        formatPrice(e, "PD_bid_3", l_deno);
                        formatPrice(e, "PD_bid_4", l_deno);
                        formatPrice(e, "PD_bid_5", l_deno);
                        formatPrice(e, "ask", l_deno);
                        formatPrice(e, "PD_ask_1", l_deno);
                        formatPrice(e, "PD_ask_2", l_deno);
                        formatPrice(e, "PD_ask_3", l_deno);
                        formatPrice(e, "PD_ask_4", l_deno);
                        formatPrice(e, "PD_ask_5", l_deno);
                        formatPrice(e, "day_high", l_deno);
                        formatPrice(e, "day_low", l_deno);
                        formatPrice(e, "day_open", l_deno);
                        formatPrice(e, "prev_close", l_deno);
                        formatPrice(e, "last", l_deno);
                    }
                    string l_exchange = dr_view["exchange_code"].ToString();
                    string l_prd_group = dr_view["product_group"].ToString();
                    e.Row.Cells["product_group_name"].Value = MTSClientInfo.getProductGroupName(l_exchange,l_prd_group);
                } catch (System.Exception e1) {
                    Library.errHandle(this, e1);
                }
            }
        }

        /// <summary>
        /// Only the display text changes; the cell value stays as it was, and empty cells are
        /// skipped.
        /// </summary>
        private void formatPrice(Janus.Windows.GridEX.RowLoadEventArgs e, string a_col, int a_decimal_denom) {
            if (!Library.isEmpty(e.Row.Cells[a_col].Value)) {
                decimal l_dec = Library.toDecimal(e.Row.Cells[a_col].Value);
                e.Row.Cells[a_col].Text = formatPrice(l_dec, a_decimal_denom);
            }
        }
        
        /// <summary>
        /// With a denominator of 0 the number prints as a decimal: ToString for magnitudes below
        /// 0.0001, otherwise up to ten decimals (1.5 gives "1.5"). Otherwise the fractional part is
        /// scaled by 10 to the power of the denominator's digit count. For 101.25 with 32:
        /// precision 2, fraction 0.25 × 100 = 25, giving "101.25/32". For 101.05: 5 is padded to
        /// "05", giving "101.05/32". A whole number prints with no fraction.
        /// </summary>
        private string formatPrice(decimal a_num, int a_decimal_denom) {
            if (a_decimal_denom == 0) {
                if (Math.Abs(a_num) < 0.0001m)
                    return a_num.ToString();
                else
                    return a_num.ToString("0.##########");
            }

            int i_num = (int)a_num;
            int l_precision = a_decimal_denom.ToString().Length;
            int l_decimal = (int)((a_num - (decimal)i_num) * (decimal)(Math.Pow(10d,l_precision)));
            if (l_decimal == 0)
                return i_num.ToString();
            else
                return i_num.ToString()+"." + l_decimal.ToString().PadLeft(l_precision, '0') + "/"+a_decimal_denom;
        }

        /// <summary>
        /// Chooses the highlight for an updated cell by its data field id, starting from the grid's
        /// configured colour and interval. Last and LastQty flash translucent green when the new
        /// last is above PrevLast and red otherwise, so an unchanged price also flashes red. Depth
        /// prices and volumes flash for 500 ms. Top-of-book and volume updates also repaint the
        /// Orders cell, whose bar depends on BidQty and AskQty.
        /// </summary>
        private void grid_RowUpdated(object sender, Dapfor.Net.Ui.GridRowUpdateEventArgs e) {
            Feeder l_data = (Feeder)e.Row.DataObject;
            if (e.DataField != null && l_data != null) {
                Color l_color = grid.Highlighting.Color;
                TimeSpan l_time = grid.Highlighting.Interval;
                grid.Highlighting.Fading = true;
                switch (e.DataField.Id) {                    
                    case "History": 
                        l_color = Color.Transparent; break;

                    case "Last":
                    case "LastQty":
                        l_color = l_data.PrevLast < l_data.Last ? Color.FromArgb(128, Color.Green) : Color.FromArgb(128, Color.Red);
                        break;

                    case "Change":
                        double l_chg = (double)e.Row[e.DataField.Id].Value;
                        l_color = Color.FromArgb(128, l_chg > 0 ? Color.DarkGreen : Color.DarkRed);
                        break;

                    case "State":
                        object l_state = e.Row[e.DataField.Id].Value;
                        l_color = Color.FromArgb(128, object.Equals(obmeno.common.DapforBusinessData.FeederState.Opened, l_state) ? Color.DarkGreen :
                            object.Equals(obmeno.common.DapforBusinessData.FeederState.Closed, l_state) ? Color.DarkRed : Color.DarkOrange);
                        break;

                    case "PD_ask_1": case "PD_ask_2": case "PD_ask_3": case "PD_ask_4": case "PD_ask_5":
                    case "PD_bid_1": case "PD_bid_2": case "PD_bid_3": case "PD_bid_4": case "PD_bid_5":
                        l_color = Color.FromArgb(128, Color.GreenYellow);
                        l_time = TimeSpan.FromMilliseconds(500);
                        break;

                    case "PD_askvol_1": case "PD_askvol_2": case "PD_askvol_3": case "PD_askvol_4": case "PD_askvol_5":
                    case "PD_bidvol_1": case "PD_bidvol_2": case "PD_bidvol_3": case "PD_bidvol_4": case "PD_bidvol_5":
                        l_color = Color.FromArgb(128, Color.HotPink);
                        l_time = TimeSpan.FromMilliseconds(500);
                        break;

                    case "Volume":
                    case "Hi": case "Low": case "BidQty": case "AskQty": case "Bid": case "Ask":
                        l_color = Color.FromArgb(128, Color.Orange);
                        l_time = TimeSpan.FromMilliseconds(500);
                        e.Row["Orders"].Invalidate();
                        break;
                }

                e.Row[e.DataField.Id].Highlight(l_time, l_color);
            }
        }
        
        /// <summary>
        /// Adjusts each cell's drawing from its column id and the row's Feeder. Faint tints mark
        /// bid columns red, ask columns green and last or nominal blue; change columns are tinted
        /// by sign. State shows a coloured ball image instead of text, and Orders draws the bid/ask
        /// bar. Each depth column shows its level's price and volume on two lines, which is why
        /// market-depth rows are twice as tall.
        /// </summary>
        private void grid_PaintCell(object sender, PaintCellEventArgs e) {
            Feeder l_data = e.Cell.Row != null ? (Feeder)e.Cell.Row.DataObject : null;
            if (e.Cell.Column != null && l_data != null) {
                switch (e.Cell.Column.Id) {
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
                        double l_chg = (double)e.Cell.Value;
                        PaintHelper.AlphaBlend(e.Appearance, l_chg > 0 ? Color.FromArgb(128, Color.DarkGreen) : l_chg < 0 ? Color.FromArgb(128, Color.DarkRed) : Color.Transparent);
                        break;

                    case "ChangePercent":
                        // A zero change shows blank rather than "0 %" and gets no tint.
                        if (e.Text == zeroPrecentString) e.Text = string.Empty;
                        else {
                            double l_chd = (double)e.Cell.Value;
                            PaintHelper.AlphaBlend(e.Appearance, l_chd > 0 ?
                            Color.FromArgb(128, Color.DarkGreen) : l_chd < 0 ? Color.FromArgb(128, Color.DarkRed) : Color.Transparent);
                        }
                        break;

                    case "Hi": case "Low": case "Volume":
                        PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(30, Color.Orange));
                        break;

                    case "State":
                        e.Text = string.Empty;
                        e.Image = object.Equals(obmeno.common.DapforBusinessData.FeederState.Opened, e.Cell.Value) ? obmeno.Properties.Resources.bullet_ball_glass_green :
                            object.Equals(obmeno.common.DapforBusinessData.FeederState.Closed, e.Cell.Value) ? obmeno.Properties.Resources.bullet_ball_glass_red : 
                            obmeno.Properties.Resources.bullet_ball_glass_yellow;                            
                        break;

                    case "PD_ask_5":
                    case "PD_askvol_5":
                        {
                            // A level stays blank when its volume string is "0" or empty.
                            // Otherwise the price and volume are joined by a line break: 101.5 and
                            // "15 (3)" show as "101.5" above "15 (3)". The same rule repeats for
                            // every ask and bid level below.
                            if (l_data.PD_askvol_5 == zeroString || l_data.PD_askvol_5 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_ask_5 + Environment.NewLine + l_data.PD_askvol_5;                            

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;
                            
                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                            }
                        }
                        break;
                    case "PD_ask_4":
                    case "PD_askvol_4":
                        {
                            if (l_data.PD_askvol_4 == zeroString || l_data.PD_askvol_4 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_ask_4 + Environment.NewLine + l_data.PD_askvol_4;

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;

                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                            }
                        }
                        break;
                    case "PD_ask_3":
                    case "PD_askvol_3":
                        {
                            if (l_data.PD_askvol_3 == zeroString || l_data.PD_askvol_3 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_ask_3 + Environment.NewLine + l_data.PD_askvol_3;

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;

                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                            }
                        }
                        break;
                    case "PD_ask_2":
                    case "PD_askvol_2":
                        {
                            if (l_data.PD_askvol_2 == zeroString || l_data.PD_askvol_2 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_ask_2 + Environment.NewLine + l_data.PD_askvol_2;

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;

                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                            }
                        }
                        break;
                    case "PD_ask_1":
                    case "PD_askvol_1":
                        {
                            if (l_data.PD_askvol_1 == zeroString || l_data.PD_askvol_1 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_ask_1 + Environment.NewLine + l_data.PD_askvol_1;

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;

                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkGreen));
                            }
                        }
                        break;
                    case "PD_bid_1":
                    case "PD_bidvol_1":
                        {
                            if (l_data.PD_bidvol_1 == zeroString || l_data.PD_bidvol_1 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_bid_1 + Environment.NewLine + l_data.PD_bidvol_1;

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;

                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                            }
                        }
                        break;
                    case "PD_bid_2":
                    case "PD_bidvol_2":
                        {
                            if (l_data.PD_bidvol_2 == zeroString || l_data.PD_bidvol_2 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_bid_2 + Environment.NewLine + l_data.PD_bidvol_2;

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;

                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                            }
                        }
                        break;
                    case "PD_bid_3":
                    case "PD_bidvol_3":
                        {
                            if (l_data.PD_bidvol_3 == zeroString || l_data.PD_bidvol_3 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_bid_3 + Environment.NewLine + l_data.PD_bidvol_3;

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;

                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                            }
                        }
                        break;
                    case "PD_bid_4":
                    case "PD_bidvol_4":
                        {
                            if (l_data.PD_bidvol_4 == zeroString || l_data.PD_bidvol_4 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_bid_4 + Environment.NewLine + l_data.PD_bidvol_4;

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;

                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                            }
                        }
                        break;
                    case "PD_bid_5":
                    case "PD_bidvol_5":
                        {
                            if (l_data.PD_bidvol_5 == zeroString || l_data.PD_bidvol_5 == string.Empty)
                                e.Text = string.Empty;
                            else {
                                e.Text = l_data.PD_bid_5 + Environment.NewLine + l_data.PD_bidvol_5;

                                if (e.Text.Trim() == zeroString)
                                    e.Text = string.Empty;

                                PaintHelper.AlphaBlend(e.Appearance, Color.FromArgb(20, Color.DarkRed));
                            }
                        }
                        break;
                    // History and Orders suppress the default text, so only the background and any
                    // custom drawing appear.
                    case "History":
                        e.PaintBackground();
                        e.Parts &= ~PaintPart.Text;
                        break;

                    case "Orders":
                        e.PaintBackground();
                        e.Parts &= ~PaintPart.Text;
                        DrawOrders(l_data.BidQty, l_data.AskQty, e.Cell.VirtualBounds, e.Graphics);
                        break;
                }
            }
        }
        #region E. Group Rows

        private void grid_PaintGroupRow(object sender, Dapfor.Net.Ui.PaintGroupRowEventArgs e) {            
        }

        /// <summary>
        /// Plots values as a polyline running from right to left, one step of Width/40 per value,
        /// scaled to the cell height. k tracks the smallest value but restarts from the current
        /// value while it is not positive; m starts at 0, so with only negative values the top of
        /// the scale is 0.
        /// </summary>
        private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics) {
            if (list != null && list.Count > 0 && bounds.Height > 0) {
                double h, k = 0, m = 0;
                foreach (double d in list) {
                    h = d;
                    k = k > 0 ? Math.Min(k, h) : h;
                    m = Math.Max(m, h);
                }

                // For values 10 and 20 in a cell 10 pixels high: k = 10, m = 20, step = 1, giving
                // y offsets 0 (10 - 10 - 1 = -1, clamped to 0) and 9. When all values are equal,
                // step is 0 and every point sits at half height. An extra first point at the right
                // edge starts the line there.
                double step = (m - k) / bounds.Height;
                var l_points = new List<Point>();
                for (int i = 0; i < list.Count; i++) {
                    double f = list[i];
                    int y2 = step > 0 ? (int)(((f - k) / step)) - 1 : (bounds.Height / 2);
                    y2 = Math.Max(0, y2);
                    int y = bounds.Y + y2;
                    int x = bounds.Right - (i + 1) * bounds.Width / 40;
                    if (l_points.Count == 0) {
                        l_points.Add(new Point(bounds.Right, y));
                    }
                    l_points.Add(new Point(x, y));
                }

                using (var pen = new Pen(Color.Blue)) {
                    graphics.DrawLines(pen, l_points.ToArray());
                }
            }
        }

        static void DrawOrders(long bid, long ask, Rectangle bounds, Graphics graphics) {
            using (Pen redPen = new Pen(Color.Red, 1))
            using (Pen greenPen = new Pen(Color.Green, 1))
                if (bid > 0 || ask > 0) {
                    // Example: width 50, bid 300, ask 100 gives x = 50 × 100 / 400 = 12, so green
                    // runs from 0 to 11 and red from 12 to 49.
                    int x = (int)((double)bounds.Width * ask / (bid + ask));
                    graphics.DrawLine(greenPen, new Point(bounds.X, bounds.Y + 3), new Point(bounds.Left + x - 1, bounds.Y + 3));
                    graphics.DrawLine(redPen, new Point(bounds.Left + x, bounds.Y + 3), new Point(bounds.Right - 1, bounds.Y + 3));

                    // The triangle position is clamped between 3 and width - 3. It is filled red
                    // when it lies in the left half (12 < 25 in the example) and green otherwise.
                    x = Math.Max(x, 3);
                    x = Math.Min(x, bounds.Width - 3);
                    var points = new Point[] {
                new Point(bounds.Left + x, bounds.Y + 3),
                new Point(bounds.Left + x - 4, bounds.Y + 10),
                new Point(bounds.Left + x + 4, bounds.Y + 10)
            };

                    graphics.FillPolygon(x < bounds.Width / 2 ? Brushes.Red : Brushes.Green, points);
                }
        }
        #endregion

        private void grid_GroupingChanged(object sender, Dapfor.Net.Ui.GridHeaderEventArgs e) {

        }

        /// <summary>
        /// Removes the registeredStock entry keyed by the removed Feeder's Instrument.Isin;
        /// failures are reported through ClientLib.errHandle.
        /// </summary>
        private void grid_RowRemoved(object sender, Dapfor.Net.Ui.GridRowEventArgs e) {
            try {
                Feeder l_data = (Feeder)e.Row.DataObject;
                this.registeredStock.Remove(l_data.Instrument.Isin);
            } catch (System.Exception e1) {
                ClientLib.errHandle(this, e1);
            }        
        }

        /// <summary>
        /// Checks the six prefixes in turn on every ten-minute tick. A single try covers all six,
        /// so an exception such as a non-numeric minute box ends this tick's remaining checks and
        /// is only logged.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            try {
                this.checkTimer("CME", LastTimeCME, this.uiTextBoxPeriodCME.Text);                
                this.checkTimer("CBOT", LastTimeCBOT, this.uiTextBoxPeriodCBOT.Text);                
                this.checkTimer("ICE", LastTimeICE, this.uiTextBoxPeriodICE.Text);                
                this.checkTimer("NYBOT", LastTimeNYBOT, this.uiTextBoxPeriodNYBOT.Text);                
                this.checkTimer("LME", LastTimeLME, this.uiTextBoxPeriodLME.Text);                
                this.checkTimer("NYMEX", LastTimeNYMEX, this.uiTextBoxPeriodNYMEX.Text);
                
            } catch (System.Exception ex) {
                this.debugOut("Error on timer check: " + ex.Message);
            }
        }

        /// <summary>
        /// Sends an alert email when now falls inside the period text, as judged by
        /// Library.isBetweenTimePeriod, and at least the configured number of minutes have passed
        /// since a_dt. The gap is counted as Hours × 60 + Minutes, so whole days are not included:
        /// a gap of 1 hour 5 minutes counts as 65, which meets the default threshold of 3. a_dt is
        /// not updated here, so the alert repeats on every tick while the gap and the period last.
        /// </summary>
        private void checkTimer(string a_market, DateTime a_dt, string a_period) {
            DateTime l_now = DateTime.Now;
            this.debugOut(" Check timer for :" + a_market);
            if (Library.isBetweenTimePeriod(l_now, a_period)) {
                TimeSpan ts = l_now.Subtract(a_dt);
                // ts.Minutes in this log line is only the minutes component, 0 to 59, not the
                // total gap.
                this.debugOut(" Check timer for :" + a_market+" Minutes no data: "+ts.Minutes);
                if ((ts.Hours * 60 + ts.Minutes) >= Convert.ToInt32(this.uiTextBoxMin.Text.Trim())) {

                    
                    // The To box is split on commas and each part is added as a recipient. The
                    // From box is parsed by MailAddress, which throws FormatException on an
                    // invalid address, and timer1_Tick then logs the error instead of sending.
                    string l_to = this.uiTextBoxEmail.Text;
                    System.Net.Mail.MailMessage l_mail = new System.Net.Mail.MailMessage();
                    foreach (string e in l_to.Split(',')) {
                        l_mail.To.Add(e);
                    }
                    l_mail.To.Add(l_to);                    
                    
                    l_mail.From = new System.Net.Mail.MailAddress(this.uiTextBoxFrom.Text);
                    l_mail.Subject = "URGENT Alert/Dordetia price feed disconnection:  No price data be received for " + a_market + " for " + ((ts.Hours * 60 + ts.Minutes)) + " minutes.";
                    l_mail.Body += "Dear PrinoVex Support,\n";
                    l_mail.Body += "\n";
                    l_mail.Body += "There is no price feed on Dordetia System. Kindly check and fix it as soon as possible.\n";
                    l_mail.Body += "Should you need further information or assistance, please contact us. Thank you. \n";                    
                    l_mail.Body += "\n";
                    l_mail.Body += "\n";
                    l_mail.Body += "Best Regards,\n";
                    l_mail.Body += "Customer Support Team\n";
                    l_mail.Body += "Pelvodex Solutions Limited \n";
                    l_mail.Body += "Tel: 555 0100 \n";
                    l_mail.Body += "Fax: 555 0101 \n";
                    l_mail.Body += "E-mail: support@alerts.example\n";
                    l_mail.Body += "\n";
                    l_mail.Body += "**********************************************************************************************************************************************************************************************************\n";
                    l_mail.Body += "This message and any attachment(s) (the \"message\") is intended solely for the addressee(s) and is confidential to Pelvodex Solutions Limited and its clients.\n";
                    l_mail.Body += "\n";
                    l_mail.Body += "If you are not the intended recipient, you may not copy, disclose or use the information in this message in any way. Please delete the message and notify the sender immediately.\n";
                    l_mail.Body += "**********************************************************************************************************************************************************************************************************\n";
                    this.debugOut(" Send email :" + a_market + " " + ClientInfo.CurrentFeature.SMTP+"  Minutes no data: " + ((ts.Hours * 60 + ts.Minutes)));

                    // Delivery uses the SMTP host, credentials and security mode of
                    // ClientInfo.CurrentFeature.
                    Library.sendEmail(ClientInfo.CurrentFeature.SMTP, ClientInfo.CurrentFeature.SMTPUserAndPassword, ClientInfo.CurrentFeature.SMTPSecurityMode, l_mail);
                }
            }
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public, so hosting code can reach the grid directly; its data source is viewFeeders.
        /// </summary>
        public UIGrid2 grid;
        private DataSet dataSet;
        /// <summary>
        /// Holds one DataRow per registered product, reached through registeredStock; the grid is
        /// not bound to it.
        /// </summary>
        private DataTable tablePQ;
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
        protected TextBoxExchange txtExchange;
        private UIGridColumnStyle gsBid;
        private UIGridColumnStyle gsAsk;
        private UIGridColumnStyle gsTurnover;
        private UIGridColumnStyle gsHigh;
        private UIGridColumnStyle gsLow;
        private UIGridColumnStyle gsPrevClose;
        private UIGridColumnStyle gsOpen;
        private ContextMenuPrice contextMenuBuy;
        private ContextMenuPrice contextMenuSell;
        /// <summary>
        /// Set by showContextMenu and read by openOrderInput; null until the first price menu is
        /// shown.
        /// </summary>
        private SelectedProductInfo selectedProduct;
        protected UIContextMenu contextMenu;
        private MenuItem menuItem1;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        /// <summary>
        /// Holds the single settings row that setMiscSettings reads and getMiscSettings writes.
        /// </summary>
        private DataSet dataSetSetting;
        private DataTable tableSetting;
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
        protected TextBoxProduct txtStock;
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
        /// Header strip holding the exchange and product boxes, the search button, the message
        /// label and the row-move buttons; its visibility is saved as hide_header.
        /// </summary>
        protected UIPanel panelHeader;
        private MenuItem menuHideHeader;
        private MenuItem menuItem2;
        private DataColumn dataColumn1;
        private MenuItem menuAddProduct;
        private UIButton btnSearch;
        private MenuItem menuRemoveProduct;
        private MenuItem menuItem4;
        private MenuItem menuResetSummaryView;
        private MenuItem menuResetMarketDepthView;
        private MenuItem menuShowChart;
        private MenuItem menuShowDetail;
        private MenuItem menuShowPriceDepth;
        private MenuItem menuShowTrade;
        private MenuItem menuQuoteRequest;
        private UILabel lblMessage;
        private UIButton btnDown;
        private UIButton btnUp;
        private DataColumn dataColumn3;
        private UIGridColumnStyle gsMktStatus;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private UIGridColumnStyle gsLast;
        private UIGridColumnStyle gsLastVol;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private UIGridColumnStyle gsProductGroupName;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private UIGridColumnStyle gsContractMonth;
        private UIGridColumnStyle gsExpiryDate;
        private DataColumn dataColumn10;
        private UIGridColumnStyle gsOpenContract;
        private UIGridColumnStyle gsChangePercent;
        /// <summary>
        /// Display boxes for each prefix's last quote time, written by receiver_MessageReceived.
        /// </summary>
        private UITextBox uiTextBoxCME;
        private UITextBox uiTextBoxCBOT;
        private UITextBox uiTextBoxICE;
        private UITextBox uiTextBoxNYBOT;
        private UITextBox uiTextBoxLME;
        private UITextBox uiTextBoxNYMEX;
        private UILabel uiLabel1;
        private UILabel uiLabel2;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        private UILabel uiLabel5;
        private UILabel uiLabel6;
        /// <summary>
        /// Per-prefix period text passed to Library.isBetweenTimePeriod; checkTimer reads each
        /// box's Text on every tick, so an edit takes effect at the next tick.
        /// </summary>
        private UITextBox uiTextBoxPeriodCME;
        private UITextBox uiTextBoxPeriodCBOT;
        private UITextBox uiTextBoxPeriodICE;
        private UITextBox uiTextBoxPeriodNYBOT;
        private UITextBox uiTextBoxPeriodLME;
        private UITextBox uiTextBoxPeriodNYMEX;
        /// <summary>
        /// Comma-separated alert recipients read by checkTimer each time it sends.
        /// </summary>
        private UITextBox uiTextBoxEmail;
        private UITextBox uiTextBoxFrom;
        private UILabel uiLabel7;
        private UILabel uiLabel8;
        /// <summary>
        /// Minute threshold for checkTimer, parsed with Convert.ToInt32 on every check; it starts
        /// at 3.
        /// </summary>
        private UITextBox uiTextBoxMin;
        private UILabel uiLabel9;
        private UILabel uiLabel10;        
    }
}

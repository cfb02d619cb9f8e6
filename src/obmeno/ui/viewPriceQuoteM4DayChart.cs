/*
 * Builds and keeps current an intraday price chart for one product in an ActiveX stock-chart
 * control, with a price panel, a volume panel and optional indicator panels. On a product change
 * the view clears the chart, builds the price and volume series and reloads the product's
 * trading-hour table. History rows given to AddHistorialData are folded into bars and stored
 * twice: in the chart series and in priceData, keyed by each bar's start minute. Live quotes from
 * either feed handler are stamped with the server minute and go through ProcessQuoteReceived,
 * which opens a bar for an unseen minute or widens the bar at latestBarKey. A one-shot compensate
 * timer waits for the next whole server minute and then hands over to chartTimer, which adds a
 * carry-forward bar for a minute that ended with no quote. The running open, high, low, close and
 * volume fields are shared by all these paths and always describe the bar being built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

using obmeno.pricefeed;
using obmeno.pricefeed.solace;
using lib.util;

using lib.data;
using lib.service;
using obmeno.info;
using obmeno.ui.stockChartX;
using lib.ui.appform;
using lib.info;
using System.Runtime.CompilerServices;

namespace obmeno.ui
{
    /// <summary>
    /// Chart view built on ViewPriceQuoteDetail. It keeps three pieces of state in step: the chart
    /// control's six series per product (open, high, low, close, bar, volume), the priceData
    /// dictionary of bars by start minute, and the running fields for the newest bar. Most writers
    /// take the priceData lock. Both timers raise their events on this control's thread, so timer
    /// work, quote work and button clicks go through the same paths in turn.
    /// </summary>
    public class ViewPriceQuoteM4DayChart : ViewPriceQuoteDetail
    {
        #region instance variables

        /// <summary>
        /// Name and type of the chart item last left-clicked. axStockChartX1_ItemLeftClick records
        /// them and btnClearLine_Click reads them to decide whether to remove an indicator series
        /// or a drawn object.
        /// </summary>
        private string objectName = String.Empty;
        private STOCKCHARTXLib.ObjectType objectType;
        /// <summary>
        /// Last mouse position over the chart, in pixels, from axStockChartX1_MouseMoveEvent.
        /// axStockChartX1_ClickEvent turns posY into a price when it places a horizontal line.
        /// </summary>
        private int posX;
        private int posY;
        /// <summary>
        /// Set from the product row's product_id on each product change. solace_PriceQuoteReceived
        /// drops any message whose "exchange:product" text differs from it.
        /// </summary>
        private string currentProductID = String.Empty;
        /// <summary>
        /// Running open, high, low and close of the bar being built, with volume below. Zero means
        /// "not set yet": AddHistorialData zeroes them after closing each bar, AddBar seeds all
        /// four from a new bar's price, and UpdateCurrentBar widens them tick by tick.
        /// </summary>
        private double openPrice;
        private double highPrice;
        private double lowPrice;
        private double closePrice;
        private double volume;
        /// <summary>
        /// Previous day-volume value seen by solace_PriceQuoteReceived, which passes on only the
        /// rise above it. 0 means no value seen since the last reset, so the first message after a
        /// product change contributes no volume.
        /// </summary>
        private double lastDayVolume = 0;
        /// <summary>
        /// Prefix of every series name used by live updates, e.g. "ABCM4.close". initStockChart
        /// sets it. AddHistorialData takes its prefix as a parameter instead, so history and live
        /// bars land in the same series only when both prefixes are equal.
        /// </summary>
        private string productCode = String.Empty;
        /// <summary>
        /// Seconds are always written as "00", so every time in a minute maps to one key.
        /// </summary>
        private string timeFormat = "yyyy-MM-dd HH:mm:00";
        /// <summary>
        /// Key of the newest bar in priceData; UpdateCurrentBar edits this bar and AddLastCloseBar
        /// reads its close.
        /// </summary>
        private DateTime latestBarKey = DateTime.Now;
        /// <summary>
        /// Last O/H/L/C text built by setTitle. The zoom and scroll handlers redraw the label from
        /// this text without recomputing it.
        /// </summary>
        private string chartInfoLabel = String.Empty;
        /// <summary>
        /// Minutes per bar, set to 1, 5, 15 or 30 by the period menu. AddHistorialData and
        /// chartTimerEvent use it as a modulus on clock minutes, so it is kept as a whole number of
        /// minutes.
        /// </summary>
        private double barInterval = 1;     //default 1 minute
        /// <summary>
        /// Series type that initStockChart and refreshChartType apply to the open, high, low and
        /// close series. It starts as candles, matching the checked Candle Stick menu item.
        /// </summary>
        private STOCKCHARTXLib.SeriesType chartType = STOCKCHARTXLib.SeriesType.stCandleChart;
        /// <summary>
        /// Index of the price panel returned by AddChartPanel in initStockChart. DrawPriceIndicator
        /// adds overlays to it. resetChart sets it back to 0.
        /// </summary>
        private int mainPanel = 0;
        /// <summary>
        /// True only while AppendBar or UpdateCurrentBar is writing series values.
        /// btnSpeedLines_Click and btnFibonacciRetracements_Click read it.
        /// </summary>
        private bool isChartUpdating = false;
        /// <summary>
        /// Toggled by btnToggleFocus_Click, which swaps the button image to match. It starts true
        /// with the TurnOn image.
        /// </summary>
        private bool isFocusUpdating = true;
        /// <summary>
        /// When true, axStockChartX1_ClickEvent turns the next chart click into a horizontal line
        /// at the clicked price and then clears the flag.
        /// </summary>
        private bool isDrawingHorizontal = false;
        /// <summary>
        /// Set when a user trend line is started from the button or the menu, and cleared by
        /// axStockChartX1_UserDrawingComplete. While it is true, UserNotEditing holds back chart
        /// writes.
        /// </summary>
        private bool isTrendLineDrawing = false;
        /// <summary>
        /// Bars keyed by start minute in timeFormat; timer, feed and UI threads use it under a lock
        /// on this dictionary.
        /// </summary>
        private Dictionary<String, BarData> priceData = new Dictionary<String, BarData>();
        /// <summary>
        /// Trading period text per "exchange|product_group|weekday" key. It is rebuilt from the
        /// database on each product change.
        /// </summary>
        private Dictionary<String, String> tradingHours = new Dictionary<String, String>();
        /// <summary>
        /// Minute tick that adds carry-forward bars. chartTimerEvent re-arms its interval on each
        /// tick to the next whole server minute.
        /// </summary>
        private System.Timers.Timer chartTimer = new System.Timers.Timer();
        /// <summary>
        /// One-shot delay from the end of a history load to the next whole server minute. Its
        /// handler switches itself off and enables chartTimer.
        /// </summary>
        private System.Timers.Timer compensateTimer = new System.Timers.Timer();
        private int visibleRecordCnt = 180; //for initiating display, equalize to the number of trading hour
        private bool exiting = false;       // true = window is closing.  Don't update chart

        #endregion
        #region Generated code

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private lib.ui.control.UIButton btnShiftRight;
        private lib.ui.control.UIButton btnShiftLeft;
        private lib.ui.control.UIButton btnZoomOut;
        private lib.ui.control.UIButton btnZoomIn;
        private AxSTOCKCHARTXLib.AxStockChartX axStockChartX1;
        private lib.ui.control.UIButton btnChartSetting;
        private lib.ui.control.UIButton btnPointer;
        private lib.ui.control.UIButton btnShowCrosshair;
        private lib.ui.control.UIButton btnSave;
        private lib.ui.control.UIButton btnPrint;
        private lib.ui.control.UIButton btnClearLine;
        private lib.ui.control.UIButton btnMaxValue;
        private lib.ui.control.UIButton btnDrawHorizontalLine;
        private lib.ui.control.UIButton btnFibonacciRetracements;
        private lib.ui.control.UIButton btnMinValue;
        private lib.ui.control.UIButton btnSpeedLines;
        private lib.ui.control.UIContextMenu ContextMenuChart;
        private MenuItem mnHideMenu;
        private MenuItem mnChartPeriod;
        private MenuItem mnAddPriceInd;
        private MenuItem mnAddTechInd;
        private MenuItem menuItem10;
        private MenuItem mnShowCrosshair;
        private MenuItem mnAddTrendLine;
        private MenuItem menuItem13;
        private MenuItem mnChooseFrColor;
        private MenuItem mnChooseBgColor;
        private MenuItem mnChooseUpColor;
        private MenuItem mnChooseDnColor;
        private MenuItem mnChooseLineColor;
        private ColorDialog colorDialog1;
        private MenuItem mnInt1min;
        private MenuItem mnInt5min;
        private MenuItem mnInt15min;
        private MenuItem mnInt30min;
        private MenuItem mnPrIndSMA;
        private MenuItem mnPrIndEMA;
        private MenuItem mnPrIndTMA;
        private MenuItem mnPrIndWMA;
        private MenuItem mnPrIndBB;
        private MenuItem mnPrIndSAR;
        private SaveFileDialog saveFileDialog1;
        private MenuItem mnRSI;
        private MenuItem mnWR;
        private MenuItem mnMACD;
        private MenuItem mnROC;
        private MenuItem menuItem1;
        private MenuItem mnTypeCandle;
        private MenuItem mnTypeLine;
        private MenuItem mnTypeBar;
        private lib.ui.control.UIButton btnDrawTrendLine;
        private lib.ui.control.UIButton btnToggleFocus;
        /// <summary>
        /// Designer layout. It creates the header buttons (only print, save and clear-line are
        /// visible), the chart control filling panelContent, and the context menu with its period,
        /// type, indicator and color items. It wires every handler, including
        /// receiver.MessageReceived and the view's Load, ProductChanged, BeforeExit and AfterExit
        /// events.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteM4DayChart));
            this.btnShiftRight = new lib.ui.control.UIButton();
            this.btnShiftLeft = new lib.ui.control.UIButton();
            this.axStockChartX1 = new AxSTOCKCHARTXLib.AxStockChartX();
            this.ContextMenuChart = new lib.ui.control.UIContextMenu();
            this.mnHideMenu = new MenuItem();
            this.menuItem1 = new MenuItem();
            this.mnTypeCandle = new MenuItem();
            this.mnTypeLine = new MenuItem();
            this.mnTypeBar = new MenuItem();
            this.mnChartPeriod = new MenuItem();
            this.mnInt1min = new MenuItem();
            this.mnInt5min = new MenuItem();
            this.mnInt15min = new MenuItem();
            this.mnInt30min = new MenuItem();
            this.mnAddPriceInd = new MenuItem();
            this.mnPrIndSMA = new MenuItem();
            this.mnPrIndEMA = new MenuItem();
            this.mnPrIndTMA = new MenuItem();
            this.mnPrIndWMA = new MenuItem();
            this.mnPrIndBB = new MenuItem();
            this.mnPrIndSAR = new MenuItem();
            this.mnAddTechInd = new MenuItem();
            this.mnRSI = new MenuItem();
            this.mnWR = new MenuItem();
            this.mnMACD = new MenuItem();
            this.mnROC = new MenuItem();
            this.menuItem10 = new MenuItem();
            this.mnShowCrosshair = new MenuItem();
            this.mnAddTrendLine = new MenuItem();
            this.menuItem13 = new MenuItem();
            this.mnChooseFrColor = new MenuItem();
            this.mnChooseBgColor = new MenuItem();
            this.mnChooseUpColor = new MenuItem();
            this.mnChooseDnColor = new MenuItem();
            this.mnChooseLineColor = new MenuItem();
            this.colorDialog1 = new ColorDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.btnToggleFocus = new lib.ui.control.UIButton();
            this.btnDrawTrendLine = new lib.ui.control.UIButton();
            this.btnSpeedLines = new lib.ui.control.UIButton();
            this.btnDrawHorizontalLine = new lib.ui.control.UIButton();
            this.btnFibonacciRetracements = new lib.ui.control.UIButton();
            this.btnMinValue = new lib.ui.control.UIButton();
            this.btnMaxValue = new lib.ui.control.UIButton();
            this.btnPrint = new lib.ui.control.UIButton();
            this.btnClearLine = new lib.ui.control.UIButton();
            this.btnPointer = new lib.ui.control.UIButton();
            this.btnShowCrosshair = new lib.ui.control.UIButton();
            this.btnSave = new lib.ui.control.UIButton();
            this.btnChartSetting = new lib.ui.control.UIButton();
            this.btnZoomOut = new lib.ui.control.UIButton();
            this.btnZoomIn = new lib.ui.control.UIButton();
            this.panelHeader.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axStockChartX1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtExchange
            // 
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout2;
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.btnToggleFocus);
            this.panelHeader.Controls.Add(this.btnDrawTrendLine);
            this.panelHeader.Controls.Add(this.btnSpeedLines);
            this.panelHeader.Controls.Add(this.btnDrawHorizontalLine);
            this.panelHeader.Controls.Add(this.btnFibonacciRetracements);
            this.panelHeader.Controls.Add(this.btnMinValue);
            this.panelHeader.Controls.Add(this.btnMaxValue);
            this.panelHeader.Controls.Add(this.btnPrint);
            this.panelHeader.Controls.Add(this.btnClearLine);
            this.panelHeader.Controls.Add(this.btnPointer);
            this.panelHeader.Controls.Add(this.btnShowCrosshair);
            this.panelHeader.Controls.Add(this.btnSave);
            this.panelHeader.Controls.Add(this.btnChartSetting);
            this.panelHeader.Controls.Add(this.btnShiftRight);
            this.panelHeader.Controls.Add(this.btnShiftLeft);
            this.panelHeader.Controls.Add(this.btnZoomOut);
            this.panelHeader.Controls.Add(this.btnZoomIn);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeader.Size = new System.Drawing.Size(971, 25);
            this.panelHeader.Controls.SetChildIndex(this.txtExchange, 0);
            this.panelHeader.Controls.SetChildIndex(this.lblDisplayName, 0);
            this.panelHeader.Controls.SetChildIndex(this.txtProductCode, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnZoomIn, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnZoomOut, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnShiftLeft, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnShiftRight, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnChartSetting, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnSave, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnShowCrosshair, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnPointer, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnClearLine, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnPrint, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnMaxValue, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnMinValue, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnFibonacciRetracements, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnDrawHorizontalLine, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnSpeedLines, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnDrawTrendLine, 0);
            this.panelHeader.Controls.SetChildIndex(this.btnToggleFocus, 0);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.axStockChartX1);
            this.panelContent.Location = new System.Drawing.Point(0, 31);
            this.panelContent.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelContent.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.panelContent.Size = new System.Drawing.Size(979, 525);
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Size = new System.Drawing.Size(791, 23);
            // 
            // receiver
            // 
            this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
            // 
            // btnShiftRight
            // 
            this.btnShiftRight.imageSize = new System.Drawing.Size(24, 24);
            this.btnShiftRight.Location = new System.Drawing.Point(376, -1);
            this.btnShiftRight.Name = "btnShiftRight";
            this.btnShiftRight.Size = new System.Drawing.Size(25, 25);
            this.btnShiftRight.TabIndex = 32;
            this.btnShiftRight.Text = ">";
            this.btnShiftRight.UseVisualStyleBackColor = true;
            this.btnShiftRight.Visible = false;
            this.btnShiftRight.Click += new System.EventHandler(this.btnShiftRight_Click);
            // 
            // btnShiftLeft
            // 
            this.btnShiftLeft.imageSize = new System.Drawing.Size(24, 24);
            this.btnShiftLeft.Location = new System.Drawing.Point(345, -1);
            this.btnShiftLeft.Name = "btnShiftLeft";
            this.btnShiftLeft.Size = new System.Drawing.Size(25, 25);
            this.btnShiftLeft.TabIndex = 31;
            this.btnShiftLeft.Text = "<";
            this.btnShiftLeft.UseVisualStyleBackColor = true;
            this.btnShiftLeft.Visible = false;
            this.btnShiftLeft.Click += new System.EventHandler(this.btnShiftLeft_Click);
            // 
            // axStockChartX1
            // 
            this.axStockChartX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axStockChartX1.Enabled = true;
            this.axStockChartX1.Location = new System.Drawing.Point(0, 0);
            this.axStockChartX1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.axStockChartX1.Name = "axStockChartX1";
            this.axStockChartX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axStockChartX1.OcxState")));
            this.axStockChartX1.Size = new System.Drawing.Size(979, 519);
            this.axStockChartX1.TabIndex = 0;
            this.axStockChartX1.Zoom += new System.EventHandler(this.axStockChartX1_Zoom);
            this.axStockChartX1.MouseMoveEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEventHandler(this.axStockChartX1_MouseMoveEvent);
            this.axStockChartX1.Scroll += new System.EventHandler(this.axStockChartX1_Scroll);
            this.axStockChartX1.ItemLeftClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemLeftClickEventHandler(this.axStockChartX1_ItemLeftClick);
            this.axStockChartX1.UserDrawingComplete += new AxSTOCKCHARTXLib._DStockChartXEvents_UserDrawingCompleteEventHandler(this.axStockChartX1_UserDrawingComplete);
            this.axStockChartX1.PaintEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_PaintEventHandler(this.axStockChartX1_PaintEvent);
            this.axStockChartX1.ClickEvent += new EventHandler(this.axStockChartX1_ClickEvent);
            // 
            // ContextMenuChart
            // 
            this.ContextMenuChart.MenuItems.AddRange(new MenuItem[] {
            this.mnHideMenu,
            this.menuItem1,
            this.mnChartPeriod,
            this.mnAddPriceInd,
            this.mnAddTechInd,
            this.menuItem10,
            this.mnShowCrosshair,
            this.mnAddTrendLine,
            this.menuItem13,
            this.mnChooseFrColor,
            this.mnChooseBgColor,
            this.mnChooseUpColor,
            this.mnChooseDnColor,
            this.mnChooseLineColor});
            // 
            // mnHideMenu
            // 
            this.mnHideMenu.Index = 0;
            this.mnHideMenu.Text = "Menu Bar";
            this.mnHideMenu.Click += new System.EventHandler(this.mnHideMenu_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.MenuItems.AddRange(new MenuItem[] {
            this.mnTypeCandle,
            this.mnTypeLine,
            this.mnTypeBar});
            this.menuItem1.Text = "Chart Type";
            this.menuItem1.Visible = false;
            // 
            // mnTypeCandle
            // 
            this.mnTypeCandle.Checked = true;
            this.mnTypeCandle.Index = 0;
            this.mnTypeCandle.Text = "Candle Stick";
            this.mnTypeCandle.Click += new System.EventHandler(this.mnTypeCandle_Click);
            // 
            // mnTypeLine
            // 
            this.mnTypeLine.Index = 1;
            this.mnTypeLine.Text = "Line";
            this.mnTypeLine.Click += new System.EventHandler(this.mnTypeLine_Click);
            // 
            // mnTypeBar
            // 
            this.mnTypeBar.Index = 2;
            this.mnTypeBar.Text = "Bar Chart";
            this.mnTypeBar.Click += new System.EventHandler(this.mnTypeBar_Click);
            // 
            // mnChartPeriod
            // 
            this.mnChartPeriod.Index = 2;
            this.mnChartPeriod.MenuItems.AddRange(new MenuItem[] {
            this.mnInt1min,
            this.mnInt5min,
            this.mnInt15min,
            this.mnInt30min});
            this.mnChartPeriod.Text = "Chart Period";
            this.mnChartPeriod.Visible = false;
            // 
            // mnInt1min
            // 
            this.mnInt1min.Checked = true;
            this.mnInt1min.Index = 0;
            this.mnInt1min.Text = "1 Minute";
            this.mnInt1min.Click += new System.EventHandler(this.mnInt1min_Click);
            // 
            // mnInt5min
            // 
            this.mnInt5min.Index = 1;
            this.mnInt5min.Text = "5 Minutes";
            this.mnInt5min.Click += new System.EventHandler(this.mnInt5min_Click);
            // 
            // mnInt15min
            // 
            this.mnInt15min.Index = 2;
            this.mnInt15min.Text = "15 Minutes";
            this.mnInt15min.Click += new System.EventHandler(this.mnInt15min_Click);
            // 
            // mnInt30min
            // 
            this.mnInt30min.Index = 3;
            this.mnInt30min.Text = "30 Minutes";
            this.mnInt30min.Click += new System.EventHandler(this.mnInt30min_Click);
            // 
            // mnAddPriceInd
            // 
            this.mnAddPriceInd.Index = 3;
            this.mnAddPriceInd.MenuItems.AddRange(new MenuItem[] {
            this.mnPrIndSMA,
            this.mnPrIndEMA,
            this.mnPrIndTMA,
            this.mnPrIndWMA,
            this.mnPrIndBB,
            this.mnPrIndSAR});
            this.mnAddPriceInd.Text = "Add Price Indicator";
            // 
            // mnPrIndSMA
            // 
            this.mnPrIndSMA.Index = 0;
            this.mnPrIndSMA.Text = "Simple Moving Average (SMA)";
            this.mnPrIndSMA.Click += new System.EventHandler(this.mnPrIndSMA_Click);
            // 
            // mnPrIndEMA
            // 
            this.mnPrIndEMA.Index = 1;
            this.mnPrIndEMA.Text = "Exponential Moving Average (EMA)";
            this.mnPrIndEMA.Click += new System.EventHandler(this.mnPrIndEMA_Click);
            // 
            // mnPrIndTMA
            // 
            this.mnPrIndTMA.Index = 2;
            this.mnPrIndTMA.Text = "Triangular Moving Average (TMA)";
            this.mnPrIndTMA.Click += new System.EventHandler(this.mnPrIndTMA_Click);
            // 
            // mnPrIndWMA
            // 
            this.mnPrIndWMA.Index = 3;
            this.mnPrIndWMA.Text = "Weighted Moving Average (WMA)";
            this.mnPrIndWMA.Click += new System.EventHandler(this.mnPrIndWMA_Click);
            // 
            // mnPrIndBB
            // 
            this.mnPrIndBB.Index = 4;
            this.mnPrIndBB.Text = "Bollinger Band";
            this.mnPrIndBB.Click += new System.EventHandler(this.mnPrIndBB_Click);
            // 
            // mnPrIndSAR
            // 
            this.mnPrIndSAR.Index = 5;
            this.mnPrIndSAR.Text = "Parabolic Stop and Reverse (SAR)";
            this.mnPrIndSAR.Click += new System.EventHandler(this.mnPrIndSAR_Click);
            // 
            // mnAddTechInd
            // 
            this.mnAddTechInd.Index = 4;
            this.mnAddTechInd.MenuItems.AddRange(new MenuItem[] {
            this.mnRSI,
            this.mnWR,
            this.mnMACD,
            this.mnROC});
            this.mnAddTechInd.Text = "Add Technical Indicator";
            // 
            // mnRSI
            // 
            this.mnRSI.Index = 0;
            this.mnRSI.Text = "Relative Strength Index (RSI)";
            this.mnRSI.Click += new System.EventHandler(this.mnRSI_Click);
            // 
            // mnWR
            // 
            this.mnWR.Index = 1;
            this.mnWR.Text = "Williams %R";
            this.mnWR.Click += new System.EventHandler(this.mnWR_Click);
            // 
            // mnMACD
            // 
            this.mnMACD.Index = 2;
            this.mnMACD.Text = "MACD";
            this.mnMACD.Click += new System.EventHandler(this.mnMACD_Click);
            // 
            // mnROC
            // 
            this.mnROC.Index = 3;
            this.mnROC.Text = "Rate of Change (ROC)";
            this.mnROC.Click += new System.EventHandler(this.mnROC_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 5;
            this.menuItem10.Text = "-";
            // 
            // mnShowCrosshair
            // 
            this.mnShowCrosshair.Index = 6;
            this.mnShowCrosshair.Text = "Show Crosshair";
            this.mnShowCrosshair.Visible = false;
            this.mnShowCrosshair.Click += new System.EventHandler(this.mnShowCrosshair_Click);
            // 
            // mnAddTrendLine
            // 
            this.mnAddTrendLine.Index = 7;
            this.mnAddTrendLine.Text = "Add Trend Line";
            this.mnAddTrendLine.Visible = false;
            this.mnAddTrendLine.Click += new System.EventHandler(this.mnAddTrendLine_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 8;
            this.menuItem13.Text = "-";
            // 
            // mnChooseFrColor
            // 
            this.mnChooseFrColor.Index = 9;
            this.mnChooseFrColor.Text = "Choose Fore Color";
            this.mnChooseFrColor.Click += new System.EventHandler(this.mnChooseFrColor_Click);
            // 
            // mnChooseBgColor
            // 
            this.mnChooseBgColor.Index = 10;
            this.mnChooseBgColor.Text = "Choose Background Color";
            this.mnChooseBgColor.Click += new System.EventHandler(this.mnChooseBgColor_Click);
            // 
            // mnChooseUpColor
            // 
            this.mnChooseUpColor.Index = 11;
            this.mnChooseUpColor.Text = "Choose Up Tick Color";
            this.mnChooseUpColor.Click += new System.EventHandler(this.mnChooseUpColor_Click);
            // 
            // mnChooseDnColor
            // 
            this.mnChooseDnColor.Index = 12;
            this.mnChooseDnColor.Text = "Choose Dn Tick Color";
            this.mnChooseDnColor.Click += new System.EventHandler(this.mnChooseDnColor_Click);
            // 
            // mnChooseLineColor
            // 
            this.mnChooseLineColor.Index = 13;
            this.mnChooseLineColor.Text = "Choose Line Color";
            this.mnChooseLineColor.Click += new System.EventHandler(this.mnChooseLineColor_Click);
            // 
            // btnToggleFocus
            // 
            this.btnToggleFocus.Image = global::obmeno.Properties.Resources.TurnOn;
            this.btnToggleFocus.imageSize = new System.Drawing.Size(4, 4);
            this.btnToggleFocus.Location = new System.Drawing.Point(686, -1);
            this.btnToggleFocus.Name = "btnToggleFocus";
            this.btnToggleFocus.Size = new System.Drawing.Size(25, 25);
            this.btnToggleFocus.TabIndex = 56;
            this.btnToggleFocus.Text = "";
            this.btnToggleFocus.UseVisualStyleBackColor = true;
            this.btnToggleFocus.Visible = false;
            this.btnToggleFocus.Click += new System.EventHandler(this.btnToggleFocus_Click);
            // 
            // btnDrawTrendLine
            // 
            this.btnDrawTrendLine.Image = global::obmeno.Properties.Resources.DrawLine;
            this.btnDrawTrendLine.imageSize = new System.Drawing.Size(4, 4);
            this.btnDrawTrendLine.Location = new System.Drawing.Point(438, -1);
            this.btnDrawTrendLine.Name = "btnDrawTrendLine";
            this.btnDrawTrendLine.Size = new System.Drawing.Size(25, 25);
            this.btnDrawTrendLine.TabIndex = 55;
            this.btnDrawTrendLine.Text = "";
            this.btnDrawTrendLine.UseVisualStyleBackColor = true;
            this.btnDrawTrendLine.Visible = false;
            this.btnDrawTrendLine.Click += new System.EventHandler(this.btnDrawTrendLine_Click);
            // 
            // btnSpeedLines
            // 
            this.btnSpeedLines.Image = global::obmeno.Properties.Resources.SpeedLine;
            this.btnSpeedLines.imageSize = new System.Drawing.Size(4, 4);
            this.btnSpeedLines.Location = new System.Drawing.Point(500, -1);
            this.btnSpeedLines.Name = "btnSpeedLines";
            this.btnSpeedLines.Size = new System.Drawing.Size(25, 25);
            this.btnSpeedLines.TabIndex = 54;
            this.btnSpeedLines.Text = "";
            this.btnSpeedLines.UseVisualStyleBackColor = true;
            this.btnSpeedLines.Visible = false;
            this.btnSpeedLines.Click += new System.EventHandler(this.btnSpeedLines_Click);
            // 
            // btnDrawHorizontalLine
            // 
            this.btnDrawHorizontalLine.Image = global::obmeno.Properties.Resources.DrawTrendLine;
            this.btnDrawHorizontalLine.imageSize = new System.Drawing.Size(4, 4);
            this.btnDrawHorizontalLine.Location = new System.Drawing.Point(407, -1);
            this.btnDrawHorizontalLine.Name = "btnDrawHorizontalLine";
            this.btnDrawHorizontalLine.Size = new System.Drawing.Size(25, 25);
            this.btnDrawHorizontalLine.TabIndex = 53;
            this.btnDrawHorizontalLine.Text = "";
            this.btnDrawHorizontalLine.UseVisualStyleBackColor = true;
            this.btnDrawHorizontalLine.Visible = false;
            this.btnDrawHorizontalLine.Click += new System.EventHandler(this.btnDrawHorizontalLine_Click);
            // 
            // btnFibonacciRetracements
            // 
            this.btnFibonacciRetracements.Image = global::obmeno.Properties.Resources.GoldenRatio;
            this.btnFibonacciRetracements.imageSize = new System.Drawing.Size(4, 4);
            this.btnFibonacciRetracements.Location = new System.Drawing.Point(469, -1);
            this.btnFibonacciRetracements.Name = "btnFibonacciRetracements";
            this.btnFibonacciRetracements.Size = new System.Drawing.Size(25, 25);
            this.btnFibonacciRetracements.TabIndex = 52;
            this.btnFibonacciRetracements.Text = "";
            this.btnFibonacciRetracements.UseVisualStyleBackColor = true;
            this.btnFibonacciRetracements.Visible = false;
            this.btnFibonacciRetracements.Click += new System.EventHandler(this.btnFibonacciRetracements_Click);
            // 
            // btnMinValue
            // 
            this.btnMinValue.Image = global::obmeno.Properties.Resources.MinValue1;
            this.btnMinValue.imageSize = new System.Drawing.Size(4, 4);
            this.btnMinValue.Location = new System.Drawing.Point(593, -1);
            this.btnMinValue.Name = "btnMinValue";
            this.btnMinValue.Size = new System.Drawing.Size(25, 25);
            this.btnMinValue.TabIndex = 51;
            this.btnMinValue.Text = "";
            this.btnMinValue.UseVisualStyleBackColor = true;
            this.btnMinValue.Visible = false;
            this.btnMinValue.Click += new System.EventHandler(this.btnMinValue_Click);
            // 
            // btnMaxValue
            // 
            this.btnMaxValue.Image = global::obmeno.Properties.Resources.MaxValue1;
            this.btnMaxValue.imageSize = new System.Drawing.Size(4, 4);
            this.btnMaxValue.Location = new System.Drawing.Point(562, -1);
            this.btnMaxValue.Name = "btnMaxValue";
            this.btnMaxValue.Size = new System.Drawing.Size(25, 25);
            this.btnMaxValue.TabIndex = 50;
            this.btnMaxValue.Text = "";
            this.btnMaxValue.UseVisualStyleBackColor = true;
            this.btnMaxValue.Visible = false;
            this.btnMaxValue.Click += new System.EventHandler(this.btnMaxValue_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::obmeno.Properties.Resources.Printer2;
            this.btnPrint.imageSize = new System.Drawing.Size(4, 4);
            this.btnPrint.Location = new System.Drawing.Point(190, -1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(25, 25);
            this.btnPrint.TabIndex = 49;
            this.btnPrint.Text = "";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClearLine
            // 
            this.btnClearLine.Image = global::obmeno.Properties.Resources.RemoveAll3;
            this.btnClearLine.imageSize = new System.Drawing.Size(4, 4);
            this.btnClearLine.Location = new System.Drawing.Point(531, -1);
            this.btnClearLine.Name = "btnClearLine";
            this.btnClearLine.Size = new System.Drawing.Size(25, 25);
            this.btnClearLine.TabIndex = 48;
            this.btnClearLine.Text = "";
            this.btnClearLine.UseVisualStyleBackColor = true;
            this.btnClearLine.Click += new System.EventHandler(this.btnClearLine_Click);
            // 
            // btnPointer
            // 
            this.btnPointer.Image = global::obmeno.Properties.Resources.Pointer3;
            this.btnPointer.imageSize = new System.Drawing.Size(4, 4);
            this.btnPointer.Location = new System.Drawing.Point(624, -2);
            this.btnPointer.Name = "btnPointer";
            this.btnPointer.Size = new System.Drawing.Size(25, 25);
            this.btnPointer.TabIndex = 47;
            this.btnPointer.Text = "";
            this.btnPointer.UseVisualStyleBackColor = true;
            this.btnPointer.Visible = false;
            this.btnPointer.Click += new System.EventHandler(this.btnPointer_Click);
            // 
            // btnShowCrosshair
            // 
            this.btnShowCrosshair.Image = global::obmeno.Properties.Resources.CrossHair2;
            this.btnShowCrosshair.imageSize = new System.Drawing.Size(24, 24);
            this.btnShowCrosshair.Location = new System.Drawing.Point(252, -1);
            this.btnShowCrosshair.Name = "btnShowCrosshair";
            this.btnShowCrosshair.Size = new System.Drawing.Size(25, 25);
            this.btnShowCrosshair.TabIndex = 46;
            this.btnShowCrosshair.Text = "";
            this.btnShowCrosshair.UseVisualStyleBackColor = true;
            this.btnShowCrosshair.Visible = false;
            this.btnShowCrosshair.Click += new System.EventHandler(this.btnShowCrosshair_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::obmeno.Properties.Resources.SaveAs3;
            this.btnSave.imageSize = new System.Drawing.Size(24, 24);
            this.btnSave.Location = new System.Drawing.Point(221, -1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(25, 25);
            this.btnSave.TabIndex = 45;
            this.btnSave.Text = "";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnChartSetting
            // 
            this.btnChartSetting.Image = global::obmeno.Properties.Resources.ChartSettings3;
            this.btnChartSetting.imageSize = new System.Drawing.Size(24, 24);
            this.btnChartSetting.Location = new System.Drawing.Point(655, 0);
            this.btnChartSetting.Name = "btnChartSetting";
            this.btnChartSetting.Size = new System.Drawing.Size(25, 25);
            this.btnChartSetting.TabIndex = 44;
            this.btnChartSetting.Text = "";
            this.btnChartSetting.UseVisualStyleBackColor = true;
            this.btnChartSetting.Visible = false;
            this.btnChartSetting.Click += new System.EventHandler(this.btnChartSetting_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Image = global::obmeno.Properties.Resources.ZoomOut3;
            this.btnZoomOut.imageSize = new System.Drawing.Size(24, 24);
            this.btnZoomOut.Location = new System.Drawing.Point(314, -1);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(25, 25);
            this.btnZoomOut.TabIndex = 30;
            this.btnZoomOut.Text = "";
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Visible = false;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Image = global::obmeno.Properties.Resources.ZoomIn3;
            this.btnZoomIn.imageSize = new System.Drawing.Size(24, 24);
            this.btnZoomIn.Location = new System.Drawing.Point(283, -1);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(25, 25);
            this.btnZoomIn.TabIndex = 29;
            this.btnZoomIn.Text = "";
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Visible = false;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // ViewPriceQuoteM4DayChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ViewPriceQuoteM4DayChart";
            this.Size = new System.Drawing.Size(979, 556);
            this.Load += new System.EventHandler(this.ViewPriceQuoteM4DayChart_Load);
            this.ProductChanged += new System.EventHandler(this.ViewPriceQuoteM4DayChart_ProductChanged);
            this.BeforeExit += new System.ComponentModel.CancelEventHandler(this.ViewPriceQuoteM4DayChart_BeforeExit);
            this.AfterExit += new System.EventHandler(this.ViewPriceQuoteM4DayChart_AfterExit);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axStockChartX1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here. ViewPriceQuoteM4DayChart_AfterExit stops
            // and disposes the timers.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region constructor
        
        /// <summary>
        /// Builds the controls and clears the running bar. Both timers are wired to their handlers
        /// but start disabled. AddHistorialData decides which one to enable once history is loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewPriceQuoteM4DayChart()
        {
            InitializeComponent();
            this.openPrice = 0;
            this.highPrice = 0;
            this.lowPrice = 0;
            this.closePrice = 0;
            this.volume = 0;
            this.barInterval = 1;
            this.mainPanel = 0;
            // SynchronizingObject marshals each Elapsed event onto this control's thread. Timer
            // handlers therefore run on the same thread as button clicks and chart events rather
            // than on a thread-pool thread.
            this.chartTimer.SynchronizingObject = this;
            this.compensateTimer.SynchronizingObject = this;
            this.chartTimer.Elapsed += this.chartTimerEvent;
            // The interval is re-set after each tick so later ticks land on whole minutes of
            // server time.
            this.chartTimer.Interval = 60000;   //fixed to 1 minute
            // chartTimer stays off until AddHistorialData starts it directly, or until
            // compensateTimerEvent starts it.
            this.chartTimer.Enabled = false;
            this.compensateTimer.Elapsed += this.compensateTimerEvent;
            this.compensateTimer.Interval = 60000;
            this.compensateTimer.Enabled = false;
        }

        #endregion

        #region form event methods
        
        /// <summary>
        /// Fetches the user remarks from the security service before the base UI setup runs. Then
        /// it sets the base view's context menu to this chart's menu, which btnChartSetting_Click
        /// shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            ISecurityService secSvc = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
            secSvc.getUserRemarks();
            base.initializeUI();
            this.contextMenu = this.ContextMenuChart;
        }

        //clear all data, to get ready for new chart display
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resetChart()
        {
            this.openPrice = 0;
            this.highPrice = 0;
            this.lowPrice = 0;
            this.closePrice = 0;
            this.volume = 0;
            this.mainPanel = 0;
            this.lastDayVolume = 0;
            // Stopping chartTimer here means no carry-forward bar is added for the old product
            // between this reset and the next history load.
            this.chartTimer.Enabled = false;
            this.axStockChartX1.RemoveAllSeries();
            // The stored bars are dropped along with the chart series, so the two start empty
            // together. With priceData empty, the first live bar goes through AddInitRealtimeBar
            // in AddBar.
            this.priceData.Clear();
        }

        /// <summary>
        /// Reports false for every exchange code passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isExchangeSupported(string a_exchange)
        {
            return false;
        }

        /// <summary>
        /// Forwards a debug message to Library.debugOut with this view as its source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteM4DayChart_ProductChanged(object sender, EventArgs e)
        {
            DataRow productRow = OBMENOClientInfo.getProductByCode(this.currentExchange, this.currentProductCode);
            String productID = productRow["product_id"].ToString();
            // resetChart runs before initStockChart so the old series and bars are cleared before
            // the new product's series are built.
            resetChart();
            this.Text = productID + " " + productRow["name"].ToString();
            this.currentProductID = productID;
            // The product code, not productID, is passed on. initStockChart stores it in
            // productCode, the prefix of every series name that live updates write to.
            initStockChart(currentExchange, currentProductCode);
            DateTime serverTime = UIMainForm.activeMainForm.serverClock.getServerDate();
            DateTime startTime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day, 0, 0, 0);
            DateTime endTime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day, 23, 59, 59);
            ParameterRow parameter = new ParameterRow();
            // A product code shorter than two characters makes the product_group Substring below
            // throw ArgumentOutOfRangeException before the query runs.
            parameter.addParameter("exchange_code", this.currentExchange);
            // The product group is the product code without its last two characters, e.g. "ABCM4"
            // gives "ABC".
            parameter.addParameter("product_group", this.currentProductCode.Substring(0, this.currentProductCode.Length - 2));
            // The named query is filtered by exchange_code and product_group. Each returned row
            // must carry the exchange_code, product_group, weekday and trading_period columns read
            // in the loop.
            DataTable tradingHourTable = ClientInfo.CurrentDBEngine.retrieveTable(
                "ViewPriceQuoteSolaceChart.getTradingHour",
                parameter);
            // The table is cleared first so entries for the previous product do not survive. If
            // two rows share a key, the last one read keeps its period.
            this.tradingHours.Clear();
            foreach (DataRow row in tradingHourTable.Select())
            {
                // Trading hours are keyed as "exchange|product_group|weekday".
                String key = row["exchange_code"].ToString() + "|" + row["product_group"].ToString() + "|" + row["weekday"].ToString();
                String val = row["trading_period"].ToString();
                this.tradingHours[key] = val;
            }

        }

        /// <summary>
        /// Folds per-minute history rows into bars of barInterval minutes and appends each bar to
        /// the six series named after a_product_id, storing it in priceData as well. After the
        /// rows, a partly filled bar is appended one interval after the last full bar, and the
        /// title shows the newest bar. The timers are then armed so later bars line up with server
        /// minutes. A null list does nothing at all, not even start a timer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddHistorialData(String a_product_id, ArrayList a_historialChartData)
        {
            if (a_historialChartData != null)
            {
                for (int i = 0; i < a_historialChartData.Count; i++)
                {
                    ChartHistoryData historialData = a_historialChartData[i] as ChartHistoryData;
                    string log = string.Format("open {0}, high {1}, low {2}, close {3}, vol {4}, time {5}\n", historialData.open, historialData.high, historialData.low, historialData.close, historialData.vol, historialData.time);
                    // Zero marks an empty bar, so the first row after a reset sets open, high and
                    // low; a genuine price of zero cannot be told apart from an empty bar.
                    if (this.openPrice == 0.0)
                    {
                        this.openPrice = Library.toDouble(historialData.open);
                    }
                    if (Library.toDouble(historialData.high) > this.highPrice || this.highPrice == 0.0)
                    {
                        this.highPrice = Library.toDouble(historialData.high);
                    }
                    if (Library.toDouble(historialData.low) < this.lowPrice || this.lowPrice == 0.0)
                    {
                        this.lowPrice = Library.toDouble(historialData.low);
                    }
                    // The close always follows the latest row. The inequality test only skips an
                    // assignment of an equal value.
                    if (Library.toDouble(historialData.close) != this.closePrice)
                    {
                        this.closePrice = Library.toDouble(historialData.close);
                    }
                    // Rows are folded into the running OHLC only after all four prices are
                    // non-zero, so a row with a zero price adds no volume and closes no bar.
                    if (this.openPrice > 0 && this.closePrice >0 && this.highPrice >0 && this.lowPrice >0)
                    {
                        //update precision if need be
                        if (getPricePrecision(this.openPrice) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(this.openPrice);
                        }
                        if (getPricePrecision(this.closePrice) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(this.closePrice);
                        }
                        if (getPricePrecision(this.highPrice) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(this.highPrice);
                        }
                        if (getPricePrecision(this.lowPrice) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(this.lowPrice);
                        }
                        // Volume accumulates over the rows of one bar until that bar closes. A row
                        // that failed the all-positive check above adds nothing.
                        this.volume += Library.toDouble(historialData.vol);
                        // A history row closes a bar when its minute plus one is a multiple of
                        // barInterval, e.g. with barInterval 5 the rows for minutes 4, 9, 14 close
                        // bars; with barInterval 1 every row closes a bar.
                        if ((historialData.time.Minute + 1) % this.barInterval == 0)
                        {
                            // The bar is keyed to its first minute, e.g. a row at 10:09 with
                            // barInterval 5 gives the key 10:05.
                            DateTime timeKey = historialData.time.AddMinutes(1 - this.barInterval);
                            // Seconds are passed as 0 so the chart's date for the bar falls on the
                            // same minute as its priceData key.
                            double jullianTimeKey = this.axStockChartX1.ToJulianDate(timeKey.Year, timeKey.Month, timeKey.Day, timeKey.Hour, timeKey.Minute, 0);
                            BarData bar;
                            bar.jDate = jullianTimeKey;
                            bar.openPrice = this.openPrice;
                            bar.highPrice = this.highPrice;
                            bar.lowPrice = this.lowPrice;
                            bar.closePrice = this.closePrice;
                            bar.volume = volume;
                            this.axStockChartX1.AppendValue(a_product_id + ".open", bar.jDate, bar.openPrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".high", bar.jDate, bar.highPrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".low", bar.jDate, bar.lowPrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".close", bar.jDate, bar.closePrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".bar", bar.jDate, bar.closePrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".volume", bar.jDate, bar.volume);
                            // If the history repeats a minute, the later bar replaces the stored
                            // one in priceData, while the chart series receive a second append for
                            // that date.
                            lock (this.priceData)
                            {
                                if (!priceData.ContainsKey(timeKey.ToString(this.timeFormat)))
                                {
                                    priceData.Add(timeKey.ToString(this.timeFormat), bar);
                                }
                                else
                                {
                                    priceData[timeKey.ToString(this.timeFormat)] = bar;
                                }
                            }
                            // Clearing the running values makes the next row open a fresh bar.
                            this.openPrice = 0.0;
                            this.highPrice = 0.0;
                            this.lowPrice = 0.0;
                            this.closePrice = 0.0;
                            this.volume = 0.0;
                            // latestBarKey ends on the start minute of the last completed bar. The
                            // partial-bar step below places its bar one interval after this key.
                            this.latestBarKey = timeKey;
                        }
                    }
                }
                //Add incomplete bar
                if (this.openPrice != 0.0 || this.closePrice != 0.0)
                {
                    DateTime incompleteTimeKey = this.latestBarKey.AddMinutes(barInterval);
                    double incompleteJullianTimeKey = this.axStockChartX1.ToJulianDate(incompleteTimeKey.Year, incompleteTimeKey.Month, incompleteTimeKey.Day, incompleteTimeKey.Hour, incompleteTimeKey.Minute, 0);
                    BarData incompleteBar;
                    incompleteBar.jDate = incompleteJullianTimeKey;
                    incompleteBar.openPrice = this.openPrice;
                    incompleteBar.highPrice = this.highPrice;
                    incompleteBar.lowPrice = this.lowPrice;
                    incompleteBar.closePrice = this.closePrice;
                    incompleteBar.volume = volume;
                    this.axStockChartX1.AppendValue(a_product_id + ".open", incompleteBar.jDate, incompleteBar.openPrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".high", incompleteBar.jDate, incompleteBar.highPrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".low", incompleteBar.jDate, incompleteBar.lowPrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".close", incompleteBar.jDate, incompleteBar.closePrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".bar", incompleteBar.jDate, incompleteBar.closePrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".volume", incompleteBar.jDate, incompleteBar.volume);
                    lock (this.priceData)
                    {
                        if (!priceData.ContainsKey(incompleteTimeKey.ToString(this.timeFormat)))
                        {
                            priceData.Add(incompleteTimeKey.ToString(this.timeFormat), incompleteBar);
                        }
                        else
                        {
                            priceData[incompleteTimeKey.ToString(this.timeFormat)] = incompleteBar;
                        }
                    }
                    // latestBarKey now points at the partial bar. Live quotes for a minute already
                    // in priceData edit the bar at this key through UpdateCurrentBar.
                    this.latestBarKey = incompleteTimeKey;
                }
                //update titles
                BarData latestBar;
                // TryGetValue skips the title when no bar is stored under latestBarKey, e.g. after
                // an empty list.
                if (priceData.TryGetValue(this.latestBarKey.ToString(this.timeFormat), out latestBar))
                {
                    setTitle(latestBar);
                }

                this.axStockChartX1.Update();

                //start read time and close price out of sync, and update chart by chartTimer & compensateTimer
                DateTime now = UIMainForm.activeMainForm.serverClock.getServerTime();
                if(now.Second !=0)
                {
                    // The compensate timer fires once at the next whole minute of server time,
                    // e.g. at 10:15:42 the interval is (60-42)*1000 = 18000 ms; it then hands over
                    // to chartTimer.
                    compensateTimer.Interval = (60-now.Second)*1000;
                    this.compensateTimer.Enabled = true;
                    this.chartTimer.Enabled = false;
                    // Formatting and reparsing truncates the time to the start of the current
                    // minute so it matches priceData keys.
                    DateTime barKey = Library.toDateTime(now.ToString(this.timeFormat));
                    if (this.barInterval > 1) {
                        barKey.AddMinutes(barKey.Minute % this.barInterval);
                    }
                    // If no bar exists yet for the current minute, one is added at once, carrying
                    // the last close forward, so the chart reaches the present minute before the
                    // first live quote arrives.
                    if (!this.priceData.ContainsKey(barKey.ToString(this.timeFormat))
                        && this.isTradingHour(this.barInterval, now) && !this.isExchangeHoliday(now) && !this.isProductExpired(now))
                    {
                        //at historical data replay, add bar that just ended to replace close price get from compensateTimer
                        this.AddLastCloseBar(barKey); 
                    }
                    
                }
                else
                {
                    // On an exact minute boundary chartTimer starts directly with its current
                    // interval, and no catch-up bar is added for the present minute.
                    this.chartTimer.Enabled = true;
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeTimeInterval()
        {
            
        }

        /// <summary>
        /// Single entry point for a live quote, called by both feed handlers with a price, a minute
        /// string in timeFormat and a volume increment. Under the priceData lock it either opens a
        /// bar for a minute not yet in priceData or widens the current bar. Any exception is logged
        /// and swallowed, so the feed handler that called it never sees one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessQuoteReceived(double a_price, String a_time, double a_vol)
        {
            if (exiting)
            {
                debugOut("ProcessQuoteReceived while form exiting. Ignored");
                return;
            }
            
            lock (this.priceData)
            {
                debugOut(String.Format("Price = {0}, time = {1}, vol = {2} ", a_price, a_time, a_vol));
                // The minute string is parsed back into a DateTime for the checks below and for
                // the key of a new bar.
                DateTime serverDate = Library.toDateTime(a_time);

                try
                {
                    // The time checked is one second past the quote, so a quote stamped exactly on
                    // a minute boundary is judged against the minute it belongs to, the same
                    // offset chartTimerEvent uses.
                    if (this.isTradingHour(this.barInterval, serverDate.AddSeconds(1)) && !this.isExchangeHoliday(serverDate) && !this.isProductExpired(serverDate))
                    {
                        //update precision if need be
                        if (a_price > 0 && getPricePrecision(a_price) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(a_price);
                        }
                        // a_time is formatted with timeFormat, so seconds are always ":00" and it
                        // matches priceData keys; the first quote of a new minute opens a bar, and
                        // later quotes in that minute update the bar at latestBarKey.
                        if (!this.priceData.ContainsKey(a_time)){
                            // A new bar is always opened with zero volume; the volume of this
                            // first quote is not added to it.
                            if (a_price > 0)
                            {
                                this.AddBar(a_price, serverDate, 0);
                            }
                            else
                            {
                                // A quote without a positive price, such as a volume-only message,
                                // opens the new minute's bar at the carried-forward close instead.
                                // Its volume is not added either.
                                this.AddLastCloseBar(serverDate);
                            }
                        }
                        else
                        {
                            // UpdateCurrentBar is given latestBarKey, not a_time, so it edits the
                            // newest bar even when a_time names an older minute already in
                            // priceData.
                            this.UpdateCurrentBar(a_price, this.latestBarKey, a_vol);
                        }
                    }
                }
                catch (Exception exc)
                {
                    debugOut("Exception caught while ProcessQuoteReceived : " + exc.Message + exc.StackTrace);
                }
            }
        }

        //don't update if market closed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddLastCloseBar(DateTime a_time)
        {
            // Opens a zero-volume bar at a_time whose four prices all equal the carried-forward
            // close. For example, after a 10:15 bar that closed at 101.2, a quiet 10:16 gets open,
            // high, low and close of 101.2.
            double price = 0;
            // The running close is used first; when it is zero the close of the bar at
            // latestBarKey carries forward, and that lookup throws if the key has no bar.
            if (this.closePrice != 0)
            {
                price = this.closePrice;
            }
            else if (!Library.isEmpty(this.latestBarKey))
            {
                String latestBarKeyStr = this.latestBarKey.ToString(this.timeFormat);
                price = (this.priceData[latestBarKeyStr]).closePrice;
            }
            this.AddBar(price, a_time, 0);
        }

        /// <summary>
        /// Starts a new bar at a_time with all four prices set to a_price and volume a_vol, makes
        /// it the running bar and latestBarKey, draws it and stores it in priceData. Every caller
        /// in this view passes a_vol 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddBar(double a_price, DateTime a_time, double a_vol)
        {
            double startPos = this.axStockChartX1.FirstVisibleRecord;
            double endPos = this.axStockChartX1.LastVisibleRecord;
            double jullianTimeKey = this.axStockChartX1.ToJulianDate(a_time.Year, a_time.Month, a_time.Day, a_time.Hour, a_time.Minute, 0);

            this.openPrice = a_price;
            this.highPrice = a_price;
            this.lowPrice = a_price;
            this.closePrice = a_price;
            BarData initBar;
            initBar.jDate = jullianTimeKey;
            initBar.openPrice = a_price;
            initBar.highPrice = a_price;
            initBar.lowPrice = a_price;
            initBar.closePrice = a_price;
            initBar.volume = a_vol;
            this.volume = initBar.volume;
            this.latestBarKey = a_time;
            // An empty priceData means no history was loaded, so the first bar goes through
            // AddInitRealtimeBar, which also sets the Y scale.
            if (this.priceData.Count == 0)
            {
                this.AddInitRealtimeBar(initBar);
            }
            else
            {
                this.AppendBar(initBar);
            }
            lock (this.priceData)
            {
                // The add-or-replace form lets a repeated minute overwrite its bar rather than
                // throw on a duplicate key.
                if (!this.priceData.ContainsKey(a_time.ToString(this.timeFormat)))
                {
                    this.priceData.Add(a_time.ToString(this.timeFormat), initBar);
                }
                else
                {
                    this.priceData[a_time.ToString(this.timeFormat)] = initBar;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void compensateTimerEvent(Object source, ElapsedEventArgs e)
        {
            // This runs once per history load, at the first whole server minute after
            // AddHistorialData armed this timer.
            debugOut("compensate timer");
            // The compensate timer runs only once; from here chartTimer keeps the minute ticks
            // going.
            this.compensateTimer.Enabled = false;
            this.chartTimer.Enabled = true;
            // Calling the tick at once covers the minute boundary the compensate timer was waiting
            // for.
            this.chartTimerEvent(this, null);
        }

        /// <summary>
        /// Minute tick. It fills the minute that just ended with a carry-forward bar if no quote
        /// opened it, then sets the next interval from server time. The ElapsedEventArgs is never
        /// read, which is why compensateTimerEvent can call this method with null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chartTimerEvent(Object source, ElapsedEventArgs e)
        {
            const String DT_FORMAT = "yyyy-MM-dd HH:mm:ss";
            const String T_FORMAT = "test the second shift: chartTimerEvent: ";
            debugOut(T_FORMAT + UIMainForm.activeMainForm.serverClock.getServerTime().ToString(DT_FORMAT));
            lock (this.priceData)
            {
                // The check looks at the minute that has just ended, so a tick at 10:16:00 tests
                // the key "10:15:00" and adds a carry-forward bar only when no quote opened that
                // minute.
                DateTime now = UIMainForm.activeMainForm.serverClock.getServerTime().AddMinutes(0 - 1);
                // The bar is added only when the ended minute lines up with barInterval and no bar
                // exists for it yet, so a minute that already had quotes is never overwritten
                // here.
                if (now.Minute % this.barInterval == 0 && this.isTradingHour(this.barInterval, now.AddSeconds(1)) && !this.isExchangeHoliday(now) && !this.isProductExpired(now) && !this.priceData.ContainsKey(now.ToString(this.timeFormat)))
                {
                    // Formatting and reparsing drops the seconds, so the new bar's key and Julian
                    // date fall exactly on the minute.
                    this.AddLastCloseBar(Library.toDateTime(now.ToString(this.timeFormat)));
                }
            }
            //re-schedule chart timer according to server time
            DateTime serverTime = UIMainForm.activeMainForm.serverClock.getServerTime();
            // Re-arming to the next whole minute of server time keeps ticks on the minute boundary
            // even if the local timer drifts, e.g. at 10:15:07.250 the interval becomes
            // (60-7)*1000-250 = 52750 ms.
            this.chartTimer.Interval = ((60 - serverTime.Second) * 1000 - serverTime.Millisecond);
        }

        /// <summary>
        /// Waits, checking once a second on the calling thread, until the chart reports no user
        /// editing and no trend line is being drawn. It returns true once the wait ends and never
        /// returns false, so the callers' if-tests pass whenever it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool UserNotEditing()
        {
            //necessary toavoid data lost at Chart Component under auto mode
            while (this.axStockChartX1.UserEditing || this.isTrendLineDrawing)
            {
                System.Threading.Thread.Sleep(1000);
                debugOut("user editing");
            }
            return true;
        }

        /// <summary>
        /// Appends one bar at a_bar.jDate to all six series under productCode, with the close also
        /// written to ".bar". It then rewrites the title from the bar and redraws the chart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AppendBar(BarData a_bar)
        {
            // isChartUpdating makes the line-study buttons refuse to start while series are being
            // appended.
            this.isChartUpdating = true;
            if (this.UserNotEditing())
            {
                this.axStockChartX1.AppendValue(this.productCode + ".open", a_bar.jDate, a_bar.openPrice);
                this.axStockChartX1.AppendValue(this.productCode + ".high", a_bar.jDate, a_bar.highPrice);
                this.axStockChartX1.AppendValue(this.productCode + ".low", a_bar.jDate, a_bar.lowPrice);
                this.axStockChartX1.AppendValue(this.productCode + ".close", a_bar.jDate, a_bar.closePrice);
                this.axStockChartX1.AppendValue(this.productCode + ".bar", a_bar.jDate, a_bar.closePrice);
                this.axStockChartX1.AppendValue(this.productCode + ".volume", a_bar.jDate, a_bar.volume);
                this.setTitle(a_bar);
                this.axStockChartX1.Update();
            }
            this.isChartUpdating = false;
        }

        /// <summary>
        /// Reached only from AddBar when priceData is empty, that is, for the first live bar when
        /// no history was loaded. It sets the price scale around that bar's open and seeds the
        /// series before the title is drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddInitRealtimeBar(BarData a_bar)
        {
            // The first live bar sets the Y scale to within 1% of its open, e.g. open 200 gives a
            // range of 198 to 202.
            this.axStockChartX1.SetYScale(0, a_bar.openPrice * 1.01, a_bar.openPrice * 0.99);
            // Two copies of the first bar are placed 0.002 and 0.001 days earlier, about 2.9 and
            // 1.4 minutes, so the chart has more than one record to draw from at the start.
            this.axStockChartX1.AppendValue(this.productCode + ".open", a_bar.jDate - 0.002, a_bar.openPrice);
            this.axStockChartX1.AppendValue(this.productCode + ".high", a_bar.jDate - 0.002, a_bar.highPrice);
            this.axStockChartX1.AppendValue(this.productCode + ".low", a_bar.jDate - 0.002, a_bar.lowPrice);
            this.axStockChartX1.AppendValue(this.productCode + ".close", a_bar.jDate - 0.002, a_bar.closePrice);
            this.axStockChartX1.AppendValue(this.productCode + ".bar", a_bar.jDate - 0.002, a_bar.closePrice);
            this.axStockChartX1.AppendValue(this.productCode + ".volume", a_bar.jDate - 0.002, a_bar.volume);
            this.axStockChartX1.AppendValue(this.productCode + ".open", a_bar.jDate - 0.001, a_bar.openPrice);
            this.axStockChartX1.AppendValue(this.productCode + ".high", a_bar.jDate - 0.001, a_bar.highPrice);
            this.axStockChartX1.AppendValue(this.productCode + ".low", a_bar.jDate - 0.001, a_bar.lowPrice);
            this.axStockChartX1.AppendValue(this.productCode + ".close", a_bar.jDate - 0.001, a_bar.closePrice);
            this.axStockChartX1.AppendValue(this.productCode + ".bar", a_bar.jDate - 0.001, a_bar.closePrice);
            this.axStockChartX1.AppendValue(this.productCode + ".volume", a_bar.jDate - 0.001, a_bar.volume);
            this.setTitle(a_bar);
            this.axStockChartX1.Update();
        }

        /// <summary>
        /// Widens the running bar with one live tick and writes the result to the bar at a_time,
        /// both in priceData and in the chart. A tick that changes none of high, low or close and
        /// carries no volume leaves everything untouched, so repeated identical ticks cause no
        /// redraw. For example, with running O100 H101 L99 C100.5, a tick of 102 with volume 3
        /// gives H102 and C102 and adds 3 to the volume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCurrentBar(double a_price, DateTime a_time, double a_vol)
        {
            //condition for update occurrance
            bool needUpdate = false;
            // A non-positive price is not treated as a price update, but its volume below is still
            // counted.
            if (a_price > 0)
            {
                // When openPrice is 0 the band check is skipped, so the first tick of a bar that
                // has no open is never rejected.
                if (this.openPrice != 0)
                {
                    // A tick more than 50% above or below the bar's open is ignored, e.g. with
                    // open 100 a price of 151 or 49 is dropped.
                    if (a_price > this.openPrice * 1.5 || a_price < this.openPrice * 0.5)
                    {
                        return;
                    }
                }
                if (a_price > this.highPrice)
                {
                    this.highPrice = a_price;
                    needUpdate = true;
                }
                if (a_price < this.lowPrice)
                {
                    this.lowPrice = a_price;
                    needUpdate = true;
                }
                if (a_price != this.closePrice)
                {
                    this.closePrice = a_price;
                    needUpdate = true;
                }
            }
            // Only a positive volume is added; the running volume is a sum of what callers pass,
            // so passing a cumulative day volume would count it more than once.
            if (a_vol > 0)
            {
                this.volume += a_vol;
                needUpdate = true;
            }

            //update latest bar and chart title
            if (needUpdate)
            {
                double jullianTimeKey = this.axStockChartX1.ToJulianDate(a_time.Year, a_time.Month, a_time.Day, a_time.Hour, a_time.Minute, 0);
                BarData updatedBar;
                updatedBar.jDate = jullianTimeKey;
                updatedBar.openPrice = this.openPrice;
                updatedBar.highPrice = this.highPrice;
                updatedBar.lowPrice = this.lowPrice;
                updatedBar.closePrice = this.closePrice;
                updatedBar.volume = this.volume;
                // The bar in priceData is updated even while the chart waits in UserNotEditing, so
                // the stored data stays current during user drawing.
                this.priceData[a_time.ToString(this.timeFormat)] = updatedBar;
                this.isChartUpdating = true;
                if (this.UserNotEditing())
                {
                    this.axStockChartX1.EditValue(productCode + ".open", updatedBar.jDate, updatedBar.openPrice);
                    this.axStockChartX1.EditValue(productCode + ".high", updatedBar.jDate, updatedBar.highPrice);
                    this.axStockChartX1.EditValue(productCode + ".low", updatedBar.jDate, updatedBar.lowPrice);
                    this.axStockChartX1.EditValue(productCode + ".close", updatedBar.jDate, updatedBar.closePrice);
                    this.axStockChartX1.EditValue(productCode + ".bar", updatedBar.jDate, updatedBar.closePrice);
                    this.axStockChartX1.EditValue(productCode + ".volume", updatedBar.jDate, updatedBar.volume);
                    // Indicators are recalculated after the edit so any added indicator series
                    // reflect the changed bar.
                    this.axStockChartX1.RecalculateIndicators();
                    this.setTitle(updatedBar);
                    this.axStockChartX1.Update();
                }
                this.isChartUpdating = false;
            }
        }

        /// <summary>
        /// Builds the O/H/L/C label from a_data and draws it as the static text "pricelabel" at the
        /// workspace's left edge, y 10, in lime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setTitle(BarData a_data)
        {
            //construct titles
            String formatedVolume = a_data.volume.ToString();
            if (this.axStockChartX1.VolumePostfixLetter == "M")
            {
                formatedVolume = a_data.volume + "M"; //add 'M' in the end
            }

            // Prices print with default double formatting, not with ScalePrecision, e.g. "O:101.5
            // H:102    L:101    C:101.75".
            this.chartInfoLabel = String.Format("O:{0}    H:{1}    L:{2}    C:{3}", new object[] { a_data.openPrice, a_data.highPrice, a_data.lowPrice, a_data.closePrice });
            this.axStockChartX1.RemoveObject(STOCKCHARTXLib.ObjectType.objStaticText, "pricelabel");
            // The label is removed and re-added so there is only one "pricelabel" text on the
            // chart.
            this.axStockChartX1.AddStaticText(0, this.chartInfoLabel, "pricelabel", (uint)System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Lime), false, this.axStockChartX1.WorkspaceLeft, 10);
        }

        /// <summary>
        /// Parses a date string and converts it to the chart's Julian date. Any parse failure,
        /// including a null string, is caught and gives -1 rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetJDate(string szDate)
        {
            int hour = 0, minute = 0, second = 0;
            DateTime m_dtTemp;

            try
            {
                m_dtTemp = DateTime.Parse(szDate);
            }
            catch
            {
                // -1 is returned for an unparsable date string.
                return -1;
            }

            hour = m_dtTemp.Hour;
            minute = m_dtTemp.Minute;
            second = m_dtTemp.Second;

            // An hour of 0 is passed to ToJulianDate as 12.
            if (hour == 0)
                hour = 12;

            // The Julian value is turned into text and parsed back with Double.Parse, so both
            // conversions use the current culture.
            szDate = this.axStockChartX1.ToJulianDate(m_dtTemp.Year, m_dtTemp.Month, m_dtTemp.Day, hour, minute, second).ToString();
            return Double.Parse(szDate);
        }

        #endregion

        #region button & menu event handler

        
        /// <summary>
        /// Hides the header, resets the precision and, when the chart has only its first panel,
        /// builds a price panel with the open, high, low, close and ".bar" series and a volume
        /// panel below it. It then applies colors and display options and redraws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void initStockChart(string a_exchange, string a_product_id)
        {
            int panelPrice = 0;
            int panelVolume = 0;

            //initial hide menu and header properties
            this.setHeaderVisible(false);
            this.mnHideMenu.Checked = false;

            this.productCode = a_product_id;
            // ScalePrecision restarts at 0. History rows and live prices then raise it through
            // getPricePrecision.
            this.axStockChartX1.ScalePrecision = 0;
            // Series and panels are added only while the chart has a single panel, so calling this
            // again on a chart that already has panels leaves the series as they are.
            if (this.axStockChartX1.Panels.Count == 1)
            {

                // AddChartPanel returns the new panel's index. It is kept in mainPanel so that
                // price indicators overlay the bars.
                panelPrice = this.axStockChartX1.AddChartPanel();
                this.mainPanel = panelPrice;
                this.axStockChartX1.AddSeries(a_product_id + ".open", this.chartType, panelPrice);
                this.axStockChartX1.AddSeries(a_product_id + ".high", this.chartType, panelPrice);
                this.axStockChartX1.AddSeries(a_product_id + ".low", this.chartType, panelPrice);
                this.axStockChartX1.AddSeries(a_product_id + ".close", this.chartType, panelPrice);
                // The ".bar" series keeps the close prices as a line and is shown only when the
                // chart type is line, see refreshChartType.
                this.axStockChartX1.AddSeries(a_product_id + ".bar", STOCKCHARTXLib.SeriesType.stLineChart, panelPrice);
                this.axStockChartX1.set_SeriesColor(a_product_id + ".close", System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Lime));
                this.axStockChartX1.set_SeriesColor(a_product_id + ".bar", System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Lime));
                this.axStockChartX1.set_SeriesVisible(a_product_id + ".bar", false);
                panelVolume = this.axStockChartX1.AddChartPanel();
                this.axStockChartX1.AddSeries(a_product_id + ".volume", STOCKCHARTXLib.SeriesType.stVolumeChart, panelVolume);
                this.axStockChartX1.set_SeriesColor(a_product_id + ".volume", System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightBlue));
                this.axStockChartX1.set_SeriesWeight(a_product_id + ".volume", 3);
                // The volume panel starts at 80% of the control height, leaving the top 80% for
                // prices.
                this.axStockChartX1.set_PanelY1(1, (int)(this.axStockChartX1.Height * 0.8));
                this.axStockChartX1.ThreeDStyle = false;
                this.axStockChartX1.UpColor = System.Drawing.Color.Lime;
                this.axStockChartX1.DownColor = System.Drawing.Color.Red;
                this.axStockChartX1.LineColor = System.Drawing.Color.White;
                this.axStockChartX1.DisplayTitles = true;
                this.axStockChartX1.DisplayTitleBorder = true;
                this.axStockChartX1.CrossHairs = true;
                this.axStockChartX1.HorizontalSeparatorColor = System.Drawing.Color.Gray;
                this.axStockChartX1.HorizontalSeparators = true;
                // RealTimeXLabels stays on because axStockChartX1_PaintEvent shows the last tick
                // only while it is true.
                this.axStockChartX1.RealTimeXLabels = true;
                this.axStockChartX1.ThreeDStyle = true;
                this.axStockChartX1.Update();
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom uses a step of 4 and the shift buttons scroll by 10, both in the chart
            // control's own units. All four buttons are hidden in the designer layout.
            this.axStockChartX1.ZoomIn(4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            this.axStockChartX1.ZoomOut(4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnShiftLeft_Click(object sender, EventArgs e)
        {
            this.axStockChartX1.ScrollLeft(10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnShiftRight_Click(object sender, EventArgs e)
        {
            this.axStockChartX1.ScrollRight(10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnResetZoom_Click(object sender, EventArgs e)
        {
            this.axStockChartX1.ResetZoom();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteM4DayChart_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Turns a feed message into a quote. It reads LAST and DAYVOLUME, expands the K or M
        /// suffix, converts the day volume into an increment since the previous message, and stamps
        /// the quote with the current server minute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void solace_PriceQuoteReceived(object sender, SolaceDistributor.PriceQuoteEventArgs e)
        {

            // Feed messages for other products are dropped; currentProductID is set from
            // product_id in ProductChanged.
            if (this.currentProductID != e.data.exchange_code + ":" + e.data.product_code)
            {
                debugOut("unregistered data received from Solace: " + e.data.exchange_code + ":" + e.data.product_code);
                return;
            }

            string strLast = e.data.getValue(obmeno.pricefeed.PQField.LAST);
            string strVol = e.data.getValue(obmeno.pricefeed.PQField.DAYVOLUME);
            // Quotes are stamped with server time truncated to the minute, not a time from the
            // message.
            String currentDateTime = UIMainForm.activeMainForm.serverClock.getServerTime().ToString(this.timeFormat);
            double price = 0;
            double vol = 0;
            if (!Library.isEmpty(strLast))
            {
                price = Convert.ToDouble(strLast);
            }
            if (!Library.isEmpty(strVol))
            {
                // The feed's "K" and "M" suffixes scale the volume, e.g. "1.5K" gives 1500 and
                // "2M" gives 2000000; a suffix at index 0 is not matched.
                if (strVol.IndexOf("K") > 0)
                {
                    strVol = strVol.Replace("K", "");
                    vol = Convert.ToDouble(strVol) * 1000;
                }
                else if (strVol.IndexOf("M") > 0)
                {
                    strVol = strVol.Replace("M", "");
                    vol = Convert.ToDouble(strVol) * 1000000;
                }
                else
                {
                    vol = Convert.ToDouble(strVol);
                }
                // The feed sends the day's running volume, so only the rise since the previous
                // message is passed on.
                double dayVol = vol;
                vol = (this.lastDayVolume > 0 && dayVol > this.lastDayVolume) ? dayVol - this.lastDayVolume : 0;
                // lastDayVolume is replaced even when the new day volume is lower, so after a drop
                // the next rise is measured from the lower value. For example, 5000, then 100,
                // then 300 pass on 0, 0 and 200.
                this.lastDayVolume = dayVol;
            }
            // A message with neither a positive price nor a positive volume is not passed on.
            if (price > 0 || vol > 0)
            {
                this.ProcessQuoteReceived(price, currentDateTime, vol);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnShowCrosshair_Click(object sender, EventArgs e)
        {
            axStockChartX1.CrossHairs = true;
        }

        /// <summary>
        /// Asks for a series name, defaulting to the close series, and shows the chart's highest
        /// value in that series.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMaxValue_Click(object sender, EventArgs e)
        {
            InputBox input = new InputBox();
            string serName = input.ShowInputBox(false, "Get Max Value", "Series name:", productCode + ".close");
            double val = this.axStockChartX1.GetMaxValue(serName);
            // GetMaxValue and GetMinValue return -987654321 for a series name the chart does not
            // know.
            if (val == -987654321)
            {
                MessageBox.Show(serName + " is not a valid series");
            }
            else
            {
                MessageBox.Show(val.ToString());
            }
        }

        /// <summary>
        /// Same as btnMaxValue_Click, but it shows the lowest value in the named series.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMinValue_Click(object sender, EventArgs e)
        {
            InputBox input = new InputBox();
            string serName = input.ShowInputBox(false, "Get Min Value", "Series name:", productCode + ".close");
            double val = axStockChartX1.GetMinValue(serName);
            if (val == -987654321)
            {
                MessageBox.Show(serName + " is not a valid series");
            }
            else
            {
                MessageBox.Show(val.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPrint_Click(object sender, EventArgs e)
        {
            axStockChartX1.PrintChart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSave_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Bitmap Files|*.bmp";
            // The dialog result is not checked, so a cancelled dialog still calls SaveChartBitmap,
            // and a failure shows the message.
            saveFileDialog1.ShowDialog();
            try
            {
                axStockChartX1.SaveChartBitmap(saveFileDialog1.FileName);
            }
            catch
            {
                MessageBox.Show("Couldn't save chart as bitmap image");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDrawHorizontalLine_Click(object sender, EventArgs e)
        {
            int valYPos;
            InputBox input = new InputBox();
            string valY = input.ShowInputBox(true, "Horizontal Line", "Set at value:");
            // An empty entry is treated as 0; int.Parse throws on non-integer text such as "12.5".
            if (valY == "") valY = "0";
            valYPos = int.Parse(valY);
            // The close series' panel is the target. When the lookup gives -1, no line is added,
            // but the chart still redraws.
            int priceSeriesIndex = axStockChartX1.GetPanelBySeriesName(productCode + ".close");
            if (priceSeriesIndex != -1)
            {
                
                this.axStockChartX1.AddHorizontalLine(priceSeriesIndex, valYPos);
            }
            axStockChartX1.Update();
        }

        /// <summary>
        /// Marks a drawing in progress before handing the mouse to the chart, so chart writes wait
        /// in UserNotEditing until UserDrawingComplete clears the flag. The current local time text
        /// names the line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDrawTrendLine_Click(object sender, EventArgs e)
        {

            this.isTrendLineDrawing = true;
            axStockChartX1.AddUserTrendLine(DateTime.Now.ToString());
        }

        /// <summary>
        /// Line studies are refused while AppendBar or UpdateCurrentBar is writing. Each study is
        /// named by the current local time text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSpeedLines_Click(object sender, EventArgs e)
        {
            if (!this.isChartUpdating)
            {
                axStockChartX1.DrawLineStudy(STOCKCHARTXLib.StudyType.stSpeedLines, DateTime.Now.ToString());
            }
            else
            {
                MessageBox.Show("Chart is updating, please try later!");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFibonacciRetracements_Click(object sender, EventArgs e)
        {
            if (!this.isChartUpdating)
            {
                axStockChartX1.DrawLineStudy(STOCKCHARTXLib.StudyType.stFibRets, DateTime.Now.ToString());
            }
            else
            {
                MessageBox.Show("Chart is updating, please try later!");
            }
        }

        /// <summary>
        /// Flips isFocusUpdating and shows the TurnOn or TurnOff image to match the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnToggleFocus_Click(object sender, EventArgs e)
        {
            this.isFocusUpdating = !this.isFocusUpdating;
            if (this.isFocusUpdating)
            {
                this.btnToggleFocus.Image = Properties.Resources.TurnOn;
            }
            else
            {
                this.btnToggleFocus.Image = Properties.Resources.TurnOff;
            }
        }

        /// <summary>
        /// Adds an indicator in a new panel of its own. The second argument is cast to
        /// STOCKCHARTXLib.Indicator and selects both the indicator type and the type whose existing
        /// count numbers the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawTechIndicator(string a_indicator_name, int a_indicator_count)
        {
            // A panel is added before the indicator; if AddIndicatorSeries throws, that panel
            // stays on the chart.
            int panelTech = axStockChartX1.AddChartPanel();
            // Indicator names are numbered per type, e.g. a second RSI becomes "Relative Strength
            // Index 2".
            int indicatorCount = axStockChartX1.GetIndicatorCountByType((STOCKCHARTXLib.Indicator)a_indicator_count) + 1;
            string indName = a_indicator_name + " " + indicatorCount;
            try
            {
                axStockChartX1.AddIndicatorSeries((STOCKCHARTXLib.Indicator)a_indicator_count, indName, panelTech, false);
                axStockChartX1.Update();
            }
            catch
            {
                debugOut("Can't add indicator - may have been added already");            
            }
        }

        /// <summary>
        /// Like DrawTechIndicator, but it draws on mainPanel, the price panel, so the indicator
        /// overlays the bars and no new panel is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawPriceIndicator(string a_indicator_name, int a_indicator_count)
        {
            int indicatorCount = axStockChartX1.GetIndicatorCountByType((STOCKCHARTXLib.Indicator)a_indicator_count) + 1;
            string indName = a_indicator_name + " " + indicatorCount;
            try
            {
                axStockChartX1.AddIndicatorSeries((STOCKCHARTXLib.Indicator)a_indicator_count, indName, mainPanel, false);
                axStockChartX1.Update();
            }
            catch
            {
                debugOut("Can't add indicator - may have been added already");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void axStockChartX1_PaintEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_PaintEvent e)
        {
            //Sometimes the last tick doesn't appear until you hit refresh.
            //This is something that might be "buggy." So luckily we can
            //force it to show when the control is repainted.
            double lastClose;
            int pan;
            pan = axStockChartX1.GetPanelBySeriesName(this.productCode + ".close");
            // Only the price panel's paint event forces the last tick to show.
            if (pan != e.panel) return;
            if (this.axStockChartX1.RealTimeXLabels)
            {
                // The value shown is the close at the last visible record. After scrolling back,
                // it is that record's close rather than the newest one.
                lastClose = axStockChartX1.GetValue(this.productCode + ".close", axStockChartX1.LastVisibleRecord);
                axStockChartX1.ShowLastTick(this.productCode + ".close", lastClose);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPointer_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The five color items share colorDialog1, so the dialog opens on whichever color was last
        /// chosen for any of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnChooseFrColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.ShowDialog();
            this.axStockChartX1.ChartForeColor = this.colorDialog1.Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnChooseBgColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.ShowDialog();
            this.axStockChartX1.ChartBackColor = this.colorDialog1.Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnChooseUpColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.ShowDialog();
            this.axStockChartX1.UpColor = this.colorDialog1.Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnChooseDnColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.ShowDialog();
            this.axStockChartX1.DownColor = this.colorDialog1.Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnChooseLineColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.ShowDialog();
            this.axStockChartX1.LineColor = this.colorDialog1.Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnAddTrendLine_Click(object sender, EventArgs e)
        {
            this.isTrendLineDrawing = true;
            axStockChartX1.AddUserTrendLine(DateTime.Now.ToString());
        }

        /// <summary>
        /// Shows or hides the header bar and flips the item's check mark to match. Errors go to
        /// ClientLib.errHandle, and the finally block restores the default cursor in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnHideMenu_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                setHeaderVisible(!this.panelHeader.Visible);
                mnHideMenu.Checked = this.mnHideMenu.Checked == true ? false : true; ;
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
        private void mnPrIndSMA_Click(object sender, EventArgs e)
        {
            // Price indicators go to the price panel through DrawPriceIndicator. The number is
            // passed through unchanged as the chart's indicator type.
            DrawPriceIndicator("Simple Moving Average", 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnPrIndEMA_Click(object sender, EventArgs e)
        {
            DrawPriceIndicator("Exponential Moving Average", 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnPrIndTMA_Click(object sender, EventArgs e)
        {
            DrawPriceIndicator("Triangular Moving Average", 3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnPrIndWMA_Click(object sender, EventArgs e)
        {
            DrawPriceIndicator("Weighted Moving Average", 7);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnPrIndBB_Click(object sender, EventArgs e)
        {
            DrawPriceIndicator("Bollinger Bands", 42);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnPrIndSAR_Click(object sender, EventArgs e)
        {
            DrawPriceIndicator("Parabolic SAR", 17);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnRSI_Click(object sender, EventArgs e)
        {
            // Technical indicators each get a panel of their own through DrawTechIndicator. The
            // number is passed through unchanged as the chart's indicator type.
            DrawTechIndicator("Relative Strength Index", 54);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnWR_Click(object sender, EventArgs e)
        {
            DrawTechIndicator("William %R", 8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnMACD_Click(object sender, EventArgs e)
        {
            DrawTechIndicator("MCAD", 19);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnROC_Click(object sender, EventArgs e)
        {
            DrawTechIndicator("Price ROC", 39);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnShowCrosshair_Click(object sender, EventArgs e)
        {
            axStockChartX1.CrossHairs = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClearLine_Click(object sender, EventArgs e)
        {
            //Select a horizontal or trend line in the chart first.
            //this allows the user to delete it.
            if (objectType == STOCKCHARTXLib.ObjectType.objIndicatorSeries)
            {
                // Indicator series are removed by name with RemoveSeries. Drawn objects are
                // removed by type and name in the branch below, and any other selected type is
                // left alone.
                axStockChartX1.RemoveSeries(this.objectName);
                axStockChartX1.Update();
            }
            else if (objectType == STOCKCHARTXLib.ObjectType.objTrendLine || objectType == STOCKCHARTXLib.ObjectType.objTrendLine || objectType == STOCKCHARTXLib.ObjectType.objRectangle || objectType == STOCKCHARTXLib.ObjectType.objPlotLine)
            {
                axStockChartX1.RemoveObject(objectType, this.objectName);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void axStockChartX1_ItemLeftClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemLeftClickEvent e)
        {
            //remember what is clicked so that the delete function
            //can know when it is deleting.
            this.objectName = e.name;
            this.objectType = e.objectType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnInt1min_Click(object sender, EventArgs e)
        {
            // The new barInterval is read by the next history load, the next chartTimer tick and
            // the trading-hour check of each quote.
            barInterval = 1;
            this.mnInt1min.Checked = true;
            this.mnInt5min.Checked = false;
            this.mnInt15min.Checked = false;
            this.mnInt30min.Checked = false;
            this.ChangeTimeInterval();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnInt5min_Click(object sender, EventArgs e)
        {
            barInterval = 5;
            this.mnInt1min.Checked = false;
            this.mnInt5min.Checked = true;
            this.mnInt15min.Checked = false;
            this.mnInt30min.Checked = false;
            this.ChangeTimeInterval();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnInt15min_Click(object sender, EventArgs e)
        {
            barInterval = 15;
            this.mnInt1min.Checked = false;
            this.mnInt5min.Checked = false;
            this.mnInt15min.Checked = true;
            this.mnInt30min.Checked = false;
            this.ChangeTimeInterval();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnInt30min_Click(object sender, EventArgs e)
        {
            barInterval = 30;
            this.mnInt1min.Checked = false;
            this.mnInt5min.Checked = false;
            this.mnInt15min.Checked = false;
            this.mnInt30min.Checked = true;
            this.ChangeTimeInterval();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnTypeCandle_Click(object sender, EventArgs e)
        {
            this.chartType = STOCKCHARTXLib.SeriesType.stCandleChart;
            this.mnTypeCandle.Checked = true;
            this.mnTypeLine.Checked = false;
            this.mnTypeBar.Checked = false;
            this.refreshChartType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnTypeLine_Click(object sender, EventArgs e)
        {
            this.chartType = STOCKCHARTXLib.SeriesType.stLineChart;
            this.mnTypeCandle.Checked = false;
            this.mnTypeLine.Checked = true;
            this.mnTypeBar.Checked = false;
            this.refreshChartType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnTypeBar_Click(object sender, EventArgs e)
        {
            this.chartType = STOCKCHARTXLib.SeriesType.stStockBarChart;
            this.mnTypeCandle.Checked = false;
            this.mnTypeLine.Checked = false;
            this.mnTypeBar.Checked = true;
            this.refreshChartType();
        }

        /// <summary>
        /// Applies chartType to the open, high, low and close series. The ".bar" close line is made
        /// visible exactly when the chosen type is a line chart, then the chart redraws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshChartType()
        {
            this.axStockChartX1.set_SeriesType(this.productCode + ".open", this.chartType);
            this.axStockChartX1.set_SeriesType(this.productCode + ".high", this.chartType);
            this.axStockChartX1.set_SeriesType(this.productCode + ".low", this.chartType);
            this.axStockChartX1.set_SeriesType(this.productCode + ".close", this.chartType);
            this.axStockChartX1.set_SeriesVisible(this.productCode + ".bar", this.chartType == STOCKCHARTXLib.SeriesType.stLineChart);
            this.axStockChartX1.Update();
        }

        /// <summary>
        /// Shows the base view's context menu, set in initializeUI, at a fixed point just below the
        /// header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnChartSetting_Click(object sender, EventArgs e)
        {
            this.contextMenu.Show(this, new Point(206, 26));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void axStockChartX1_Zoom(object sender, EventArgs e)
        {
            //the chart remains too old, so we dynamically refresh it
            this.axStockChartX1.RemoveObject(STOCKCHARTXLib.ObjectType.objStaticText, "pricelabel");
            // This redraws the label from the stored chartInfoLabel text without recomputing it,
            // using the same two calls that end setTitle.
            this.axStockChartX1.AddStaticText(0, this.chartInfoLabel, "pricelabel", (uint)System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Lime), false, this.axStockChartX1.WorkspaceLeft, 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void axStockChartX1_Scroll(object sender, EventArgs e)
        {
            //the chart remains too old, so we dynamically refresh it
            this.axStockChartX1.RemoveObject(STOCKCHARTXLib.ObjectType.objStaticText, "pricelabel");
            this.axStockChartX1.AddStaticText(0, this.chartInfoLabel, "pricelabel", (uint)System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Lime), false, this.axStockChartX1.WorkspaceLeft, 10);
        }

        /// <summary>
        /// Stops, detaches and disposes both timers. Any error is logged and not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteM4DayChart_AfterExit(object sender, EventArgs e)
        {
            try
            {
                this.chartTimer.Enabled = false;
                this.chartTimer.Elapsed -= this.chartTimerEvent;
                this.chartTimer.Dispose();
                this.compensateTimer.Enabled = false;
                this.compensateTimer.Elapsed -= this.compensateTimerEvent;
                this.compensateTimer.Dispose();
                if (this.axStockChartX1 != null)
                {
                    this.axStockChartX1.Dispose();
                }
            }
            catch (Exception exc)
            {
                debugOut("AfterExit error: " + exc.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void axStockChartX1_MouseMoveEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEvent e)
        {
            // Records the pointer position for axStockChartX1_ClickEvent.
            this.posX = e.x;
            this.posY = e.y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void axStockChartX1_UserDrawingComplete(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_UserDrawingCompleteEvent e)
        {
            // Clearing this flag releases any chart write waiting in UserNotEditing for the trend
            // line to finish.
            this.isTrendLineDrawing = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void axStockChartX1_ClickEvent(object sender, EventArgs e)
        {
            // In horizontal-line mode the click adds a line on the close series' panel at the
            // price under the last recorded mouse y. It then leaves the mode, hands editing back
            // to the chart, restores the arrow pointer and the button color, and redraws.
            if (this.isDrawingHorizontal)
            {
                int col = axStockChartX1.GetPanelBySeriesName(productCode + ".close");
                if (col != -1)
                {
                    this.axStockChartX1.AddHorizontalLine(col, axStockChartX1.GetYValueByPixel(posY));
                }
                this.isDrawingHorizontal = false;
                axStockChartX1.UserEditing = false;
                axStockChartX1.MousePointer = STOCKCHARTXLib.MousePointer.mpArrow;
                this.btnDrawHorizontalLine.BackColor = System.Drawing.SystemColors.Control;
                this.axStockChartX1.Update();
            }
        }

        /// <summary>
        /// One bar as stored in priceData. jDate is the chart's Julian date of the bar's first
        /// minute, and the other fields are its prices and volume. Being a struct, a bar read from
        /// priceData is a copy and must be written back to change the stored bar.
        /// </summary>
        private struct BarData
        {
            public double jDate;
            public double openPrice;
            public double highPrice;
            public double lowPrice;
            public double closePrice;
            public double volume;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int getPricePrecision(double a_value)
        {
            // Precision is the count of decimal places, capped at 6, e.g. 12.345 gives 3 and 1/3
            // stops at 6; the decimal cast avoids binary fraction noise in the loop.
            decimal pvalue = (decimal)a_value;
            // A negative value counts its decimals the same way. The cast to decimal above throws
            // OverflowException for NaN, infinity or values beyond the decimal range.
            int precision = 0;
            while (pvalue != Math.Floor(pvalue))
            {
                if (precision == 6)
                {
                    break;
                }
                pvalue *= 10;
                precision++;
            }
            return precision;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isTradingHour(double a_interval, DateTime a_time)
        {
            //change so that getting trading hour always return true;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isExchangeHoliday(DateTime a_time)
        {
            //pending further implementimplementation
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isProductExpired(DateTime a_time)
        {
            //pending further implementimplementation
            return false;
        }   

        /// <summary>
        /// Never cancels the close; it only stops further quote handling and detaches the chart
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteM4DayChart_BeforeExit(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Taking the priceData lock makes a quote or timer tick already inside the lock finish
            // first; once exiting is set, ProcessQuoteReceived ignores new quotes.
            lock (this.priceData)
            {
                exiting = true;
                // The chart field is cleared here, so AfterExit finds it null and does not dispose
                // the control itself.
                axStockChartX1 = null;
            }
        }
        /// <summary>
        /// Handles quotes from the base view's receiver. A message without LAST is ignored. VOLUME
        /// is expanded with Library.fromShortFormString and passed on as it is, unlike
        /// solace_PriceQuoteReceived, which turns a day volume into an increment. The quote is
        /// stamped with the current server minute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void receiver_MessageReceived(object sender, obmeno.pricefeed.PriceQuoteReceiverEventArgs e)
        {
            obmeno.pricefeed.PriceQuoteData data = e.data;
            string strLast = data.getValue(obmeno.pricefeed.PQField.LAST);
            if (!Library.isEmpty(strLast))
            {
                string strVol = data.getValue(obmeno.pricefeed.PQField.VOLUME);
                double vol = 0;
                if (!Library.isEmpty(strVol))
                {
                    vol = (double)Library.fromShortFormString(strVol);
                }
                String currentDateTime = UIMainForm.activeMainForm.serverClock.getServerTime().ToString(this.timeFormat);
                // A LAST that converts to 0 still reaches ProcessQuoteReceived. For a new minute
                // that opens a carry-forward bar; for the current minute only its volume is added.
                this.ProcessQuoteReceived(Library.toDouble(strLast), currentDateTime, vol);
            }
        }

        #endregion
    }
}

/*
 * Shows an intraday price chart for one product, built from one day of history plus live quotes
 * arriving over two feed connections. On a product change the chart and the old subscription are
 * cleared and the series are rebuilt. The day's history is then loaded into bars keyed by minute,
 * and only after that is the live quote subscription opened. Live quotes and a minute timer both
 * write priceData under its lock: quotes stretch the running open, high, low and close of the
 * newest bar, and the timer adds a flat bar at the last close for an interval minute that had no
 * quote. A one-off compensate timer lines the minute timer up with a whole minute of server time,
 * while menus and buttons change the interval, chart type, indicators, colours and drawn lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using Janus.Windows.GridEX;

using lib.data;
using lib.info;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.util;
using lib.client;
using lib.service;
using obmeno.info;
using obmeno.ui.stockChartX;
using obmeno.pricefeed.solace;

namespace obmeno.ui
{
	/// <summary>
	/// A price-quote detail view whose content is the chart control. The running fields openPrice
	/// through volume describe the newest bar and are shared by the history loader, AddBar and
	/// UpdateCurrentBar, so whichever method writes them last decides what the next quote extends.
	/// </summary>
	public class ViewPriceQuoteSolaceChart : ViewPriceQuoteDetail
    {
        /// <summary>
        /// Starts with an empty running bar and a one-minute interval before any product is loaded.
        /// Both timers are set up here, but AddHistorialData is what turns one of them on.
        /// </summary>
        public ViewPriceQuoteSolaceChart()
        {
            InitializeComponent();
            
            openPrice = 0;
			highPrice = 0;
			lowPrice = 0;
			closePrice = 0;
			volume = 0;
			barInterval = 1;

			// Replaced by the first panel index that initStockChart creates.
			mainPanel = 0;
			
			// Both timers start disabled. They are enabled only once history has loaded and the
			// minute alignment is known.
			chartTimer.SynchronizingObject = this;
			// SynchronizingObject makes both Elapsed handlers run through this control's invoke,
			// on the thread that owns the control, rather than on a pool thread.
			compensateTimer.SynchronizingObject = this;
			chartTimer.Elapsed += new ElapsedEventHandler(chartTimerEvent);
			// The 60 s starting value holds only until chartTimerEvent recomputes the interval at
			// the end of each run.
			chartTimer.Interval = 60000;	// Every 60 seconds
			chartTimer.Enabled = false;
			
			compensateTimer.Elapsed += new ElapsedEventHandler(compensateTimerEvent);
			// Before this timer is enabled, AddHistorialData replaces this interval with the
			// milliseconds left in the current minute.
			compensateTimer.Interval = 60000;	// Every 60 seconds
			compensateTimer.Enabled = false;

            solace.setInvoker(this);
            solaceChart.setInvoker(this);            
        }

		/// <summary>
		/// Opens both feed connections with the same host, user, VPN name and password, then runs
		/// the base set-up and makes ContextMenuChart the view's context menu. A remark that is
		/// present but is not a string makes its cast throw.
		/// </summary>
		public override void initializeUI() 
		{
            ISecurityService secsvc = (ISecurityService) ObjectRepository.getServerService(ServiceNames.SECURITY);
            System.Collections.IDictionary rmkMap = secsvc.getUserRemarks();
            // Per-user remarks override the feature-level feed credentials when they are present.
            String user =  (rmkMap["SOLACE_USER"] != null ? (String)rmkMap["SOLACE_USER"] : MTSClientInfo.CurrentFeature.Solace_UserName);
            String password = (rmkMap["SOLACE_PWD"] != null ? (String)rmkMap["SOLACE_PWD"] : MTSClientInfo.CurrentFeature.Solace_Password);
	        // Two separate connections are opened: solace carries live quotes and solaceChart
	        // carries the intraday history.
	        solace.cacheConnect(MTSClientInfo.CurrentFeature.Solace_Host, user, MTSClientInfo.CurrentFeature.Solace_VPNName, password);
            solaceChart.cacheConnect(MTSClientInfo.CurrentFeature.Solace_Host, user, MTSClientInfo.CurrentFeature.Solace_VPNName, password);

            base.initializeUI();

			// btnChartSetting_Click shows this same menu at a fixed point.
			this.contextMenu = this.ContextMenuChart;
		}
		
		/// <summary>
		/// Clears the chart, the running bar and the stored bars for the product being left. Both
		/// the product-change handler and ChangeTimeInterval call it. It stops chartTimer but
		/// leaves compensateTimer as it is.
		/// </summary>
		private void resetChart()
		{
			openPrice = 0;
			highPrice = 0;
			lowPrice = 0;
			closePrice = 0;
			volume = 0;
			
			mainPanel = 0;
			
			// Stopping chartTimer keeps it from adding flat bars to an emptied chart.
			// AddHistorialData turns a timer back on once history arrives.
			chartTimer.Enabled = false;
			
			// Every series is removed, so initStockChart must run again before any value is
			// appended.
			axStockChartX1.RemoveAllSeries();

			// With the map empty, the next history load adds all its bar keys fresh.
			priceData.Clear();
			
			// The previous product is unsubscribed before the next one is loaded. Waits up to 20 ×
			// 0.5 s = 10 s for the feed, then throws.
			if ( currentProductID != string.Empty )
			{
                // A non-empty ID means a product was subscribed earlier, so this step is skipped
                // on the first load.
                int far_wait_count = 0;
                while (!solace.isSolaceReady())
                {
                    debugOut("Wait for Solace ready. Sleep 0.5 sec.");
                    System.Threading.Thread.Sleep(500);
                    far_wait_count++;
                    if (far_wait_count > 20)
                    {
                        debugOut("Subscription error for Solace not ready after 10 seconds");
                        throw new Exception("Subscription error for Price feed server not ready after 10 seconds.");
                    }
                }

                // Uses the old ID, because currentProductID is replaced only after resetChart
                // returns.
                solace.unsubscribePriceQuote(currentProductID);
			}
		}

        public override bool isExchangeSupported(string a_exchange)
        {
            return false;
        }

        /// <summary>
        /// Sends messages through Library.debugOut with this view as the source. Extra parameters
        /// are passed on unchanged.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        /// <summary>
        /// Bars keyed by minute-start text in timeFormat. Access goes through lock(priceData)
        /// because timer threads and quote handlers both write to it.
        /// </summary>
        private Dictionary<string, ViewPriceQuoteSolaceChart.BarData> priceData = new Dictionary<string, ViewPriceQuoteSolaceChart.BarData>();
        /// <summary>
        /// Trading periods keyed "exchange|group|weekday", cleared and refilled on each product
        /// change.
        /// </summary>
        private Dictionary<string, string> tradingHours = new Dictionary<string, string>();
		
		/// <summary>
		/// Series type that refreshChartType applies to the open, high, low and close series. It
		/// starts as candles.
		/// </summary>
		private STOCKCHARTXLib.SeriesType chartType = STOCKCHARTXLib.SeriesType.stCandleChart;
		
		/// <summary>
		/// Running values of the newest bar. AddBar sets all four to one price, UpdateCurrentBar
		/// widens them, and resetChart zeroes them. Zero is read as "no value yet" by the history
		/// loader and AddLastCloseBar.
		/// </summary>
		private double openPrice;
		private double highPrice;
		private double lowPrice;
		private double closePrice;
		/// <summary>
		/// Running volume of the newest bar. Each quote with a positive volume adds to it.
		/// </summary>
		private double volume;
		/// <summary>
		/// Bar length in minutes: 1, 5, 15 or 30 from the Chart Period menu. Because it is a
		/// double, minute % barInterval is a floating-point remainder compared with zero.
		/// </summary>
		private double barInterval;

		/// <summary>
		/// Type and name of the last item clicked on the chart. ItemLeftClick sets them and
		/// btnClearLine_Click reads them.
		/// </summary>
		private STOCKCHARTXLib.ObjectType objectType;
		private string objectName = string.Empty;
		
		/// <summary>
		/// Index of the price panel. Price indicators are drawn here, and technical indicators get
		/// panels of their own.
		/// </summary>
		private int mainPanel;
		
		/// <summary>
		/// Feed ID of the loaded product, compared with "exchange:product" from each quote. It is
		/// empty until the first product loads.
		/// </summary>
		private string currentProductID = string.Empty;
		/// <summary>
		/// Prefix of every series name, set in initStockChart, so productCode + ".close" names the
		/// close series.
		/// </summary>
		private string productCode = string.Empty;
		/// <summary>
		/// The seconds are fixed at 00, so every time within a minute maps to the same bar key.
		/// </summary>
		private string timeFormat = "yyyy-MM-dd HH:mm:00";
		
		/// <summary>
		/// Start time of the newest bar. ProcessQuoteReceived passes it to UpdateCurrentBar, so
		/// quotes edit that bar, while AddBar and the history loader move it forward.
		/// </summary>
		private DateTime latestBarKey = DateTime.Now;
        /// <summary>
        /// Text of the O/H/L/C label, kept so zoom and scroll can draw it again.
        /// </summary>
        private String chartInfoLabel = String.Empty;

		/// <summary>
		/// True while a bar is being appended or edited. The speed-line and Gann fan buttons check
		/// it before starting a study.
		/// </summary>
		private bool isChartUpdating = false;
		/// <summary>
		/// When true, the next click on the chart adds a horizontal line at the last mouse height.
		/// </summary>
		private bool isDrawingHorizontal = false;
		/// <summary>
		/// Set when trend-line drawing starts and cleared by UserDrawingComplete. UserNotEditing
		/// waits while it is true.
		/// </summary>
		private bool isTrendLineDrawing = false;
		/// <summary>
		/// Set by BeforeExit. ProcessQuoteReceived drops every quote once it is true.
		/// </summary>
		private bool exiting;
		
		/// <summary>
		/// Fires about once a minute, after compensateTimer has lined it up, so a flat bar can be
		/// added for a quiet interval minute.
		/// </summary>
		private System.Timers.Timer chartTimer = new System.Timers.Timer();
        /// <summary>
        /// One-shot wait for the rest of the current minute. Its handler turns itself off and
        /// starts chartTimer.
        /// </summary>
        private System.Timers.Timer compensateTimer = new System.Timers.Timer();
		/// <summary>
		/// Flipped by btnToggleFocus, which also swaps the button image to match.
		/// </summary>
		private bool isFocusUpdating = true;
		private int visibleRecordCnt = 180;
		
		/// <summary>
		/// One OHLC bar plus volume. jDate is the chart's Julian date for the bar start.
		/// </summary>
		private struct BarData
		{
			public double jDate;
			public double openPrice;
			public double highPrice;
			public double lowPrice;
			public double closePrice;
			public double volume;			
		};
		
		/// <summary>
		/// Last mouse position over the chart. axStockChartX1_ClickEvent uses posY to place a
		/// horizontal line.
		/// </summary>
		private int posX;
		private int posY;

        private UIButton btnShiftRight;
        private UIButton btnShiftLeft;
        private UIButton btnZoomOut;
        private UIButton btnZoomIn;
		private AxStockChartX axStockChartX1;
        private UIButton btnChartSetting;
        private UIButton btnPointer;
        private UIButton btnShowCrosshair;
        private UIButton btnSave;
        private UIButton btnPrint;
        private UIButton btnClearLine;
        private UIButton btnMaxValue;
        private UIButton btnDrawHorizontalLine;
        private UIButton btnFibonacciRetracements;
        private UIButton btnMinValue;
        private UIButton btnSpeedLines;
        /// <summary>
        /// Live quote connection. Its PriceQuoteReceived event feeds solace_PriceQuoteReceived.
        /// </summary>
        private SolaceDistributor solace;
        /// <summary>
        /// History connection. subscribePriceChart returns the day's records that AddHistorialData
        /// turns into bars.
        /// </summary>
        private SolaceChartDistributor solaceChart;
        private UIContextMenu ContextMenuChart;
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
        private UIButton btnDrawTrendLine;
        private UIButton btnToggleFocus;
        private IContainer components;

		/// <summary>
		/// Loads a newly chosen product. It looks the product up by exchange and code, clears the
		/// old chart and subscription, rebuilds the series, reloads trading hours and loads today's
		/// history, then subscribes to live quotes. The day comes from the server clock and runs
		/// from 00:00:00 to 23:59:59.
		/// </summary>
		private void ViewPriceQuoteSolaceChart_ProductChanged(object sender, EventArgs e)
		{
			DataRow productInfo = MTSClientInfo.getProductByCode(currentExchange, currentProductCode);

			// resetChart runs before currentProductID changes, so it unsubscribes the previous
			// product and not the new one.
			resetChart();
			
			string productID = productInfo["product_id"].ToString();

			// The view title shows the feed ID followed by the product name.
			this.Text = productID + " " + productInfo["name"].ToString();
			currentProductID = productID;

			// The series are named from the product code, not the feed ID. AddHistorialData is
			// given the same code, so its values land in these series.
			this.initStockChart(currentExchange, currentProductCode);
			
			// The server date, not the local clock, sets the bounds of the history request.
			DateTime svr_date = UIMainForm.activeMainForm.serverClock.getServerDate();
			DateTime sod = new DateTime(svr_date.Year, svr_date.Month, svr_date.Day, 0, 0, 0);
			DateTime eod = new DateTime(svr_date.Year, svr_date.Month, svr_date.Day, 23, 59, 59);

            ParameterRow conditions = new ParameterRow();
            conditions.addParameter("exchange_code", currentExchange);
            // The product group is the product code without its last two characters. A code
            // shorter than two characters makes Substring throw.
            conditions.addParameter("product_group", currentProductCode.Substring(0, currentProductCode.Length - 2));
            DataTable prodHourTbl = ClientInfo.CurrentDBEngine.retrieveTable("ViewPriceQuoteSolaceChart.getTradingHour", conditions);
            tradingHours.Clear();

            foreach (DataRow row in prodHourTbl.Select())
            {
                // Trading hours are keyed "exchange|group|weekday".
                String key = row["exchange_code"].ToString() + "|" + row["product_group"].ToString() + "|" + row["weekday"].ToString();
                String value = row["trading_period"].ToString();
                // A later row with the same key replaces the earlier one.
                tradingHours[key] = value;
            }

            // The history and live connections are checked separately. Each waits up to 10 s
            // before throwing.
            int far_wait_count = 0;
            while (!solaceChart.isSolaceReady())
            {
                debugOut("Wait for Solace ready. Sleep 0.5 sec.");
                System.Threading.Thread.Sleep(500);
                far_wait_count++;
                if (far_wait_count > 20)
                {
                    debugOut("Subscription error for Solace not ready after 10 seconds");
                    throw new Exception("Subscription error for Price feed server not ready after 10 seconds.");
                }
            }
            // History is loaded before the live subscription, so live quotes build on the last
            // historical bar.
            this.AddHistorialData(this.currentProductCode, solaceChart.subscribePriceChart(productID, sod.ToString("yyyy-MM-dd HH:mm:ss"), eod.ToString("yyyy-MM-dd HH:mm:ss")));

            far_wait_count = 0;
            while (!solace.isSolaceReady())
            {
                debugOut("Wait for Solace ready. Sleep 0.5 sec.");
                System.Threading.Thread.Sleep(500);
                far_wait_count++;
                if (far_wait_count > 20)
                {
                    debugOut("Subscription error for Solace not ready after 10 seconds");
                    throw new Exception("Subscription error for Price feed server not ready after 10 seconds.");
                }
            }
            // Subscribed last, so the first quotes find the history bars and an open running bar
            // already in place.
            solace.subscribePriceQuote(productID);
		}

        /// <summary>
        /// Turns the history list into bars and appends them to the chart and to priceData. It then
        /// opens one more bar from the last values, sets the label, and starts the minute timing
        /// from server time. A null list does nothing, and both timers stay off.
        /// </summary>
        private void AddHistorialData(String a_product_id, System.Collections.ArrayList a_historialChartData)
        {
            if (a_historialChartData != null)
            {
                for (int idx = 0; idx < a_historialChartData.Count; idx++)
                {
                    this.openPrice = 0;
                    this.highPrice = 0;
                    this.lowPrice = 0;
                    this.closePrice = 0;
                    this.volume = 0;
                    // Entries are cast with as, so an entry of any other type becomes null and the
                    // field reads below throw.
                    obmeno.pricefeed.ChartHistoryData chartTick = a_historialChartData[idx] as obmeno.pricefeed.ChartHistoryData;
                    String msg = String.Format("open {0}, high {1}, low {2}, close {3}, vol {4}, time {5}\n", chartTick.open, chartTick.high, chartTick.low, chartTick.close, chartTick.vol, chartTick.time);
                    // Because the running values were zeroed just above, each record's own open,
                    // high, low and close become the running values.
                    if (this.openPrice == 0)
                    {
                        this.openPrice = Library.toDouble(chartTick.open);
                    }
                    if (Library.toDouble(chartTick.high) > this.highPrice || this.highPrice == 0)
                    {
                        this.highPrice = Library.toDouble(chartTick.high);
                    }
                    if (Library.toDouble(chartTick.low) < this.lowPrice || this.lowPrice == 0)
                    {
                        this.lowPrice = Library.toDouble(chartTick.low);
                    }
                    if (Library.toDouble(chartTick.close) != this.closePrice)
                    {
                        this.closePrice = Library.toDouble(chartTick.close);
                    }
                    // A record with any price of zero or less adds no volume and closes no bar.
                    if (this.openPrice > 0 && this.closePrice > 0 && this.highPrice > 0 && this.lowPrice > 0)
                    {
                        // The axis precision only grows: each of the four prices is checked, and
                        // the largest count of decimal places wins. A price of 101.25 raises the
                        // precision to at least 2.
                        if (this.getPricePrecision(this.openPrice) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(this.openPrice);
                        }
                        if (this.getPricePrecision(this.closePrice) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(this.closePrice);
                        }
                        if (this.getPricePrecision(this.highPrice) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(this.highPrice);
                        }
                        if (this.getPricePrecision(this.lowPrice) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(this.lowPrice);
                        }
                        this.volume += Library.toDouble(chartTick.vol);

                        // A history record closes a bar when the minute after it falls on an
                        // interval boundary. With a 5-minute interval, a record stamped 10:04
                        // gives (4+1) % 5 = 0, and the bar is keyed 10:04 + 1 - 5 = 10:00.
                        if (((chartTick.time.Minute + 1) % this.barInterval) == 0)
                        {
                            DateTime time = chartTick.time.AddMinutes(1 - this.barInterval);
                            double jDate = axStockChartX1.ToJulianDate(time.Year, time.Month, time.Day, time.Hour, time.Minute, (int)0);
                            BarData bar;
                            bar.jDate = jDate;
                            bar.openPrice = this.openPrice;
                            bar.highPrice = this.highPrice;
                            bar.lowPrice = this.lowPrice;
                            bar.closePrice = this.closePrice;
                            bar.volume = this.volume;
                            this.axStockChartX1.AppendValue(a_product_id + ".open", bar.jDate, bar.openPrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".high", bar.jDate, bar.highPrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".low", bar.jDate, bar.lowPrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".close", bar.jDate, bar.closePrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".bar", bar.jDate, bar.closePrice);
                            this.axStockChartX1.AppendValue(a_product_id + ".volume", bar.jDate, bar.volume);
                            lock (priceData)
                            {
                                // A repeated minute key replaces the stored bar and does not add a
                                // second key, while the chart values above are still appended.
                                if (!priceData.ContainsKey(time.ToString(timeFormat)))
                                {
                                    priceData.Add(time.ToString(timeFormat), bar);
                                }
                                else
                                {
                                    priceData[time.ToString(timeFormat)] = bar;
                                }
                            }
                            // Ends at the start of the last closed bar, and the extra bar below is
                            // placed one interval after it.
                            latestBarKey = time;
                        }
                    }
                }
                // After the history is loaded, one more bar is opened one interval after the last
                // closed bar, holding the latest values. Live quotes then keep updating that bar
                // through UpdateCurrentBar.
                if (this.openPrice != 0 || this.closePrice != 0)
                {
                    // With a 1-minute interval and a last closed bar at 10:04, the extra bar
                    // starts at 10:05 and holds the latest record's values.
                    DateTime time = latestBarKey.AddMinutes(this.barInterval);
                    double jDate = axStockChartX1.ToJulianDate(time.Year, time.Month, time.Day, time.Hour, time.Minute, (int)0);
                    BarData bar;
                    bar.jDate = jDate;
                    bar.openPrice = this.openPrice;
                    bar.highPrice = this.highPrice;
                    bar.lowPrice = this.lowPrice;
                    bar.closePrice = this.closePrice;
                    bar.volume = this.volume;
                    this.axStockChartX1.AppendValue(a_product_id + ".open", bar.jDate, bar.openPrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".high", bar.jDate, bar.highPrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".low", bar.jDate, bar.lowPrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".close", bar.jDate, bar.closePrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".bar", bar.jDate, bar.closePrice);
                    this.axStockChartX1.AppendValue(a_product_id + ".volume", bar.jDate, bar.volume);
                    lock (priceData)
                    {
                        if (!priceData.ContainsKey(time.ToString(timeFormat)))
                        {
                            priceData.Add(time.ToString(timeFormat), bar);
                        }
                        else
                        {
                            priceData[time.ToString(timeFormat)] = bar;
                        }
                    }
                    latestBarKey = time;
                }
                // The title is set from the bar stored under latestBarKey. If the history list is
                // empty, nothing was stored and the title is left as it is.
                BarData lastTickData;
                if (priceData.TryGetValue(latestBarKey.ToString(timeFormat), out lastTickData))
                {
                    this.setTitle(lastTickData);
                }

				// One Update after the whole list draws all the appended values at once.
				this.axStockChartX1.Update();
				
				DateTime serverTime = UIMainForm.activeMainForm.serverClock.getServerTime();
                // Start the minute timer on a whole minute. At server time 10:15:42 the compensate
                // timer fires after (60 - 42) * 1000 = 18000 ms and then hands over to chartTimer.
                if (serverTime.Second != 0)
                {
                    compensateTimer.Interval = (60 - serverTime.Second) * 1000;
                    compensateTimer.Enabled = true;
                    chartTimer.Enabled = false;
                    // Formatting and parsing drop the seconds, so 10:15:42 becomes 10:15:00, the
                    // key of the current minute.
                    DateTime time = Library.toDateTime(serverTime.ToString(timeFormat));
                    if (barInterval > 1)
                    {
                        time.AddMinutes(time.Minute % barInterval);
                    }
                    // Open the current minute's bar at the last close, so the chart does not wait
                    // for the next quote.
                    if (!priceData.ContainsKey(time.ToString(timeFormat))
                    && this.isTradingHour(barInterval, serverTime)
                    && !isExchangeHoliday(serverTime)
                    && !isProductExpired(serverTime))
                    {
                        this.AddLastCloseBar(time);
                    }
                }
                else
                {
                    // At exactly second 0 chartTimer starts at once with its current interval,
                    // which is 60 s on the first load.
                    chartTimer.Enabled = true;
                }
            }
        }
		
		/// <summary>
		/// Rebuilds the chart for the new barInterval, which the menu handlers set before calling
		/// this. Unlike the product-change path, it does not wait for either connection to report
		/// ready.
		/// </summary>
		public void ChangeTimeInterval()
		{
			// The lock is held through the reset and the reload, so quote and timer handlers wait
			// until the new interval's history is in place.
			lock (priceData)
			{
				this.resetChart();
                this.initStockChart(this.currentExchange, this.currentProductCode);
				
				DateTime svr_date = UIMainForm.activeMainForm.serverClock.getServerDate();
				DateTime sod = new DateTime(svr_date.Year, svr_date.Month, svr_date.Day, 0, 0, 0);
				DateTime eod = new DateTime(svr_date.Year, svr_date.Month, svr_date.Day, 23, 59, 59);
				this.AddHistorialData(this.currentProductCode, solaceChart.subscribePriceChart(this.currentProductID, sod.ToString("yyyy-MM-dd HH:mm:ss"), eod.ToString("yyyy-MM-dd HH:mm:ss")));

                // resetChart unsubscribed this product, so it is subscribed again once the new
                // history is in place.
                solace.subscribePriceQuote(this.currentProductID);
            }
		}

		/// <summary>
		/// Applies one quote under the priceData lock. a_time is a minute key in timeFormat, so
		/// every quote within one minute shares the same key. Any exception is logged, and the
		/// quote is dropped.
		/// </summary>
		private void ProcessQuoteReceived(double a_price, string a_time, double a_vol)
		{
			if ( this.exiting )
			{
				debugOut("ProcessQuoteReceived while form exiting. Ignored");
				return;
			}

			lock (priceData)
			{
				// Turns the key back into a time for the minute and boundary tests below.
				DateTime time = Library.toDateTime(a_time);
                try
                {
                    // The added second moves a time that sits exactly on a boundary into the
                    // minute it starts.
                    if (this.isTradingHour(barInterval, time.AddSeconds(1)) && !isExchangeHoliday(time) && !isProductExpired(time))
                    {
                        // The axis precision only grows, so it can show the finest price seen so
                        // far.
                        if (a_price > 0 && this.getPricePrecision(a_price) > this.axStockChartX1.ScalePrecision)
                        {
                            this.axStockChartX1.ScalePrecision = this.getPricePrecision(a_price);
                        }
                        // The first quote of an interval-aligned minute starts a new bar at the
                        // last close before the quote is applied. Later quotes in that minute find
                        // the key and just update the bar.
                        if (time.Minute % barInterval == 0)
                        {
                            // With a 5-minute interval, a quote keyed 10:05:00 opens a new bar if
                            // none is stored. A quote keyed 10:07:00 goes to the else branch and
                            // updates the bar at latestBarKey.
                            if (!priceData.ContainsKey(a_time))
                            {
                                this.AddLastCloseBar(time);
                                // AddBar has already moved latestBarKey to the new minute, so this
                                // update lands on the new bar.
                                this.UpdateCurrentBar(a_price, latestBarKey, a_vol);
                            }
                            else
                            {
                                this.UpdateCurrentBar(a_price, latestBarKey, a_vol);
                            }
                        }
                        else
                        {
                            this.UpdateCurrentBar(a_price, latestBarKey, a_vol);
                        }
                    }
                }
                catch (Exception e)
                {
                    this.debugOut("Exception caught while ProcessQuoteReceived : " + e.Message);
                }
			}
		}
		
		/// <summary>
		/// Adds a bar at a_time whose four prices are one price and whose volume is zero. If
		/// neither the running close nor a stored bar gives a close, the bar is added at price 0.
		/// </summary>
		private void AddLastCloseBar(DateTime a_time)
		{
			double price = 0;
			
			// The new bar opens at the running close. If no close exists yet, it uses the close of
			// the bar at latestBarKey, when such a bar is stored.
			BarData lastBar;
			if ( closePrice != 0 )
			{
				price = closePrice;
			}
			else if ( !Library.isEmpty(latestBarKey) && priceData.TryGetValue(latestBarKey.ToString(timeFormat), out lastBar) )
			{
				price = lastBar.closePrice;
			}

			AddBar(price, a_time, 0);
		}

		/// <summary>
		/// Makes a_time the newest bar: it resets the running values, stores the bar under its
		/// minute key and appends it to the chart. If the key already exists, the stored bar is
		/// overwritten and AppendBar still appends it.
		/// </summary>
		private void AddBar(double a_price, DateTime a_time, double a_vol)
		{
			int firstVisible = this.axStockChartX1.FirstVisibleRecord;
			int lastVisible = this.axStockChartX1.LastVisibleRecord;
			
			double jDate = axStockChartX1.ToJulianDate(a_time.Year, a_time.Month, a_time.Day, a_time.Hour, a_time.Minute, (int) 0);
			
			// Resets the running OHLC to the new bar's flat price. Later quotes then extend this
			// bar and not the old one.
			openPrice = a_price;
			highPrice = a_price;
			lowPrice = a_price;
			closePrice = a_price;

			BarData bar;
			bar.jDate = jDate;
			bar.openPrice = a_price;
			bar.highPrice = a_price;
			bar.lowPrice = a_price;
			bar.closePrice = a_price;
			bar.volume = a_vol;

			// The running volume starts from a_vol, so the stored bar and the running state agree.
			this.volume = a_vol;
			// latestBarKey moves before the append, so an UpdateCurrentBar call that follows
			// targets this bar.
			this.latestBarKey = a_time;
			// The lock can be taken again by the same thread, so callers that already hold
			// priceData do not block here.
			lock (priceData)
			{
                if (!priceData.ContainsKey(a_time.ToString(timeFormat)))
                {
                    priceData.Add(a_time.ToString(timeFormat), bar);
                }
                else
                {
                    priceData[a_time.ToString(timeFormat)] = bar;
                }
			}

			this.AppendBar(bar);
		}

		/// <summary>
		/// Runs once, at the next whole minute. It turns itself off, starts chartTimer, and runs
		/// one minute check at once so the minute that just ended is not skipped.
		/// </summary>
		private void compensateTimerEvent(System.Object source, ElapsedEventArgs e)
		{
            debugOut("compensate timer");
			compensateTimer.Enabled = false;
			this.chartTimer.Enabled = true;
			this.chartTimerEvent(this, null);
		}

		/// <summary>
		/// Each run looks at the minute that just ended and adds a flat bar for it when it is an
		/// interval minute with no stored bar. It then aims itself at the next whole minute.
		/// </summary>
		private void chartTimerEvent(System.Object source, ElapsedEventArgs e)
		{
            String msg = "test the second shift: chartTimerEvent: ";
            DateTime serverTime = UIMainForm.activeMainForm.serverClock.getServerTime();            
            debugOut(msg + serverTime.ToString("yyyy-MM-dd HH:mm:ss"));
			lock (priceData)
			{
				// Looks at the minute that has just ended, because this handler runs just after a
				// minute boundary.
				DateTime latestTimeStamp = UIMainForm.activeMainForm.serverClock.getServerTime().AddMinutes(-1);

				// With a 5-minute interval at 10:16:00, the minute checked is 10:15, and 15 % 5 =
				// 0, so a bar keyed 10:15:00 is added if no quote made one.
				if ((latestTimeStamp.Minute % barInterval == 0)
				&& this.isTradingHour(barInterval, latestTimeStamp.AddSeconds(1))
				&& !isExchangeHoliday(latestTimeStamp)
				&& !isProductExpired(latestTimeStamp))
				{
					// Add a flat bar only if no quote created one for that minute, so a minute
					// with no trades still shows up.
					if (!priceData.ContainsKey(latestTimeStamp.ToString(timeFormat)))
					{
						// The time is formatted and parsed back to drop its seconds, so the bar
						// sits on the start of the minute.
						AddLastCloseBar(Library.toDateTime(latestTimeStamp.ToString(timeFormat)));
					}
				}
			}
            // Read after the work under the lock, so the time spent there is part of the
            // correction.
            DateTime clientTime = UIMainForm.activeMainForm.serverClock.getServerTime();
            // Re-aim the timer at the next whole minute, taking out the drift of each run. At
            // 10:16:00.250 the interval becomes 60000 - 250 = 59750 ms.
            chartTimer.Interval = (60 - clientTime.Second) * 1000 - clientTime.Millisecond;
        }
		
		/// <summary>
		/// It only ever returns true, so callers use it as a wait and not as a test.
		/// </summary>
		private bool UserNotEditing()
		{ 
			// Blocks the calling thread, checking once a second, until the user stops editing or
			// drawing. Chart writes never overlap a user edit.
			while(axStockChartX1.UserEditing || isTrendLineDrawing)
			{
				System.Threading.Thread.Sleep(1000);
				debugOut("user editing");
			} 
			return true; 
		}

		/// <summary>
		/// Appends one point at bar.jDate to each of the six series, then refreshes the label and
		/// the chart. It writes to productCode's series, so initStockChart must have run for the
		/// same code.
		/// </summary>
		private void AppendBar(BarData bar)
		{
			// Drawing buttons check isChartUpdating and refuse to start while a bar is being
			// written.
			isChartUpdating = true;
			
			if(UserNotEditing())
			{	
				axStockChartX1.AppendValue(productCode + ".open", bar.jDate, bar.openPrice);
				axStockChartX1.AppendValue(productCode + ".high", bar.jDate, bar.highPrice);
				axStockChartX1.AppendValue(productCode + ".low", bar.jDate, bar.lowPrice);
				axStockChartX1.AppendValue(productCode + ".close", bar.jDate, bar.closePrice);
				axStockChartX1.AppendValue(productCode + ".bar", bar.jDate, bar.closePrice);
				axStockChartX1.AppendValue(productCode + ".volume", bar.jDate, bar.volume);

                setTitle(bar);
				axStockChartX1.Update();
			}
			
			isChartUpdating = false;
		}

		private void AddInitRealtimeBar(BarData bar)
		{
			// Seeds the Y scale at ±1% of the open and puts two copies of the bar 0.002 and 0.001
			// day earlier, about 173 s and 86 s before it, since Julian dates count in days.
			axStockChartX1.SetYScale((int) 0, bar.openPrice * 1.01, bar.openPrice * 0.99);
			axStockChartX1.AppendValue(productCode + ".open", bar.jDate - 0.002, bar.openPrice);
			axStockChartX1.AppendValue(productCode + ".high", bar.jDate - 0.002, bar.highPrice);
			axStockChartX1.AppendValue(productCode + ".low", bar.jDate - 0.002, bar.lowPrice);
			axStockChartX1.AppendValue(productCode + ".close", bar.jDate - 0.002, bar.closePrice);
			axStockChartX1.AppendValue(productCode + ".bar", bar.jDate - 0.002, bar.closePrice);
			axStockChartX1.AppendValue(productCode + ".volume", bar.jDate - 0.002, bar.volume);

			axStockChartX1.AppendValue(productCode + ".open", bar.jDate - 0.001, bar.openPrice);
			axStockChartX1.AppendValue(productCode + ".high", bar.jDate - 0.001, bar.highPrice);
			axStockChartX1.AppendValue(productCode + ".low", bar.jDate - 0.001, bar.lowPrice);
			axStockChartX1.AppendValue(productCode + ".close", bar.jDate - 0.001, bar.closePrice);
			axStockChartX1.AppendValue(productCode + ".bar", bar.jDate - 0.001, bar.closePrice);
			axStockChartX1.AppendValue(productCode + ".volume", bar.jDate - 0.001, bar.volume);

            setTitle(bar);
			axStockChartX1.Update();
		}

		/// <summary>
		/// Folds one quote into the running bar and writes the result to priceData and to the
		/// chart. These writes happen only when something changed, so a repeated quote at the same
		/// price with no volume does nothing.
		/// </summary>
		private void UpdateCurrentBar(double a_price, DateTime a_time, double a_vol)
		{
			bool updated = false;

			// A price of zero or less is skipped, but its volume still counts below.
			if ( a_price > 0 )
			{
				if ( openPrice != 0 )
				{
					// A quote more than 50% away from the bar's open is dropped. With an open of
					// 100, only prices from 50 to 150 are taken.
					if ( a_price > openPrice * 1.5 || a_price < openPrice * 0.5 )
					{
						return;
					}
				}
				// High and low only move outward. With a running high of 101 and low of 99, a
				// quote at 102 raises the high and sets the close, and the low stays at 99.
				if ( a_price > highPrice) 
				{ 
					highPrice = a_price; 
					updated = true; 
				}
				if ( a_price < lowPrice) 
				{ 
					lowPrice = a_price; 
					updated = true; 
				}
				if ( a_price != closePrice) 
				{
					closePrice = a_price; 
					updated = true; 
				}
			}

			// Volume adds to the running total, so two quotes of 500 give the bar 1000.
			if ( a_vol > 0 )
			{
				volume  += a_vol;
				updated = true;
			}

			if ( updated )
			{
				// Edits the existing point at the bar start. The point must already have been
				// added by AddBar or by the history load.
				double jDate = axStockChartX1.ToJulianDate(a_time.Year, a_time.Month, a_time.Day, a_time.Hour, a_time.Minute, (int) 0);
				
				BarData bar;
				bar.jDate = jDate;
				bar.openPrice = openPrice;
				bar.highPrice = highPrice;
				bar.lowPrice = lowPrice;
				bar.closePrice = closePrice;
				bar.volume = volume;
				
				// Written without its own lock. Every caller shown holds the priceData lock.
				priceData[a_time.ToString(timeFormat)] = bar;
				
				isChartUpdating = true;

				if (UserNotEditing())
				{
					axStockChartX1.EditValue(productCode + ".open", bar.jDate, bar.openPrice);
					axStockChartX1.EditValue(productCode + ".high", bar.jDate, bar.highPrice);
					axStockChartX1.EditValue(productCode + ".low", bar.jDate, bar.lowPrice);
					axStockChartX1.EditValue(productCode + ".close", bar.jDate, bar.closePrice);
					axStockChartX1.EditValue(productCode + ".bar", bar.jDate, bar.closePrice);
					axStockChartX1.EditValue(productCode + ".volume", bar.jDate, bar.volume);
					
					// Indicators are recalculated only on edits. Appended bars rely on Update
					// alone.
					axStockChartX1.RecalculateIndicators();

					setTitle(bar);
	                axStockChartX1.Update();
                }

				isChartUpdating = false;
			}							
		}
        
		/// <summary>
		/// Builds the O/H/L/C text from one bar and draws it as lime static text at the left edge
		/// of the workspace, 10 pixels down.
		/// </summary>
		private void setTitle(BarData a_data)
        {
            String volume = a_data.volume.ToString();
            // Only a volume postfix of "M" is shown. The volume string is built but not placed in
            // the label.
            if (axStockChartX1.VolumePostfixLetter == "M")
            {
                volume = a_data.volume + "M";
            }
            this.chartInfoLabel = String.Format("O:{0}    H:{1}    L:{2}    C:{3}", a_data.openPrice, a_data.highPrice, a_data.lowPrice, a_data.closePrice);
            // The label is removed before it is re-added, so only one "pricelabel" object exists.
            // Zoom and scroll redraw it the same way.
            this.axStockChartX1.RemoveObject(ObjectType.objStaticText, "pricelabel");
            axStockChartX1.AddStaticText(0, this.chartInfoLabel, "pricelabel", (uint)ColorTranslator.ToOle(Color.Lime), false, axStockChartX1.WorkspaceLeft, 10);
        }

        //Pass in Date as mm/dd/yyyy HH:MM:SS
        public double GetJDate(string szDate)
        {
            int hour = 0;
            int minutes = 0;
            int seconds = 0;
            System.DateTime theDate;
            try
            {
                // A string that DateTime.Parse cannot read makes the method return -1.
                theDate = System.DateTime.Parse(szDate);
            }
            catch
            {
                return -1;
            }
            hour = theDate.Hour;
            minutes = theDate.Minute;
            seconds = theDate.Second;
            // Midnight is passed to ToJulianDate as hour 12.
            if (hour == 0)
            {
                hour = 12;
            }
            // The Julian date is turned into text and parsed back, so the result goes through the
            // current culture's number format both ways.
            szDate = axStockChartX1.ToJulianDate(theDate.Year, theDate.Month, theDate.Day, hour, minutes, seconds).ToString();
            return System.Double.Parse(szDate);
        }

        /// <summary>
        /// Sets up the chart for a product: hides the header, resets the precision, and creates the
        /// price and volume panels with six series named from a_product_id.
        /// </summary>
        public void initStockChart(String a_exchange, String a_product_id)
		{
			int panel = 0;
            setHeaderVisible(false);
            mnHideMenu.Checked = false;
            productCode = a_product_id;
            // Precision starts at 0, so the history load and the quotes raise it to the finest
            // price they see.
            this.axStockChartX1.ScalePrecision = 0;

            // Panel order matters. Price goes on the first panel and volume on the second, and
            // set_PanelY1(1, …) gives the volume panel the bottom 20% of the height.
            panel = axStockChartX1.AddChartPanel();
            //split 3 prices and close price
            mainPanel = panel;
			// The four price series share one panel and one type, and refreshChartType changes all
			// four together.
			axStockChartX1.AddSeries(a_product_id + ".open", STOCKCHARTXLib.SeriesType.stCandleChart, mainPanel);
			axStockChartX1.AddSeries(a_product_id + ".high", STOCKCHARTXLib.SeriesType.stCandleChart, mainPanel);
			axStockChartX1.AddSeries(a_product_id + ".low", STOCKCHARTXLib.SeriesType.stCandleChart, mainPanel);
			axStockChartX1.AddSeries(a_product_id + ".close", STOCKCHARTXLib.SeriesType.stCandleChart, mainPanel);
			// The ".bar" series copies the close and is a line series. refreshChartType shows it
			// only for the line chart type.
			axStockChartX1.AddSeries(a_product_id + ".bar", STOCKCHARTXLib.SeriesType.stLineChart, mainPanel);
			axStockChartX1.set_SeriesColor(a_product_id + ".close", ColorTranslator.ToOle(Color.Lime));
			axStockChartX1.set_SeriesColor(a_product_id + ".bar", ColorTranslator.ToOle(Color.Lime));
			axStockChartX1.set_SeriesVisible(a_product_id + ".bar", false);

			panel = axStockChartX1.AddChartPanel();
            //volume chart
            axStockChartX1.AddSeries(a_product_id + ".volume", STOCKCHARTXLib.SeriesType.stVolumeChart, panel);
			axStockChartX1.set_SeriesColor(a_product_id + ".volume", ColorTranslator.ToOle(Color.LightBlue));
			axStockChartX1.set_SeriesWeight(a_product_id + ".volume", 3);
            axStockChartX1.set_PanelY1(1, (int)(axStockChartX1.Height * 0.8));
			
			axStockChartX1.ThreeDStyle = true;
			axStockChartX1.UpColor = Color.Lime;
			axStockChartX1.DownColor = Color.Red;
			axStockChartX1.LineColor = Color.White;
			axStockChartX1.DisplayTitles = true;
			axStockChartX1.DisplayTitleBorder = true;
			axStockChartX1.HorizontalSeparatorColor = Color.Gray;
			axStockChartX1.HorizontalSeparators = true;
			// The paint handler checks this flag before it marks the last tick.
			axStockChartX1.RealTimeXLabels = true;

			axStockChartX1.Update();
		}

        private void btnZoomIn_Click(object sender, EventArgs e)
		{
			axStockChartX1.ZoomUserDefined();
		}

        /// <summary>
        /// Zoom out resets the zoom, the same as btnResetZoom_Click.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
		{
			axStockChartX1.ResetZoom();
		}
		
		private void btnShiftLeft_Click(object sender, EventArgs e)
		{
			// Each click scrolls by 10 records.
			axStockChartX1.ScrollLeft(10);
		}

		private void btnShiftRight_Click(object sender, EventArgs e)
		{
			axStockChartX1.ScrollRight(10);
		}

		private void btnResetZoom_Click(object sender, EventArgs e)
		{
			axStockChartX1.ResetZoom();
		}
        
        private void ViewPriceQuoteSolaceChart_Load(object sender, EventArgs e)
        {
		}

        private void solace_PriceQuoteReceived(object sender, SolaceDistributor.PriceQuoteEventArgs e)
        {
			// Quotes for any other product on the shared feed are dropped. IDs compare as
			// "exchange:product".
			if (this.currentProductID != (e.data.exchange_code + ":" + e.data.product_code))
			{
                debugOut("unregistered data received from Solace: " + e.data.exchange_code + ":" + e.data.product_code);
				return;
			}
            String priceStr = e.data.getValue(obmeno.pricefeed.PQField.DEALING_PRICE);
            String volStr = e.data.getValue(obmeno.pricefeed.PQField.VOLUME);
            // The bar time comes from the server clock when the quote arrives, not from the quote
            // itself.
            String timeStr = UIMainForm.activeMainForm.serverClock.getServerTime().ToString(this.timeFormat);
            double price = 0;
            double volume = 0;
            if (!Library.isEmpty(priceStr))
            {
                price = Convert.ToDouble(priceStr);
            }
            if (!Library.isEmpty(volStr))
            {
                // "K" and "M" suffixes scale the volume, so "1.5K" becomes 1500 and "2M" becomes
                // 2000000. Because the test is > 0, a suffix at position 0 is not matched.
                if (volStr.IndexOf("K") > 0)
                {
                    volStr = volStr.Replace("K", "");
                    volume = Convert.ToDouble(volStr) * 1000;
                }
                else if (volStr.IndexOf("M") > 0)
                {
                    volStr = volStr.Replace("M", "");
                    volume = Convert.ToDouble(volStr) * 1000000;
                }
                else
                {
                    volume = Convert.ToDouble(volStr);
                }
            }
            // A quote is processed only if it has a positive price or a positive volume.
            if (!(price <= 0 && volume <= 0))
            {
			    ProcessQuoteReceived(price, timeStr, volume);
            }
        }

        private void btnShowCrosshair_Click(object sender, EventArgs e)
		{
			axStockChartX1.CrossHairs = true;
		}

		/// <summary>
		/// Asks for a series name, filled in with the close series, and shows that series' largest
		/// value.
		/// </summary>
		private void btnMaxValue_Click(object sender, EventArgs e)
		{
			InputBox inputBox = new InputBox();
			string line = inputBox.ShowInputBox(false, "Get Max Value", "Series name:", productCode + ".close");
			// A return of exactly -987654321.0 is treated as an unknown series name.
			double maxValue = axStockChartX1.GetMaxValue(line);
			if ( maxValue == -987654321.0 )
			{
				MessageBox.Show(line + " is not a valid series");
			}
			else
			{
				MessageBox.Show(maxValue.ToString());
			}
		}

		/// <summary>
		/// Works the same as the max button, with the same return value read as an unknown series.
		/// </summary>
		private void btnMinValue_Click(object sender, EventArgs e)
		{
			InputBox inputBox = new InputBox();
			string line = inputBox.ShowInputBox(false, "Get Min Value", "Series name:", productCode + ".close");
			double minValue = axStockChartX1.GetMinValue(line);
			if ( minValue == -987654321.0 )
			{
				MessageBox.Show(line + " is not a valid series");
			}
			else
			{
				MessageBox.Show(minValue.ToString());
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			axStockChartX1.PrintChart();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			saveFileDialog1.Filter = "Bitmap Files|*.bmp";
			// If the dialog is cancelled, the file name is left unset and the save fails into the
			// catch below.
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

		/// <summary>
		/// Asks for a level and adds a horizontal line at it on the panel that holds the close
		/// series.
		/// </summary>
		private void btnDrawHorizontalLine_Click(object sender, EventArgs e)
		{
			int lineValue = 0;
			string szValue = "";
			InputBox inputBox = new InputBox();
			szValue = inputBox.ShowInputBox(true, "Horizontal Line", "Set at value:");
			if (szValue == "")
			{
				szValue = "0";
			}

			// Empty input becomes 0. Non-integer input makes int.Parse throw.
			lineValue = int.Parse(szValue);

			int lastPanel = axStockChartX1.GetPanelBySeriesName(productCode + ".close");
			// A result of -1 is read as "no panel", and then no line is added.
			if (lastPanel != -1)
			{
				axStockChartX1.AddHorizontalLine(lastPanel, lineValue);
			}
			axStockChartX1.Update();
		}

		private void btnDrawTrendLine_Click(object sender, EventArgs e)
		{
			isTrendLineDrawing = true;
			// The drawing flag stays set until UserDrawingComplete clears it, and until then
			// UserNotEditing keeps updates waiting.
			axStockChartX1.AddUserTrendLine(DateTime.Now.ToString());
		}

		/// <summary>
		/// Starts a speed-lines study, named by the current time, unless a bar write is under way.
		/// </summary>
		private void btnSpeedLines_Click(object sender, EventArgs e)
		{
			if (!isChartUpdating)
			{
				axStockChartX1.DrawLineStudy(StudyType.orSpeedLines, DateTime.Now.ToString());
			}
			else
			{
				MessageBox.Show("Chart is updating, please try later!");
			}
		}

		/// <summary>
		/// Starts a Gann fan study under the same isChartUpdating rule.
		/// </summary>
		private void btnFibonacciRetracements_Click(object sender, EventArgs e)
		{
			if (!isChartUpdating)
			{
				axStockChartX1.DrawLineStudy(StudyType.orGannFan, DateTime.Now.ToString());
			}
			else
			{
				MessageBox.Show("Chart is updating, please try later!");
			}
		}

		/// <summary>
		/// Flips isFocusUpdating and shows the image that matches the new state.
		/// </summary>
		private void btnToggleFocus_Click(object sender, EventArgs e)
		{
			isFocusUpdating = !isFocusUpdating;
			if (isFocusUpdating)
			{
				btnToggleFocus.Image = global::obmeno.Properties.Resources.TurnOn;
			}
			else
			{
				btnToggleFocus.Image = global::obmeno.Properties.Resources.TurnOff;
			}
		}

		private void DrawTechIndicator(string a_indicator_name, int a_indicator_count)
		{
			// Each technical indicator gets a new panel. Price indicators are drawn on mainPanel
			// instead.
			int lastPanel = axStockChartX1.AddChartPanel();

			// Numbers each indicator by how many of its type already exist, so names stay unique,
			// for example "RSI 2".
			int lastInd = axStockChartX1.GetIndicatorCountByType((STOCKCHARTXLib.Indicator)a_indicator_count) + 1;
			string indName = a_indicator_name + " " + lastInd;
			
			try
			{
				// If the chart refuses the indicator, the failure is logged and no indicator is
				// added, but the new panel made above stays.
				axStockChartX1.AddIndicatorSeries((STOCKCHARTXLib.Indicator)a_indicator_count, indName, lastPanel, false);
				axStockChartX1.Update();
			}
			catch
			{
                debugOut("Can't add indicator - may have been added already");
			}
		}

		/// <summary>
		/// Adds a price indicator on the price panel, numbered by type in the same way as the
		/// technical ones.
		/// </summary>
		private void DrawPriceIndicator(string a_indicator_name, int a_indicator_count)
		{
			int lastInd = axStockChartX1.GetIndicatorCountByType((STOCKCHARTXLib.Indicator)a_indicator_count) + 1;
			string indName = a_indicator_name + " " + lastInd;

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

        /// <summary>
        /// Runs on every panel paint, and only the panel that holds the close series gets the
        /// last-tick mark.
        /// </summary>
        private void axStockChartX1_PaintEvent(object sender, _DStockChartXEvents_PaintEvent e)
        {
			double price = 0.0;
			int lastPanel = 0;
			
			lastPanel = axStockChartX1.GetPanelBySeriesName(productCode + ".close");

			// The paint handler acts only on the panel that holds the close series.
			if ( lastPanel != e.panel )
			{
				return;
			}

			if ( axStockChartX1.RealTimeXLabels )
			{
				// Marks the close of the last visible record, which need not be the newest bar.
				price    = axStockChartX1.GetValue(productCode + ".close", axStockChartX1.LastVisibleRecord);
				axStockChartX1.ShowLastTick(productCode + ".close", price);
			}
        }

		private void btnPointer_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The dialog result is not checked, so the colour the dialog holds is applied either way.
		/// The other colour items work the same.
		/// </summary>
		private void mnChooseFrColor_Click(object sender, EventArgs e)
		{
			colorDialog1.ShowDialog();
			axStockChartX1.ChartForeColor = colorDialog1.Color;
		}

		private void mnChooseBgColor_Click(object sender, EventArgs e)
		{
			colorDialog1.ShowDialog();
			axStockChartX1.ChartBackColor = colorDialog1.Color;

		}

		private void mnChooseUpColor_Click(object sender, EventArgs e)
		{
			colorDialog1.ShowDialog();
			axStockChartX1.UpColor = colorDialog1.Color;
		}

		private void mnChooseDnColor_Click(object sender, EventArgs e)
		{
			colorDialog1.ShowDialog();
			axStockChartX1.DownColor = colorDialog1.Color;
		}

		private void mnChooseLineColor_Click(object sender, EventArgs e)
		{
			colorDialog1.ShowDialog();
			axStockChartX1.LineColor = colorDialog1.Color;
		}

		/// <summary>
		/// Works the same as the trend-line button: the flag holds chart updates until the drawing
		/// completes.
		/// </summary>
		private void mnAddTrendLine_Click(object sender, EventArgs e)
		{
			isTrendLineDrawing = true;
			axStockChartX1.AddUserTrendLine(DateTime.Now.ToString());
		}

		/// <summary>
		/// Shows or hides the header panel and keeps the menu check in step. Errors go to
		/// ClientLib.errHandle, and the cursor is restored either way.
		/// </summary>
		private void mnHideMenu_Click(object sender, EventArgs e)
		{
			try 
			{
	            Cursor.Current = Cursors.WaitCursor;
                setHeaderVisible(!panelHeader.Visible);
                mnHideMenu.Checked = !mnHideMenu.Checked;
			} 
			catch (Exception exc) 
			{
				ClientLib.errHandle(this, exc);
			} 
			finally 
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Each price indicator item passes a display name and an indicator code to
		/// DrawPriceIndicator.
		/// </summary>
		private void mnPrIndSMA_Click(object sender, EventArgs e)
		{
			DrawPriceIndicator("Simple Moving Average", (int)Indicator.orMASimple);
		}

		private void mnPrIndEMA_Click(object sender, EventArgs e)
		{
			DrawPriceIndicator("Exponential Moving Average", (int)Indicator.orMAExponential);
		}

		private void mnPrIndTMA_Click(object sender, EventArgs e)
		{
			DrawPriceIndicator("Triangular Moving Average", (int)Indicator.orMATriangular);
		}

		private void mnPrIndWMA_Click(object sender, EventArgs e)
		{
			DrawPriceIndicator("Weighted Moving Average", (int)Indicator.orMAWeighted);
		}

		private void mnPrIndBB_Click(object sender, EventArgs e)
		{
			DrawPriceIndicator("Bollinger Bands", (int)Indicator.orBBBands);
		}

		private void mnPrIndSAR_Click(object sender, EventArgs e)
		{
			DrawPriceIndicator("Parabolic SAR", (int)Indicator.orPSARPointsAndFigure);
		}

		/// <summary>
		/// The technical items do the same through DrawTechIndicator, so each one gets its own
		/// panel.
		/// </summary>
		private void mnRSI_Click(object sender, EventArgs e)
		{
			DrawTechIndicator("Relative Strength Index", (int)Indicator.orRSI);
		}

		private void mnWR_Click(object sender, EventArgs e)
		{
			DrawTechIndicator("William %R", (int)Indicator.orWilliamsR);
		}

		private void mnMACD_Click(object sender, EventArgs e)
		{
			DrawTechIndicator("MCAD", (int)Indicator.orMACD);
		}

		private void mnROC_Click(object sender, EventArgs e)
		{
			DrawTechIndicator("Price ROC", (int)Indicator.orPriceROC);
		}
		
		private void mnShowCrosshair_Click(object sender, EventArgs e)
		{
			axStockChartX1.CrossHairs = true;
		}

		private void btnClearLine_Click(object sender, EventArgs e)
		{
			// A trend line is removed as a series. The other line objects are removed as objects,
			// using the name and type from the last left click.
			if (objectType == STOCKCHARTXLib.ObjectType.objUserTrendLine)
			{
				axStockChartX1.RemoveSeries(objectName);
				axStockChartX1.Update();
			}
			else if (objectType == STOCKCHARTXLib.ObjectType.objGannFan
				|| objectType == STOCKCHARTXLib.ObjectType.objGannFan
				|| objectType == STOCKCHARTXLib.ObjectType.objHorizontalLine
				|| objectType == STOCKCHARTXLib.ObjectType.objVerticalLine)
			{
				axStockChartX1.RemoveObject(objectType, objectName);
			}
		}

		/// <summary>
		/// Remembers the clicked item for btnClearLine_Click, and a later click replaces it.
		/// </summary>
		private void axStockChartX1_ItemLeftClick(object sender, _DStockChartXEvents_ItemLeftClickEvent e)
		{
			objectName = e.name;
			objectType = (STOCKCHARTXLib.ObjectType) e.objectType;
		}

		/// <summary>
		/// Each interval item sets barInterval and the checks before reloading, because
		/// ChangeTimeInterval reads barInterval.
		/// </summary>
		private void mnInt1min_Click(object sender, EventArgs e)
		{
			barInterval = 1;
			mnInt1min.Checked = true;
			mnInt5min.Checked = false;
			mnInt15min.Checked = false;
			mnInt30min.Checked = false;

			this.ChangeTimeInterval();
		}

		private void mnInt5min_Click(object sender, EventArgs e)
		{
			barInterval = 5;
			mnInt1min.Checked = false;
			mnInt5min.Checked = true;
			mnInt15min.Checked = false;
			mnInt30min.Checked = false;

			this.ChangeTimeInterval();
		}

		private void mnInt15min_Click(object sender, EventArgs e)
		{
			barInterval = 15;
			mnInt1min.Checked = false;
			mnInt5min.Checked = false;
			mnInt15min.Checked = true;
			mnInt30min.Checked = false;

			this.ChangeTimeInterval();
		}

		private void mnInt30min_Click(object sender, EventArgs e)
		{
			barInterval = 30;
			mnInt1min.Checked = false;
			mnInt5min.Checked = false;
			mnInt15min.Checked = false;
			mnInt30min.Checked = true;

			this.ChangeTimeInterval();
		}

		/// <summary>
		/// Each chart type item sets chartType and the checks, and then refreshChartType applies
		/// the type.
		/// </summary>
		private void mnTypeCandle_Click(object sender, EventArgs e)
		{
			chartType = STOCKCHARTXLib.SeriesType.stCandleChart;
			mnTypeCandle.Checked = true;
			mnTypeLine.Checked = false;
			mnTypeBar.Checked = false;

			refreshChartType();
		}

		private void mnTypeLine_Click(object sender, EventArgs e)
		{
			chartType = STOCKCHARTXLib.SeriesType.stLineChart;
			mnTypeCandle.Checked = false;
			mnTypeLine.Checked = true;
			mnTypeBar.Checked = false;

			refreshChartType();
		}

		private void mnTypeBar_Click(object sender, EventArgs e)
		{
			chartType = STOCKCHARTXLib.SeriesType.stStockBarChart;
			mnTypeCandle.Checked = false;
			mnTypeLine.Checked = false;
			mnTypeBar.Checked = true;

			refreshChartType();
		}

		/// <summary>
		/// Applies chartType to the four price series. The volume series keeps its own type.
		/// </summary>
		private void refreshChartType()
		{
			axStockChartX1.set_SeriesType(productCode + ".open", chartType);
			axStockChartX1.set_SeriesType(productCode + ".high", chartType);
			axStockChartX1.set_SeriesType(productCode + ".low", chartType);
			axStockChartX1.set_SeriesType(productCode + ".close", chartType);

			axStockChartX1.set_SeriesVisible(productCode + ".bar", chartType == STOCKCHARTXLib.SeriesType.stLineChart);

			axStockChartX1.Update();
		}

		private void btnChartSetting_Click(object sender, EventArgs e)
		{
			// The context menu opens at a fixed offset within the view.
			this.contextMenu.Show(this, new Point(206, 26));
		}

		/// <summary>
		/// Zoom and scroll redraw the price label from the stored text, the same way setTitle does.
		/// </summary>
		private void axStockChartX1_Zoom(object sender, EventArgs e)
		{
            axStockChartX1.RemoveObject(ObjectType.objStaticText, "pricelabel");
            axStockChartX1.AddStaticText(0, this.chartInfoLabel, "pricelabel", (uint)ColorTranslator.ToOle(Color.Lime), false, axStockChartX1.WorkspaceLeft, 10);
        }

		private void axStockChartX1_Scroll(object sender, EventArgs e)
		{
            axStockChartX1.RemoveObject(ObjectType.objStaticText, "pricelabel");
            axStockChartX1.AddStaticText(0, this.chartInfoLabel, "pricelabel", (uint)ColorTranslator.ToOle(Color.Lime), false, axStockChartX1.WorkspaceLeft, 10);
        }

        private void ViewPriceQuoteSolaceChart_AfterExit(object sender, EventArgs e)
        {
            try
            {
                // Timers are stopped and unhooked before disposal, so no tick runs against a
                // disposed chart.
                this.chartTimer.Enabled = false;
                this.chartTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.chartTimerEvent);
                this.chartTimer.Dispose();
                this.compensateTimer.Enabled = false;
                this.compensateTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.compensateTimerEvent);
                this.compensateTimer.Dispose();
                // Because BeforeExit sets axStockChartX1 to null, the chart check below finds null
                // whenever BeforeExit ran first.
                if (this.solace != null)
                {
                    this.solace.disconnect();
                }
                if (this.solaceChart != null)
                {
                    this.solaceChart.disconnect();
                }
                if (this.axStockChartX1 != null)
                {
                    this.axStockChartX1.Dispose();
                }
            }
            catch (Exception exp)
            {
                this.debugOut("AfterExit error: " + exp.ToString());
            }
        }

        /// <summary>
        /// Keeps the pointer position for the click handler, which places horizontal lines at posY.
        /// </summary>
        private void axStockChartX1_MouseMoveEvent(object sender, _DStockChartXEvents_MouseMoveEvent e)
        {
			posX = e.x;
			posY = e.y;
        }

		/// <summary>
		/// Clearing the flag ends the wait in UserNotEditing that trend-line drawing started.
		/// </summary>
		private void axStockChartX1_UserDrawingComplete(object sender, _DStockChartXEvents_UserDrawingCompleteEvent e)
		{
			isTrendLineDrawing = false;
		}

		/// <summary>
		/// Places a pending horizontal line at the mouse height and then leaves drawing mode.
		/// </summary>
		private void axStockChartX1_ClickEvent(object sender, EventArgs e)
		{
			if (isDrawingHorizontal)
			{
				int lastPanel = axStockChartX1.GetPanelBySeriesName(productCode + ".close");
				if (lastPanel != -1)
				{
					// posY is the last mouse position recorded by the mouse-move handler.
					axStockChartX1.AddHorizontalLine(lastPanel, axStockChartX1.GetYValueByPixel(posY));
				}
				isDrawingHorizontal = false;
				axStockChartX1.UserEditing = false;
				axStockChartX1.MousePointer = MousePointer.orDefault;
				this.btnDrawHorizontalLine.BackColor = SystemColors.Control;
				axStockChartX1.Update();
			}
		}
		
		private int getPricePrecision(double a_value)
		{
			// Counts the decimal places, capped at 6, so 1.25 gives 2. Converting to decimal keeps
			// binary fractions like 0.1 from looping up to the cap.
			decimal i = (decimal) a_value;
			int j = 0;
			// Each pass moves one digit to the left of the point: 1.25 becomes 12.5 and then 125,
			// which is two passes. A value with more than six places stops at 6.
			while ( i != Math.Floor(i) ) 
			{ 
				if ( j == 6 )
				{
					break;
				}
				j++; 
				i *= 10; 
			} 
			return j;
		}

		/// <summary>
		/// Returns true for any interval and time, so every caller's trading-hour test passes.
		/// </summary>
		private bool isTradingHour(double a_interval, DateTime a_time)
		{
			return true;
		}

		/// <summary>
		/// Returns false for any time, so no day counts as a holiday.
		/// </summary>
		private bool isExchangeHoliday(DateTime a_time)
		{
			return false;
		}

		/// <summary>
		/// Returns false for any time, so the product never counts as expired.
		/// </summary>
		private bool isProductExpired(DateTime a_time)
		{
			return false;
		}

		private void ViewPriceQuoteSolaceChart_BeforeExit(object sender, CancelEventArgs e)
		{
			// Set under the priceData lock so no quote handler is partway through a chart update
			// when the flag flips.
			lock ( priceData )
			{
				exiting = true;
				
				// ProcessQuoteReceived tests exiting before it touches the chart, so quotes stop
				// before they reach this cleared field.
				axStockChartX1 = null;
			}
        }
		
		#region Component Designer generated code

        /// <summary>
        /// Disposes the designer container that was passed to the two feed distributors, then the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteSolaceChart));
            this.btnShiftRight = new UIButton();
            this.btnShiftLeft = new UIButton();
            this.axStockChartX1 = new AxSTOCKCHARTXLib.AxStockChartX();
            this.solace = new obmeno.pricefeed.solace.SolaceDistributor(this.components);
            this.solaceChart = new SolaceChartDistributor(this.components);
            this.ContextMenuChart = new UIContextMenu();
            this.mnHideMenu = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnTypeCandle = new System.Windows.Forms.MenuItem();
            this.mnTypeLine = new System.Windows.Forms.MenuItem();
            this.mnTypeBar = new System.Windows.Forms.MenuItem();
            this.mnChartPeriod = new System.Windows.Forms.MenuItem();
            this.mnInt1min = new System.Windows.Forms.MenuItem();
            this.mnInt5min = new System.Windows.Forms.MenuItem();
            this.mnInt15min = new System.Windows.Forms.MenuItem();
            this.mnInt30min = new System.Windows.Forms.MenuItem();
            this.mnAddPriceInd = new System.Windows.Forms.MenuItem();
            this.mnPrIndSMA = new System.Windows.Forms.MenuItem();
            this.mnPrIndEMA = new System.Windows.Forms.MenuItem();
            this.mnPrIndTMA = new System.Windows.Forms.MenuItem();
            this.mnPrIndWMA = new System.Windows.Forms.MenuItem();
            this.mnPrIndBB = new System.Windows.Forms.MenuItem();
            this.mnPrIndSAR = new System.Windows.Forms.MenuItem();
            this.mnAddTechInd = new System.Windows.Forms.MenuItem();
            this.mnRSI = new System.Windows.Forms.MenuItem();
            this.mnWR = new System.Windows.Forms.MenuItem();
            this.mnMACD = new System.Windows.Forms.MenuItem();
            this.mnROC = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.mnShowCrosshair = new System.Windows.Forms.MenuItem();
            this.mnAddTrendLine = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.mnChooseFrColor = new System.Windows.Forms.MenuItem();
            this.mnChooseBgColor = new System.Windows.Forms.MenuItem();
            this.mnChooseUpColor = new System.Windows.Forms.MenuItem();
            this.mnChooseDnColor = new System.Windows.Forms.MenuItem();
            this.mnChooseLineColor = new System.Windows.Forms.MenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnToggleFocus = new UIButton();
            this.btnDrawTrendLine = new UIButton();
            this.btnSpeedLines = new UIButton();
            this.btnDrawHorizontalLine = new UIButton();
            this.btnFibonacciRetracements = new UIButton();
            this.btnMinValue = new UIButton();
            this.btnMaxValue = new UIButton();
            this.btnPrint = new UIButton();
            this.btnClearLine = new UIButton();
            this.btnPointer = new UIButton();
            this.btnShowCrosshair = new UIButton();
            this.btnSave = new UIButton();
            this.btnChartSetting = new UIButton();
            this.btnZoomOut = new UIButton();
            this.btnZoomIn = new UIButton();
            this.panelHeader.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axStockChartX1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtExchange
            // 
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout1;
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
            this.axStockChartX1.ClickEvent += new System.EventHandler(this.axStockChartX1_ClickEvent);
            // 
            // solace
            // 
            this.solace.PriceQuoteReceived += new obmeno.pricefeed.solace.SolaceDistributor.PriceQuoteEventHandler(this.solace_PriceQuoteReceived);
            // 
            // ContextMenuChart
            // 
            this.ContextMenuChart.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
            this.mnChartPeriod.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
            this.mnAddPriceInd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
            this.mnAddTechInd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
            this.btnZoomOut.Visible = true;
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
            this.btnZoomIn.Visible = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // ViewPriceQuoteSolaceChart
            // 
            this.DoubleBuffered = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ViewPriceQuoteSolaceChart";
            this.Size = new System.Drawing.Size(979, 556);
            this.Load += new System.EventHandler(this.ViewPriceQuoteSolaceChart_Load);
            this.ProductChanged += new System.EventHandler(this.ViewPriceQuoteSolaceChart_ProductChanged);
            this.BeforeExit += new System.ComponentModel.CancelEventHandler(this.ViewPriceQuoteSolaceChart_BeforeExit);
            this.AfterExit += new System.EventHandler(this.ViewPriceQuoteSolaceChart_AfterExit);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axStockChartX1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
    }
}

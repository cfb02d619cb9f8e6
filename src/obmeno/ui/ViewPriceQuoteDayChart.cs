/*
 * Shows one product's intraday chart inside a price-quote detail view. When the product changes,
 * the chart is reset, that day's stored points are loaded from the database from the chart's day
 * start time, and the view title is set. After that, each live quote that carries a last price
 * adds one point with server time, price and volume. initializeUI joins the inherited context menu
 * and the chart's own menu into one.
 */
using System;
using System.Windows.Forms;
using System.Data;
using lib.util;
using lib.ui.control;

namespace obmeno.ui {
public class ViewPriceQuoteDayChart : ViewPriceQuoteDetail {
#region Design_Code

    private System.ComponentModel.IContainer components;
    private obmeno.control.DayChart chart;
    
    public ViewPriceQuoteDayChart() {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
        if(disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteDayChart));
            this.chart = new obmeno.control.DayChart();
            this.panelHeader.SuspendLayout();
            this.panelContent.SuspendLayout();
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
            this.panelHeader.Size = new System.Drawing.Size(469, 24);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.chart);
            this.panelContent.Size = new System.Drawing.Size(469, 291);
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Size = new System.Drawing.Size(289, 23);
            // 
            // receiver
            // 
            this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
            // 
            // chart
            // 
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "chart";
            this.chart.Size = new System.Drawing.Size(469, 291);
            this.chart.TabIndex = 0;
            this.chart.Tag = "";
            // 
            // ViewPriceQuoteDayChart
            // 
            this.Name = "ViewPriceQuoteDayChart";
            this.Size = new System.Drawing.Size(477, 323);
            this.ProductChanged += new EventHandler(this.ViewPriceQuoteDayChart_ProductChanged);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

    }
#endregion

    /// <summary>
    /// Builds a new menu with the inherited items first, then a separator, then the chart's items.
    /// The merged menu replaces contextMenu and is set on the chart through
    /// Library.setControlsContextMenu.
    /// </summary>
    public override void initializeUI() {
        base.initializeUI();
        
        UIContextMenu menu = new UIContextMenu();
        menu.MergeMenu(contextMenu);
        menu.MenuItems.Add("-");
        menu.MergeMenu(chart.chartMenu);
        contextMenu = menu;
        
        Library.setControlsContextMenu(chart, null, menu);
    }
    
    /// <summary>
    /// Returns false for every exchange, so this view only works on a single exchange.
    /// </summary>
    public override bool isExchangeSupported(string a_exchange) {
        return false; // Tidak bisa dipasang di multi exchange
    }

    private void debugOut(object a_msg, params object[] a_param) {
        Library.debugOut(this, a_msg, a_param);
    }

    private void receiver_MessageReceived(object sender, pricefeed.PriceQuoteReceiverEventArgs e) {
        pricefeed.PriceQuoteData data = e.data;
        string lastString = data.getValue(pricefeed.PQField.PQF_LAST);
        // A quote with no last price is skipped, so domain-level messages never add a point to the
        // chart.
        if(Library.isEmpty(lastString))
            return; // pastikan data symbol, tidak berlaku pada pengecekan domain
        
        string volumeString = data.getValue(pricefeed.PQField.PQF_VOLUME);
        if(!Library.isEmpty(volumeString))
            volumeString = Library.fromShortFormString(volumeString).ToString(System.Globalization.CultureInfo.InvariantCulture);
        
        double last = Library.toDouble(lastString);        
        // Points are stamped with server time rather than the local clock, so they line up with
        // the day's history.
        chart.addData(lib.ui.appform.UIMainForm.activeMainForm.serverClock.getServerTime(), last, Library.toDouble(volumeString));
    }
    
    private void ViewPriceQuoteDayChart_ProductChanged(object sender, EventArgs e) {
        DataRow row = info.OBMENOClientInfo.getProductByCode(currentExchange, currentProductCode);
        // initChart runs before the query because the query reads chart.dayStartTime.
        chart.initChart(currentExchange, currentProductCode);
        
        lib.data.ParameterRow param = new lib.data.ParameterRow();
        // The row from getProductByCode is used without a null check. Its product id filters the
        // query and also starts the view title.
        string productId = row["product_id"].ToString();
        param.addParameter("product_id", productId);
        param.addParameter("day_start_time", chart.dayStartTime);
        DataTable dt = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewPriceQuoteDayChart.GetData", param);
        // The loaded table fills the chart before any new live points are added on top of it.
        chart.initChartData(dt);
        
        this.Text = productId + " " + row["name"].ToString();;
    }
}
}

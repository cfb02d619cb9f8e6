/*
 * A Windows Forms control that shows one client account's cash, outstanding orders, positions,
 * trades and a summary across split panels and tabs. It also lets the user act on orders and close
 * a position. setClientAcc fetches every table for an account in one trading-engine call and hands
 * each table to its child view. It then builds the summary from the detail position view's price
 * caches and the loaded tables. initializeUI tunes the child grids, so it needs the children that
 * InitializeComponent builds. currentClientAccId is the state shared between loading an account
 * and the close-position ticket.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using lib.bo;
using lib.ui.form;
using LibUICtrl = lib.ui.control;
using lib.info;
using lib.ui;
using lib.ui.util;
using lib.util;
using lib.ui.appform;
using lib.service;
using obmeno.info;
using lib.ui.control;
using obmeno.order;

namespace obmeno.ui.sp
{
    public class ViewSPPortfolio : UIFunctionFormView, IViewClientPosition, IViewSP
    {
        /// <summary>
        /// Null until the first setClientAcc, so the first call with a non-null id loads. Because
        /// the field is public, setting it from outside makes setClientAcc skip loading that same
        /// id.
        /// </summary>
        public string currentClientAccId;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The outer split keeps its left column fixed on resize. That column holds the summary and
        /// the short position grid; the right side holds the tab control.
        /// </summary>
        private lib.ui.control.UISplitContainer splitContainer1;
        private lib.ui.control.UISplitContainer splitContainer2;
        private ViewSPTrade viewTrade;
        /// <summary>
        /// This grid and viewPosDetail are two instances of one view type fed the same portfolio
        /// table; this one is the compact grid in the left column.
        /// </summary>
        private ViewSPPosition viewPos;
        private lib.ui.control.UITabControl uiTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private lib.ui.control.UISplitContainer uiSplitContainer1;
        private lib.ui.control.UIButton btnInactivateAll;
        private lib.ui.control.UIButton btnActivateAll;
        private ViewSPOrders viewOSOrder;
        private lib.ui.control.UIButton btnDeleteAll;
        private lib.ui.control.UIButton btnDelete;
        private lib.ui.control.UIButton btnInactivate;
        private lib.ui.control.UIButton btnActivate;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// The position grid on the second tab. Its selected row drives btnClosePos_Click, and its
        /// caches and table feed the summary.
        /// </summary>
        private ViewSPPosition viewPosDetail;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private ViewSPTrade viewTradeDetail;
        private ViewSPCash viewCash;
        private ViewSPSummary viewSummary;
        private lib.ui.control.UIBrowser browser;
        private lib.ui.control.UIButton btnClosePos;
        private System.Windows.Forms.MenuItem menuChooseFG;
        private System.Windows.Forms.MenuItem menuChooseBG;
        private System.Windows.Forms.MenuItem menuResetColor;
        private System.Windows.Forms.MenuItem menuLineSeparator3;
        private System.Windows.Forms.MenuItem menuScaleForm;

        /// <summary>
        /// Only the child controls are built here. Grid columns and screen settings are applied
        /// later in initializeUI.
        /// </summary>
        public ViewSPPortfolio()
        {
            InitializeComponent();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        public override void initializeUI()
        {
            base.initializeUI();

            // The short position grid shows only these columns. The buy and sell headers are
            // relabelled as long and short.
            viewPos.grid.setColumnsVisible("product_code, prev_qty, today_buy, today_sell, qty", true);
            viewPos.grid.Headers[0]["today_buy"].Name = ClientInfo.msg("LongPos");
            viewPos.grid.Headers[0]["today_sell"].Name = ClientInfo.msg("ShortPos");
            viewPos.grid.Headers[0].AdjustColumns(true, false);

            // Only the detail position view receives live prices. Its priceCache later feeds the
            // summary.
            viewPosDetail.enablePriceUpdate();

            // viewTradeDetail is not touched here, so only the trade grid on the first tab is
            // trimmed to these columns.
            viewTrade.grid.setColumnsVisible("product_code, product_name, buy_qty, sell_qty, price, create_time, order_no, exch_trade_ref", true);
            // Runs after the column setup above, then pushes the screen settings to every child
            // view.
            refreshScreenSetting();

            browser.Navigate(@"http://203.0.113.19/splogo/bs.php?page=bs&lang=1&sys_no=F");
        }

        private void setUrl(object state)
        {
        }

        /// <summary>
        /// Forwards to each of the seven child views in a fixed order and holds no settings of its
        /// own.
        /// </summary>
        public void refreshScreenSetting()
        {
            viewCash.refreshScreenSetting();
            viewOSOrder.refreshScreenSetting();
            viewPos.refreshScreenSetting();
            viewPosDetail.refreshScreenSetting();
            viewSummary.refreshScreenSetting();
            viewTrade.refreshScreenSetting();
            viewTradeDetail.refreshScreenSetting();
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            // Passes this control as the source, so the messages are attributed to this view.
            Library.debugOut(this, a_msg, a_param);
        }

        #region IViewClientPosition Members

        /// <summary>
        /// Switching accounts is a single round trip: one engine call, then a fan-out of the
        /// returned tables to the child views, then the summary and the broadcast filter.
        /// </summary>
        public void setClientAcc(string a_cacc_id)
        {
            // Reloading is skipped when the same account is set again, so repeated selection of
            // one account does not refetch the data or rebuild the window title.
            if (this.currentClientAccId != a_cacc_id)
            {
                debugOut("retreive client a/c : " + a_cacc_id);

                //get client pos
                ITradingEngine t = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                // All five tables come back in one call, keyed by relation name. Each one below is
                // read by the same key it was requested with.
                Hashtable he = t.getCaccTradingEngineData(a_cacc_id, new string[]{
                    Constant.RelNames.cacc_cash_pos
                    , Constant.RelNames.cacc_os_orders
                    , Constant.RelNames.cacc_trades_detail
                    , Constant.RelNames.cacc_limits
                    , Constant.RelNames.cacc_product_future_pos
                });

                DataRow drClntAcc = MTSClientInfo.getClientAccById(a_cacc_id);
                // The title is rebuilt from this.Text each time, not from the form's current
                // title, so switching accounts replaces the suffix rather than appending to it.
                // With Text "P", id "C01", name "N" and AE "A1", the title becomes "P - [C01] <N>
                // AE:A1". The control must be hosted on a form here, since the result of FindForm
                // is dereferenced.
                this.FindForm().Text = this.Text+" - ["+ a_cacc_id + "] <"+drClntAcc["name"]+"> AE:"+ drClntAcc["ae_code"];
                // The current account is recorded once the fetch has come back, so a failed fetch
                // keeps the shown account and selecting the new one again retries. This is also
                // the account that btnClosePos_Click stamps on the closing order.
                currentClientAccId = a_cacc_id;

                // A key missing from the Hashtable reads as null, and the cast passes null on to
                // the view unchanged.
                DataTable tClientPos = (DataTable)he[Constant.RelNames.cacc_cash_pos];
                viewCash.setCash(a_cacc_id, tClientPos);

                //update o/s order list
                DataTable tClientOs = (DataTable)he[Constant.RelNames.cacc_os_orders];
                viewOSOrder.setOrders(a_cacc_id, tClientOs);

                DataTable tClientPortfolio = (DataTable)he[Constant.RelNames.cacc_product_future_pos];
                viewPos.setPortfolio(a_cacc_id, tClientPortfolio);
                // Both position views share the same table, so the summary and the detail tab stay
                // consistent.
                viewPosDetail.setPortfolio(a_cacc_id, tClientPortfolio);

                // trade 
                DataTable tClientTradeDetail = (DataTable)he[Constant.RelNames.cacc_trades_detail];
                viewTrade.setTrades(a_cacc_id, tClientTradeDetail);
                // The same trade table backs both trade views, so the first tab's short list and
                // the detail tab show the same trades.
                viewTradeDetail.setTrades(a_cacc_id, tClientTradeDetail);

                //get portfolio update data
                DataTable tLimits = (DataTable)he[Constant.RelNames.cacc_limits];
                // The limits must be copied into the summary row before refreshSummary runs, since
                // that refresh reads the same row.
                ViewClientPortfolioFutureOption.populateLimitIntoSummaryRecord(tLimits, viewSummary.getSummaryRow());
                // The summary is computed last because it depends on the cash, order and portfolio
                // tables loaded above. The portfolio table is passed by ref, so refreshSummary may
                // replace the table that viewPosDetail holds.
                viewSummary.refreshSummary(this.viewPosDetail.priceCache, this.viewPosDetail.bidCache, this.viewPosDetail.askCache
                    , MTSClientInfo.getClientAccById(a_cacc_id)
                    , viewCash.tableCash, viewOSOrder.dsOrders.orders
                    , ref viewPosDetail.tablePortfolio);

                // The broadcast filter is refreshed after the account switch so that live updates
                // follow the newly shown account.
                UIMainForm.activeMainForm.socketConnector.refreshBroadcastReceiverFilter();
            }
        }

        #endregion

        /// <summary>
        /// The single-order buttons call the methods without arguments and leave the choice of
        /// orders to viewOSOrder.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.viewOSOrder.cancelOrder();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            this.viewOSOrder.activateOrder();
        }

        private void btnInactivate_Click(object sender, EventArgs e)
        {
            this.viewOSOrder.inactivateOrder();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Passing null with true applies the action to every order in the list rather than to
            // the selection. The same holds for activateOrders and inactivateOrders.
            this.viewOSOrder.cancelOrders(null, true);
        }

        private void btnActivateAll_Click(object sender, EventArgs e)
        {
            this.viewOSOrder.activateOrders(null, true);
        }

        private void btnInactivateAll_Click(object sender, EventArgs e)
        {
            this.viewOSOrder.inactivateOrders(null, true);
        }

        /// <summary>
        /// The closing order takes the opposite side of the selected position. For example, qty 5
        /// gives Sell 5 at the effective bid, and qty -3 gives Buy 3 at the effective ask. A qty of
        /// 0 falls into the else branch and gives Buy 0 at the ask.
        /// </summary>
        private void btnClosePos_Click(object sender, EventArgs e)
        {
            DataRow dr = this.viewPosDetail.grid.getSelectedRow();
            // A non-null selected row is the only guard; with no row selected, clicking does
            // nothing.
            if (dr != null)
            {
                ViewSPOrderEntry view = new ViewSPOrderEntry();
                // The dialog wraps the ticket view before the view is filled, and it is shown only
                // after setValue and closeAfterSave are set.
                UIForm f = UIFunctionForm.createDialog(view);

                // Exchange and product codes come from the same row, so the price lookup and the
                // ticket refer to the same instrument.
                decimal qty = Library.toDecimal(dr["qty"]);
                string excCode = dr["exchange_code"].ToString();
                string prdCode = dr["product_code"].ToString();
                string bs = null;
                // The price stays 0 only if neither branch runs, which cannot happen here, since
                // both branches overwrite it with a feed price.
                decimal price = 0; // market price
                //close CACC_FUT_POS
                if (qty > 0)
                {
                    bs = BSFlag.Sell;
                    // A long position is closed by selling, which fills against the bid side of
                    // the feed.
                    price = MTSClientInfo.getPriceFeedData(excCode, prdCode).getEffectiveBid();
                }
                else
                {
                    bs = BSFlag.Buy;
                    price = MTSClientInfo.getPriceFeedData(excCode, prdCode).getEffectiveAsk();
                }

                // The quantity is passed as an absolute value because the buy/sell flag already
                // carries the direction. A position of -5 is entered as Buy 5.
                view.setValue(bs,
                    excCode
                    , prdCode
                    , this.currentClientAccId
                    , null, price, Math.Abs(qty), null, null, null, DateTime.MinValue);

                // The ticket closes itself once the order is saved, so one click places at most
                // one closing order.
                view.closeAfterSave = true;
                // Modal with this control as owner, so the portfolio view waits until the ticket
                // is closed.
                f.ShowDialog(this);
            }
        }

        private void ViewSPPortfolio_Load(object sender, EventArgs e)
        {
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base class is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Builds the layout. The fixed left column has the browser and summary above the short
        /// position grid. The right side has four tabs: orders with trades below, detail positions
        /// with the close button, trade detail, and cash. Layout is suspended on every container
        /// until all children are added and then resumed, so the controls are not relaid one by
        /// one.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuChooseFG = new System.Windows.Forms.MenuItem();
            this.menuChooseBG = new System.Windows.Forms.MenuItem();
            this.menuResetColor = new System.Windows.Forms.MenuItem();
            this.menuLineSeparator3 = new System.Windows.Forms.MenuItem();
            this.menuScaleForm = new System.Windows.Forms.MenuItem();
            this.splitContainer1 = new lib.ui.control.UISplitContainer();
            this.splitContainer2 = new lib.ui.control.UISplitContainer();
            this.browser = new lib.ui.control.UIBrowser();
            this.uiTabControl1 = new lib.ui.control.UITabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uiSplitContainer1 = new lib.ui.control.UISplitContainer();
            this.btnInactivateAll = new lib.ui.control.UIButton();
            this.btnActivateAll = new lib.ui.control.UIButton();
            this.btnDeleteAll = new lib.ui.control.UIButton();
            this.btnDelete = new lib.ui.control.UIButton();
            this.btnInactivate = new lib.ui.control.UIButton();
            this.btnActivate = new lib.ui.control.UIButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnClosePos = new lib.ui.control.UIButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.viewSummary = new obmeno.ui.sp.ViewSPSummary();
            this.viewPos = new obmeno.ui.sp.ViewSPPosition();
            this.viewOSOrder = new obmeno.ui.sp.ViewSPOrders();
            this.viewTrade = new obmeno.ui.sp.ViewSPTrade();
            this.viewPosDetail = new obmeno.ui.sp.ViewSPPosition();
            this.viewTradeDetail = new obmeno.ui.sp.ViewSPTrade();
            this.viewCash = new obmeno.ui.sp.ViewSPCash();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.uiTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uiSplitContainer1.Panel1.SuspendLayout();
            this.uiSplitContainer1.Panel2.SuspendLayout();
            this.uiSplitContainer1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuChooseFG
            // 
            this.menuChooseFG.Visible = false;
            // 
            // menuChooseBG
            // 
            this.menuChooseBG.Visible = false;
            // 
            // menuResetColor
            // 
            this.menuResetColor.Visible = false;
            // 
            // menuLineSeparator3
            // 
            this.menuLineSeparator3.Visible = false;
            // 
            // menuScaleForm
            // 
            this.menuScaleForm.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.uiTabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(973, 368);
            this.splitContainer1.SplitterDistance = 212;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.browser);
            this.splitContainer2.Panel1.Controls.Add(this.viewSummary);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.viewPos);
            this.splitContainer2.Size = new System.Drawing.Size(212, 368);
            this.splitContainer2.SplitterDistance = 264;
            this.splitContainer2.TabIndex = 0;
            // 
            // browser
            // 
            this.browser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.browser.Location = new System.Drawing.Point(3, 3);
            this.browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.browser.Name = "browser";
            this.browser.ScrollBarsEnabled = false;
            this.browser.Size = new System.Drawing.Size(209, 79);
            this.browser.TabIndex = 3;
            this.browser.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Controls.Add(this.tabPage1);
            this.uiTabControl1.Controls.Add(this.tabPage2);
            this.uiTabControl1.Controls.Add(this.tabPage3);
            this.uiTabControl1.Controls.Add(this.tabPage4);
            this.uiTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl1.Location = new System.Drawing.Point(0, 0);
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.Size = new System.Drawing.Size(757, 368);
            this.uiTabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uiSplitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(749, 343);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "=SP.BSOrder";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uiSplitContainer1
            // 
            this.uiSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.uiSplitContainer1.Location = new System.Drawing.Point(3, 3);
            this.uiSplitContainer1.Name = "uiSplitContainer1";
            this.uiSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // uiSplitContainer1.Panel1
            // 
            this.uiSplitContainer1.Panel1.Controls.Add(this.btnInactivateAll);
            this.uiSplitContainer1.Panel1.Controls.Add(this.btnActivateAll);
            this.uiSplitContainer1.Panel1.Controls.Add(this.viewOSOrder);
            this.uiSplitContainer1.Panel1.Controls.Add(this.btnDeleteAll);
            this.uiSplitContainer1.Panel1.Controls.Add(this.btnDelete);
            this.uiSplitContainer1.Panel1.Controls.Add(this.btnInactivate);
            this.uiSplitContainer1.Panel1.Controls.Add(this.btnActivate);
            // 
            // uiSplitContainer1.Panel2
            // 
            this.uiSplitContainer1.Panel2.Controls.Add(this.viewTrade);
            this.uiSplitContainer1.Size = new System.Drawing.Size(743, 337);
            this.uiSplitContainer1.SplitterDistance = 232;
            this.uiSplitContainer1.TabIndex = 12;
            // 
            // btnInactivateAll
            // 
            this.btnInactivateAll.imageSize = new System.Drawing.Size(24, 24);
            this.btnInactivateAll.Location = new System.Drawing.Point(468, 3);
            this.btnInactivateAll.Name = "btnInactivateAll";
            this.btnInactivateAll.Size = new System.Drawing.Size(66, 24);
            this.btnInactivateAll.TabIndex = 25;
            this.btnInactivateAll.Text = "=SP.InactivateAll";
            this.btnInactivateAll.UseVisualStyleBackColor = true;
            this.btnInactivateAll.Click += new System.EventHandler(this.btnInactivateAll_Click);
            // 
            // btnActivateAll
            // 
            this.btnActivateAll.imageSize = new System.Drawing.Size(24, 24);
            this.btnActivateAll.Location = new System.Drawing.Point(381, 3);
            this.btnActivateAll.Name = "btnActivateAll";
            this.btnActivateAll.Size = new System.Drawing.Size(66, 24);
            this.btnActivateAll.TabIndex = 24;
            this.btnActivateAll.Text = "=SP.ActivateAll";
            this.btnActivateAll.UseVisualStyleBackColor = true;
            this.btnActivateAll.Click += new System.EventHandler(this.btnActivateAll_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.imageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteAll.Location = new System.Drawing.Point(293, 3);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(66, 24);
            this.btnDeleteAll.TabIndex = 23;
            this.btnDeleteAll.Text = "=Btn.DeleteAll";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.imageSize = new System.Drawing.Size(24, 24);
            this.btnDelete.Location = new System.Drawing.Point(17, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(66, 24);
            this.btnDelete.TabIndex = 20;
            this.btnDelete.Text = "=Btn.Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnInactivate
            // 
            this.btnInactivate.imageSize = new System.Drawing.Size(24, 24);
            this.btnInactivate.Location = new System.Drawing.Point(192, 3);
            this.btnInactivate.Name = "btnInactivate";
            this.btnInactivate.Size = new System.Drawing.Size(66, 24);
            this.btnInactivate.TabIndex = 22;
            this.btnInactivate.Text = "=SP.Inactivate";
            this.btnInactivate.UseVisualStyleBackColor = true;
            this.btnInactivate.Click += new System.EventHandler(this.btnInactivate_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.imageSize = new System.Drawing.Size(24, 24);
            this.btnActivate.Location = new System.Drawing.Point(102, 3);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(66, 24);
            this.btnActivate.TabIndex = 21;
            this.btnActivate.Text = "=SP.Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnClosePos);
            this.tabPage2.Controls.Add(this.viewPosDetail);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(749, 343);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "=SP.Pos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnClosePos
            // 
            this.btnClosePos.imageSize = new System.Drawing.Size(24, 24);
            this.btnClosePos.Location = new System.Drawing.Point(34, 3);
            this.btnClosePos.Name = "btnClosePos";
            this.btnClosePos.Size = new System.Drawing.Size(112, 24);
            this.btnClosePos.TabIndex = 21;
            this.btnClosePos.Text = "=Btn.ClosePos";
            this.btnClosePos.UseVisualStyleBackColor = true;
            this.btnClosePos.Click += new System.EventHandler(this.btnClosePos_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.viewTradeDetail);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(749, 343);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "=SP.TradeSettle";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.viewCash);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(749, 343);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "=SP.CashBal";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // viewSummary
            // 
            this.viewSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewSummary.Location = new System.Drawing.Point(3, 88);
            this.viewSummary.Name = "viewSummary";
            this.viewSummary.Size = new System.Drawing.Size(209, 173);
            this.viewSummary.TabIndex = 1;
            this.viewSummary.Tag = "";
            // 
            // viewPos
            // 
            this.viewPos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewPos.Location = new System.Drawing.Point(3, 0);
            this.viewPos.Name = "viewPos";
            this.viewPos.Size = new System.Drawing.Size(211, 93);
            this.viewPos.TabIndex = 0;
            this.viewPos.Tag = "";
            // 
            // viewOSOrder
            // 
            this.viewOSOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewOSOrder.Location = new System.Drawing.Point(0, 30);
            this.viewOSOrder.Name = "viewOSOrder";
            this.viewOSOrder.Size = new System.Drawing.Size(745, 199);
            this.viewOSOrder.TabIndex = 19;
            this.viewOSOrder.Tag = "";
            // 
            // viewTrade
            // 
            this.viewTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTrade.Location = new System.Drawing.Point(0, 0);
            this.viewTrade.Name = "viewTrade";
            this.viewTrade.Size = new System.Drawing.Size(743, 101);
            this.viewTrade.TabIndex = 6;
            this.viewTrade.Tag = "";
            // 
            // viewPosDetail
            // 
            this.viewPosDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewPosDetail.Location = new System.Drawing.Point(3, 32);
            this.viewPosDetail.Name = "viewPosDetail";
            this.viewPosDetail.Size = new System.Drawing.Size(743, 308);
            this.viewPosDetail.TabIndex = 1;
            this.viewPosDetail.Tag = "";
            // 
            // viewTradeDetail
            // 
            this.viewTradeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTradeDetail.Location = new System.Drawing.Point(3, 3);
            this.viewTradeDetail.Name = "viewTradeDetail";
            this.viewTradeDetail.Size = new System.Drawing.Size(743, 337);
            this.viewTradeDetail.TabIndex = 7;
            this.viewTradeDetail.Tag = "";
            // 
            // viewCash
            // 
            this.viewCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewCash.Location = new System.Drawing.Point(3, 3);
            this.viewCash.Name = "viewCash";
            this.viewCash.Size = new System.Drawing.Size(743, 337);
            this.viewCash.TabIndex = 20;
            this.viewCash.Tag = "";
            // 
            // ViewSPPortfolio
            // 
            this.autoCreateToolBar = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ViewSPPortfolio";
            this.Size = new System.Drawing.Size(973, 368);
            this.Load += new System.EventHandler(this.ViewSPPortfolio_Load);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.uiTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.uiSplitContainer1.Panel1.ResumeLayout(false);
            this.uiSplitContainer1.Panel2.ResumeLayout(false);
            this.uiSplitContainer1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Loads one client account's cash, limit, position and outstanding-order tables from the trading
 * engine, lets the user add or delete hypothetical orders and positions, and shows projected
 * margin figures. importOrder sets the account and currency, then calls reload to rebuild the
 * shared DataSet and register its products for quotes. It then hands the order and position tables
 * to the detail views and computes the summary. addOrder and other callers of dataChanged swap
 * copies of the view tables back into the DataSet and recompute. Price quotes update a cache keyed
 * by exchange and formatted product code and trigger a throttled recompute.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using comm = lib.util.Library;
using cons = mts.constant;
using info = obmeno.info;
using cachemts = mts.cache;
using mtsUI = obmeno.ui;
using mts.constant;
using lib.info;
using lib.util.constant;
using mts.util;
using obmeno.control;
using obmeno.pricefeed;

namespace obmeno.ui.margin
{
    /// <summary>
    /// ViewMarginCalculator.
    /// </summary>
    public partial class ViewMarginCalculator : lib.ui.form.UIFunctionFormView, IViewMarginCalculator
    {
        #region Private Properties

        /// <summary>
        /// Null until importOrder runs; setCurrency stores the currency but skips recomputing while
        /// this is null.
        /// </summary>
        private string client_acc_id;
        private string ccy;
        private decimal ccy_rate;

        /// <summary>
        /// Filled by MTSMarginCalculator.refreshSummary. It is also the lock object for recomputes,
        /// and resetLimit writes its base_limit.
        /// </summary>
        private AccountSummary accountSummary = new AccountSummary();
        private ClientGlobalSPANCalculator spanCalc = new ClientGlobalSPANCalculator();
        /// <summary>
        /// After reload, holds the tables "cacc_cash_pos", "cacc_product_future_pos", "cacc_limits"
        /// and "cacc_os_orders". It is emptied and rebuilt on every reload.
        /// </summary>
        private System.Data.DataSet clientAccountDataSet = new DataSet();
        /// <summary>
        /// Stays false until the first reload completes, so addOrder ignores input before an
        /// account is loaded.
        /// </summary>
        private bool reloaded;
        /// <summary>
        /// Starts at MinValue so the first quote that carries a nominal always triggers a refresh.
        /// </summary>
        private DateTime lastAutoRefreshSummaryTime = DateTime.MinValue;
        /// <summary>
        /// Maps "exchange:formattedProductCode" to a decimal nominal price; setPriceCache never
        /// stores zero.
        /// </summary>
        private System.Collections.IDictionary priceCache = new Hashtable();

        #endregion



        #region constructor

        public ViewMarginCalculator()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
            base.initializeUI();

            init();
        }

        private void init()
        {
            // The active main form must be a MainForm, otherwise this cast throws
            // InvalidCastException.
            this.priceQuoteReceiver.quoteConnector = ((MainForm)lib.ui.appform.UIMainForm.activeMainForm).priceQuoteConnector;
            this.priceQuoteReceiver.quoteConnector.ensureConnected();

            // Each child view gets a back-reference so it can call into this form; the order input
            // view is initialized only after it has its reference.
            this.viewMarginOrderDetail1.ViewMarginCalculator = this;
            this.viewMarginPortfolioDetail1.ViewMarginCalculator = this;

            this.viewMarginOrderInput1.ViewMarginCalculator = this;
            this.viewMarginOrderInput1.init();

            this.viewMarginOrderImport1.ViewMarginCalculator = this;

            reloaded = false;
        }

        #endregion



        #region event handler

        public void importOrder(string a_client_acc_id, string a_ccy, decimal a_ccy_rate)
        {
            this.client_acc_id = a_client_acc_id;
            this.ccy = a_ccy;
            this.ccy_rate = a_ccy_rate;

            // reload must run first because it builds the tables handed to the views on the next
            // two lines.
            reload();
            // The views receive the DataSet's own tables, not copies.
            this.viewMarginOrderDetail1.setData(this.clientAccountDataSet.Tables["cacc_os_orders"]);
            this.viewMarginPortfolioDetail1.setData(this.clientAccountDataSet.Tables["cacc_product_future_pos"]);

            refreshAccountSummary();
        }

        public void setCurrency(string a_ccy, decimal a_ccy_rate)
        {
            this.ccy = a_ccy;
            this.ccy_rate = a_ccy_rate;

            if (this.client_acc_id == null) return;

            refreshAccountSummary();
        }

        public void addOrder(DataRow a_product, string a_bs_flag, int a_qty)
        {
            if (!this.reloaded) return;

            this.viewMarginOrderDetail1.addOrder(this.client_acc_id, a_product, a_bs_flag, a_qty);

            dataChanged();
        }
        #endregion event handler



        #region private function
        private void refreshAccountSummary()
        {
            // Serializes recomputes so a quote-driven refresh and a UI-driven refresh cannot
            // interleave their reads of the tables and writes to the summary.
            lock (this.accountSummary)
            {
                DataTable future_pos_tbl = clientAccountDataSet.Tables["cacc_product_future_pos"];
                DataTable cash_pos_tbl = clientAccountDataSet.Tables["cacc_cash_pos"];
                DataTable order_tbl = clientAccountDataSet.Tables["cacc_os_orders"];
                DataRow client_acc_rec = info.MTSClientInfo.getClientAccById(this.client_acc_id);

                // future_pos_tbl is passed by ref on a local variable, so if refreshSummary
                // replaces the table, the DataSet still holds the old one.
                info.MTSMarginCalculator.refreshSummary(
                    ccy, ccy_rate,
                    this.priceCache, 
                    client_acc_rec, 
                    cash_pos_tbl, 
                    order_tbl, 
                    this.spanCalc, 
                    ref accountSummary, 
                    ref future_pos_tbl);

                this.txtMarginReq.Value = accountSummary.proj_margin.ToString();
                this.txtInitMarginReq.Value = accountSummary.proj_init_margin.ToString();
                this.txtExpectedIMargin.Value = accountSummary.expected_init_margin.ToString();
            }
        }

        private void priceQuoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
            // Quotes without a nominal price are ignored, so they neither change the cache nor
            // trigger a refresh.
            string nominal = e.data.getValue(PQField.Nominal);

            if (!comm.isEmpty(nominal))
            {
                setPriceCache(e.data.exchange_code, e.data.product_code, comm.toDecimal(nominal));
                notifyAutoRefreshSummary();
            }
        }

        private void setPriceCache(string a_exchange, string a_code, decimal a_nominal)
        {
            if (a_nominal != 0)
            {
                // Zero prices are skipped, so a quote or row with no price cannot wipe out a
                // cached nominal.
                priceCache[a_exchange + ":" + obmeno.info.MTSInfo.formatProductCode(a_exchange, a_code)] = a_nominal;
            }
        }

        private void notifyAutoRefreshSummary()
        {
            // The refresh runs only if the configured interval has passed. Example with a 5-second
            // interval and the last refresh at t=100: a quote at t=103 gives 98, which is not
            // after 100, so it is skipped; a quote at t=106 gives 101, which refreshes and moves
            // the mark to 106.
            DateTime now = DateTime.Now;
            if (now.AddSeconds(-info.MTSClientInfo.CurrentFeature.FuturesOptionsPortfolioAutoRefreshSummary).
                CompareTo(this.lastAutoRefreshSummaryTime) > 0)
            {
                this.lastAutoRefreshSummaryTime = now;
                this.refreshAccountSummary();
            }
        }

        private void reload()
        {
            order.ITradingEngine trading_engine = (order.ITradingEngine)lib.service.ObjectRepository.getServerService(info.MTSServiceNames.TradingEngine);

            // All four account tables come back from one call, keyed by name.
            System.Collections.Hashtable res_tbl = trading_engine.getCaccTradingEngineData(this.client_acc_id,
                new string[] { "cacc_cash_pos", 
                            "cacc_limits",
                            "cacc_os_orders",
                            "cacc_product_future_pos"}
                );

            clientAccountDataSet.Tables.Clear();
            clientAccountDataSet.Clear();
            System.Data.DataTable tbl;

            tbl = (System.Data.DataTable)res_tbl["cacc_cash_pos"];
            tbl.TableName = "cacc_cash_pos";
            clientAccountDataSet.Tables.Add(tbl);

            tbl = (System.Data.DataTable)res_tbl["cacc_product_future_pos"];
            tbl.TableName = "cacc_product_future_pos";
            clientAccountDataSet.Tables.Add(tbl);

            tbl = (System.Data.DataTable)res_tbl["cacc_limits"];
            tbl.TableName = "cacc_limits";
            clientAccountDataSet.Tables.Add(tbl);

            // Needs "cacc_limits" already in the DataSet, so it must come after that table is
            // added.
            resetLimit();

            // create order data
            System.Data.DataTable order_data_tbl = clientAccountDataSet.Tables["cacc_product_future_pos"].Clone();
            order_data_tbl.TableName = "cacc_os_orders";
            tbl = (System.Data.DataTable)res_tbl["cacc_os_orders"];
            foreach (System.Data.DataRow row in tbl.Select())
            {
                string bs_flag = row["bs_flag"].ToString();
                decimal outstand_qty = comm.toDecimal(row["outstand_qty"]);

                DataRow order_row = order_data_tbl.NewRow();
                comm.copyDataRow(row, order_row);

                order_row["qty"] = (bs_flag == order.BSFlag.Buy ? outstand_qty : -outstand_qty);
                order_row["cost"] = (bs_flag == order.BSFlag.Buy ? outstand_qty : -outstand_qty) * comm.toDecimal(row["outstand_price"]);

                order_data_tbl.Rows.Add(order_row);
            }

            // Marks the built rows as unchanged, so later edits can be told apart from the loaded
            // orders.
            order_data_tbl.AcceptChanges();

            clientAccountDataSet.Tables.Add(order_data_tbl);

            // Quote registrations are reset on every reload, so products from a previously loaded
            // account stop being watched.
            this.priceQuoteReceiver.unregisterAllProducts();
            registerAllProducts(clientAccountDataSet.Tables["cacc_product_future_pos"]);
            registerAllProducts(clientAccountDataSet.Tables["cacc_os_orders"]);

            this.reloaded = true;
        }

        private void registerAllProducts(DataTable a_table)
        {
            // The nominal price seeds the cache only when the table has that column; otherwise 0
            // is passed, which setPriceCache ignores.
            bool column_nominal_exists = a_table.Columns.Contains("nominal");

            foreach (DataRow row in a_table.Rows)
            {
                string exchange = row["exchange_code"].ToString();
                string code = row["product_code"].ToString();

                this.priceQuoteReceiver.registerProductCode(exchange, code);
                setPriceCache(exchange, code, column_nominal_exists ? comm.toDecimal(row["nominal"]) : 0);
            }
        }

        /// <summary>
        /// Swaps each view's table into the DataSet by table name. A view table whose name is
        /// missing from the DataSet makes Remove throw ArgumentException. The limit is then
        /// re-derived and the summary recomputed.
        /// </summary>
        public void dataChanged()
        {
            DataTable tbl;

            tbl = this.viewMarginOrderDetail1.getData().Copy();
            this.clientAccountDataSet.Tables.Remove(tbl.TableName);
            this.clientAccountDataSet.Tables.Add(tbl);

            tbl = this.viewMarginPortfolioDetail1.getData().Copy();
            this.clientAccountDataSet.Tables.Remove(tbl.TableName);
            this.clientAccountDataSet.Tables.Add(tbl);

            resetLimit();

            refreshAccountSummary();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Deletes rows in whichever detail view's tab is showing.
            if (tabMarginDetail.SelectedTab == tabPgOrder)
            {
                viewMarginOrderDetail1.deleteSelected();
            }
            else if (tabMarginDetail.SelectedTab == tabPgPortfolio)
            {
                viewMarginPortfolioDetail1.deleteSelected();
            }
        }

        #endregion // private function

        /// <summary>
        /// base_limit comes from the last matching limit row, or is 0 if none matches. Within a
        /// row, approve_limit wins over reject_limit when both are set; for example, reject 1000
        /// and approve 800 gives 800. Lite-version sessions on the one listed site id match
        /// "SPAN-E", and all others match "SPAN".
        /// </summary>
        private void resetLimit()
        {
            System.Data.DataTable dTable = clientAccountDataSet.Tables["cacc_limits"];
            this.accountSummary.base_limit = 0;

            foreach (System.Data.DataRow row in dTable.Rows)
            {
                if (AppInfo.CurrentSecuritySession.site_id == "JIMEIF" && info.MTSClientInfo.isLiteVersion)
                {
                    if (row["limit_code"].ToString() == "SPAN-E")
                    {
                        this.accountSummary.base_limit = 0;
                        if (!row.IsNull("reject_limit"))
                            this.accountSummary.base_limit = comm.toDecimal(row["reject_limit"]);
                        if (!row.IsNull("approve_limit"))
                            this.accountSummary.base_limit = comm.toDecimal(row["approve_limit"]);
                    }
                }
                else
                    if (row["limit_code"].ToString() == "SPAN")
                    {
                        this.accountSummary.base_limit = 0;
                        if (!row.IsNull("reject_limit"))
                            this.accountSummary.base_limit = comm.toDecimal(row["reject_limit"]);
                        if (!row.IsNull("approve_limit"))
                            this.accountSummary.base_limit = comm.toDecimal(row["approve_limit"]);
                    }
            }
        }

        #region DEBUG
        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }
        /// <summary>
        /// Builds a text dump that starts with a newline and has one line per row, with each value
        /// followed by a comma, trailing comma included.
        /// </summary>
        private string getTableData(DataTable l_table)
        {
            string strRow = Environment.NewLine;
            foreach (DataRow l_row in l_table.Rows)
            {
                foreach (object l_value in l_row.ItemArray)
                {
                    strRow += l_value + ",";
                }
                strRow += Environment.NewLine;
            }
            return strRow;
        }
        #endregion DEBUG

        /// <summary>
        /// Deleting is allowed only from the order tab; switching to the portfolio tab disables the
        /// button.
        /// </summary>
        private void tabMarginDetail_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            if (tabMarginDetail.SelectedTab == tabPgOrder)
            {
                this.btnDelete.Enabled = true;
            }
            else if (tabMarginDetail.SelectedTab == tabPgPortfolio)
            {
                this.btnDelete.Enabled = false;
            }
        }
    }
}

/*
 * Shows a client account's position summary in a grid and keeps it current. The grid's result
 * table is kept as dataTable. Later results from retrieveTrades, refreshNominal or the two-second
 * timer tick are folded into it by updateTradeTable, which matches rows on four key columns. Each
 * tick first lets NeedAcceptChanges commit pending row changes, then requests only the rows near
 * the scroll position. Price messages arrive through quoteReceiver and handleMessageReceived, and
 * a ServerClientEngine flag chooses between the lockless and the lock(this) variants.
 * LastCallAcceptChangesTime and FirstAcceptChanges are static, so every instance of this view
 * shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.core;
using lib.data;
using lib.ui;
using lib.util;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Timers;
using lib.ui.control;
using lib.script;
using lib.streaming;
using lib.ui.collab_tag;
using obmeno.pricefeed;
using obmeno.pricepaging;

namespace obmeno.ui
{
    #region ViewClientAccTrades
    public partial class ViewClientAccTrades : UIView
    {
        public ViewClientAccTrades() : base("client.position_summary") { }

        #region Debugger
        /// <summary>
        /// Writes the fixed prefix, plus a timestamp and a_msg when a_msg is not null, through
        /// Debug.WriteLine, which treats the text as a format string for a_param. Debug output
        /// appears only in builds with DEBUG defined.
        /// </summary>
        private void debugOut(Object a_msg, params Object[] a_param)
        {
            string l_out = "ViewClientAccTrades().ViewClientAccTrades()";
            if (a_msg != null)
                l_out += " (" + UtilLib.getTimeInString() + ") - " + a_msg.ToString();
            Debug.WriteLine(l_out, a_param);
        }
        #endregion

        private void init()
        {
            // Loads the "Layout_Def" table from the trades.xml grid mapping for this view's defID
            // and maps panelGrid's columns from it. This must run before the grid is set up and
            // filled.
            DataSet ds = UILib.retrieveMappingFile(DataLib.MappingFileNotAvailable, this.defID, "grid.conf", "trades.xml");

            DataTable dtMapping = ds.Tables["Layout_Def"];
            UILib.mapGrid(self, panelGrid, dtMapping);

            this.Name = "PositionSummary";
        }

        /// <summary>
        /// First hides the three key columns, then shows each comma-separated name in a_cols that
        /// exists in the grid. A key column named in a_cols is therefore shown again. A null or
        /// empty a_cols leaves every other column as it is.
        /// </summary>
        public void setColumnsVisible(string a_cols, bool a_sort)
        {
            panelGrid.grid.RootTable.Columns["client_acc_id"].Visible = false;
            panelGrid.grid.RootTable.Columns["product_id"].Visible = false;
            panelGrid.grid.RootTable.Columns["invalid_qty"].Visible = false;

            if (!string.IsNullOrEmpty(a_cols))
            {
                string[] l_col = a_cols.Split(',');
                foreach (string l_name in l_col)
                {
                    if (lib.util.UtilLib.checkColumnExist(panelGrid.grid.RootTable, l_name))
                        panelGrid.grid.RootTable.Columns[l_name].Visible = true;
                }
            }
        }

        /// <summary>
        /// When disposing is true, Data is disposed along with the designer components. On the
        /// finalizer path neither is touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                Data.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters here. init maps the grid columns before the grid is styled and its row
        /// events are attached, the refresh button is clicked for the first load, and then quote
        /// listening and the price subscription start. The timer uses this view as its
        /// SynchronizingObject, so Elapsed is raised on the UI thread. Its Interval is set last, to
        /// 2000 ms.
        /// </summary>
        void InitializeComponent()
        {
            init();

            UILib.setDockPaddingPanel(this);
            UILib.setGrid(panelGrid, false, false);
            UILib.setTextBox(txtClientAccId, TextLib.ClientAccountNumberMask, TextLib.ClientAccountNumberPromptCharacters, TextLib.ClientAccountNumberPromptConfigurations);

            UILib.setDatePicker(date_from);
            UILib.setDatePicker(date_to);
            UILib.setCheckBox(chk_order);
            UILib.setCheckBox(chk_trade);

            panelGrid.AutoSizeMode = lib.ui.control.PanelGrid.AutoSizeType.FitWindow;
            grid.FormattingRow += new RowLoadEventHandler(grid_FormattingRow);
            grid.LoadingRow += new RowLoadEventHandler(grid_LoadingRow);
            grid.MouseUp += grid_RowClick;

            updateUI();

            setDateFilterEnable();
            btnRefresh.PerformClick();

            quoteReceiver.MessageReceived += new EventHandler<PriceQuoteReceiverEventArgs>(quoteReceiver_MessageReceived);
            quoteReceiver.startListen();
            subscribePriceDService(retrieveTrades_lockless);

            AutoAcceptChangesTimer           = new System.Timers.Timer();
            AutoAcceptChangesTimer.SynchronizingObject = this;
            AutoAcceptChangesTimer.Enabled   = true;
            AutoAcceptChangesTimer.Elapsed  += AutoAcceptChangesTimer_Elapsed;
            AutoAcceptChangesTimer.Interval  = GetAutoAcceptChangesInterval();
        }

        /// <summary>
        /// Reverses the nav_cost formula used in grid_FormattingRow. For example, nav_cost 1000,
        /// qty 400 and denom 100 give 1000 / (400 * 100 / 100) = 2.5.
        /// </summary>
        private decimal calcAvgPrice(decimal a_nav_cost, decimal a_qty, int a_decimal_denom)
        {
            return a_nav_cost / (a_qty * a_decimal_denom / 100);
        }

        /// <summary>
        /// Registers the date pickers and the order and trade check boxes as filters of panelGrid.
        /// </summary>
        public override void initializeUI()
        {
            UILib.actionOnRetrieveOpr(this);
            panelGrid.addFilter(date_from, date_to, chk_order, chk_trade);
        }

        /**************** Thread dedicated to auto accept changes ***************/
        private const int AUTO_ACCEPT_CHANGES_INTERVAL_SEC = 2;
        /// <summary>
        /// Set while a timer tick does its paged refresh, and cleared in that tick's finally block.
        /// </summary>
        private bool AutoAcceptChangesBusy;
        /// <summary>
        /// Decides whether the tick should go on, and commits pending row changes along the way.
        /// The first call only stamps the time and returns true. Later calls return false unless
        /// the last received message succeeded and is newer than the last pass. They also return
        /// false when Added or Modified rows make up nearly the whole table.
        /// </summary>
        private bool NeedAcceptChanges()
        {
            if (FirstAcceptChanges)
            {
                FirstAcceptChanges = false;
                LastCallAcceptChangesTime = DateTime.UtcNow;
                return true;
            }

            // Without a successful message there is nothing new to commit, so the tick stops here.
            if (!LastReceiveAcceptChangesMessage.Succeeded)
                return false;

            // A message no newer than the last pass has already been handled.
            if (LastReceiveAcceptChangesMessage.Time <= LastCallAcceptChangesTime)
                return false;

            //seperate the rows into two sections: updated and newly added
            IEnumerable<IGrouping<char, DataRow>> grps = dataTable.AsEnumerable().Where( 
                (DataRow r) => { 
                    // Only Added and Modified rows pass this filter.
                    return r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified; 
                }).GroupBy( (DataRow r) => { 
                    // Added rows go under key 'A' and Modified rows under 'B'. The query is
                    // deferred, so it is evaluated again each time grps is enumerated, using the
                    // row states of that moment.
                    return r.RowState == DataRowState.Added ? 'A' : 'B'; 
                });

            //sanity detection: preformance will be an issue if both updated and newly added rows are more than 99% of all rows.
            foreach (IGrouping<char, DataRow> grp in grps)
            {
                //99% but not 100% because in this case we cannot know grp['A'] is newly added or not. 
                if (99 * (grp.Count())/100  >= dataTable.Rows.Count - 1) 
                {
                    // Reached when one group is nearly the whole table, using integer arithmetic.
                    // With 100 rows, all Modified, 99*100/100 = 99 ≥ 99 and the commit is skipped.
                    // With 99 Modified, 9801/100 = 98 stays below 99. The time is stamped anyway,
                    // so the next pass waits for a newer message.
                    LastCallAcceptChangesTime = DateTime.UtcNow;
                    return false;
                }
            }

            try
            {
                // Added rows are committed first. They become Unchanged and drop out of group 'A'
                // when grps is next enumerated.
                foreach (DataRow row in dataTable.AsEnumerable().Where((DataRow r) => { return r.RowState == DataRowState.Added; }))
                {
                    row.AcceptChanges();
                }
                // Pattern applied to the original row's string before that string is searched for
                // account and product ids.
                const string regex1 = "(select )|([^,*])";

                //performance improvement for large data sets
                foreach (DataRow row in dataTable.AsEnumerable().Where((DataRow r) => { return r.HasVersion(DataRowVersion.Original); }))
                {
                    // The original floPl and amtPl values are saved and set to -1 before the
                    // string r1 is built. They are written back only when a matching row is
                    // accepted.
                    object val1 = row["floPl", DataRowVersion.Original];
                    object val2 = row["amtPl", DataRowVersion.Original];
                    row["floPl", DataRowVersion.Original] = -1;
                    row["amtPl", DataRowVersion.Original] = -1;

                    string r1 = RowHashCode(row, DataRowVersion.Original);
                    string r1_expurgated = System.Text.RegularExpressions.Regex.Replace(r1, regex1, string.Empty);

                    // Searches the Modified ('B') group for rows whose current client_acc_id and
                    // product_id both appear in the stripped string. Because of the break, only
                    // the first such row is examined.
                    foreach (DataRow r in 
                        grps.Where((IGrouping<char, DataRow> g) => { return g.Key == 'B'; }).First().Where(
                            (DataRow r) => { return (r1_expurgated.Contains(r["client_acc_id", DataRowVersion.Current] as string) && r1_expurgated.Contains(r["product_id", DataRowVersion.Current] as string)); }))
                    {
                        string r2 = RowHashCode(r, DataRowVersion.Current);

                        // When the strings match, the candidate takes this row's timestamp and is
                        // committed, and the saved P&L originals are restored. Otherwise this
                        // row's changes are rejected.
                        if (r1 == r2)
                        {
                            try
                            {
                                r["timestamp"] = row["timestamp"];
                                r.AcceptChanges();
                                row["floPl", DataRowVersion.Original] = val1;
                                row["amtPl", DataRowVersion.Original] = val2;
                            }
                            catch (Exception xe)
                            {
                                ESLogger.getLogger().Error(xe.ToString() + Environment.NewLine + "====>AutoAcceptChanges()");
                            }
                        }
                        else
                        {
                            row.RejectChanges();
                        }
                        break;
                    }
                }

                // Commits whatever is still pending, so the next pass starts with no Added or
                // Modified rows.
                dataTable.AcceptChanges();
            }
            catch (System.Data.InvalidConstraintException)
            {
                // A constraint violation while committing discards every pending change in the
                // table, and true is still returned.
                dataTable.RejectChanges();
                return true;
            }
            catch (Exception xe)
            {
                ESLogger.getLogger().Error(xe.ToString() + Environment.NewLine + "====>AutoAcceptChanges()");
            }
            finally
            {
                // The time is stamped whether the commit worked or failed, so the next pass waits
                // for a message newer than this one.
                LastCallAcceptChangesTime = DateTime.UtcNow;
            }
            return true;
        }
        /// <summary>
        /// Runs every two seconds on the UI thread. It commits changes through NeedAcceptChanges
        /// and then fetches the part of the position list around the scroll position. Now and then
        /// it also refreshes the account summary.
        /// </summary>
        private async void AutoAcceptChangesTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Nothing is done until the first retrieve has set dataTable.
            if (dataTable == null)
                return;

            // NeedAcceptChanges runs before the busy flag is looked at, so pending changes can be
            // committed even while an earlier tick is still at work.
            if (!NeedAcceptChanges())
                return;

            // Work is skipped while an earlier tick is still busy. Ticks are raised on the UI
            // thread (the timer's SynchronizingObject is this view).
            DebugLib.performance(!AutoAcceptChangesBusy, () =>
            {
                try
                {
                    AutoAcceptChangesBusy = true;
                    // With no visible rows there is nothing to page. The finally block still
                    // clears the busy flag.
                    int l_rows = panelGrid.grid.VisibleRowCount;
                    if (l_rows == 0)
                        return;
                    // Estimates how many rows lie above the current scroll position. For example,
                    // 200 visible rows with the scroll at 30 of a maximum of 120 give a skip of
                    // 50. With no scroll range (a maximum of 0) no row lies above, so none is skipped.
                    int l_rows_skip = panelGrid.grid.VerticalScroll.Maximum == 0 ? 0 : (int)decimal.Floor(l_rows*panelGrid.grid.VerticalScroll.Value/panelGrid.grid.VerticalScroll.Maximum);
                    // Rows from the skip point to the end of the visible count. For example, 200
                    // visible rows with 50 skipped request 150.
                    int l_rows_fetch = l_rows - l_rows_skip;
                    // A skip at or past the grid's data row count leaves nothing to fetch.
                    if (l_rows_skip >= panelGrid.grid.DataRowCount)
                        return;

                    // The condition here holds only for 17 to 9999 visible rows. The first action
                    // sends the paged request. The second calls the same procedure without the
                    // column lists, paging arguments and final "1", and swallows any exception.
                    DebugLib.performance(16 < l_rows && l_rows < 10000, () =>
                    {
                        // Builds the calculated column and aggregate lists for the grid from the
                        // last changed exchange and product. Reading .Result below blocks until
                        // that task has finished.
                        Task<Newtonsoft.Json.Linq.JObject> l_grid_cols = UILib.compileCalculatedGridColumns(grid, "%T", changedPriceExchange, changedPriceProduct);
                        DataMessage l_request = new DataMessage();
                        string l_from = UtilLib.convertDateToDb(date_from.Value.ToString());
                        string l_to = UtilLib.convertDateToDb(date_to.Value.ToString());
                        // The arguments are the account, the from and to dates, the order and
                        // trade flags as Y/N, the three pq filters, "Y", the column and aggregate
                        // lists, and the last commit time to the millisecond. Next come a row
                        // position (skip plus the current grid row, or 0 without a timestamp
                        // column), the skip, the fetch count and "1".
                        l_request.setDataRequest("client_image.get_trades_auto_refresh", new string[] {
                            txtClientAccId.Text, l_from, l_to, chk_order.Checked ? "Y" : "N", chk_trade.Checked ? "Y" : "N", pqBuySell, pqExchange, pqProductId , "Y",
                            l_grid_cols.Result["grid_columns"].ToString(), l_grid_cols.Result["grid_aggregates"].ToString(), LastCallAcceptChangesTime.ToString("yyyyMMdd HH:mm:ss.fff"),
                            Convert.ToString(grid.Columns.Contains("timestamp") ? l_rows_skip + grid.Row : 0), Convert.ToString(l_rows_skip), Convert.ToString(l_rows_fetch), "1"
                        });
                        // Results go into dataTable through updateTradeTable, which also
                        // re-retrieves the grid.
                        updateTradeTable(UILib.retrieveDataSet("client_image.get_trades_auto_refresh", l_request).Tables["Result"]);
                    },
                    () => { try { updateTradeTable(UILib.retrieveDataSet("client_image.get_trades_auto_refresh", new string[] { 
                        txtClientAccId.Text, UtilLib.convertDateToDb(date_from.Value.ToString()), UtilLib.convertDateToDb(date_to.Value.ToString()), 
                        chk_order.Checked ? "Y" : "N", chk_trade.Checked ? "Y" : "N", pqBuySell, pqExchange, pqProductId , "Y", 
                        null, null, LastCallAcceptChangesTime.ToString("yyyyMMdd HH:mm:ss.fff")
                        }).Tables["Result"]); } catch (Exception) { } });

                    try
                    {
                        // The summary refreshes only for 1 to 9999 visible rows, and only when
                        // more than AUTO_REFRESH_SUMMARY_SECONDS have passed since
                        // LastAutoRefreshSummary. notifyAutoRefreshSummary resets that time.
                        DebugLib.performance(l_rows < 10000 && 0 < l_rows && (DateTime.UtcNow - LastAutoRefreshSummary).TotalSeconds > AUTO_REFRESH_SUMMARY_SECONDS,
                            () => {
                                notifyAutoRefreshSummary();
                                if (0 >= grid.DataRowCount) //there are no data rows on this page to deduce if LONG is summed correctly, refresh all rows
                                    refreshNominal();
                                notifyAutoRefreshSummary();
                            });
                    }
                    catch { }
                }
                finally
                {
                    // Cleared in finally, so an early return or an exception inside the tick never
                    // leaves the flag set.
                    AutoAcceptChangesBusy = false;
                }
            });
        }
        /// <summary>
        /// 2 seconds × 1000 = 2000 milliseconds, the unit Timer.Interval uses.
        /// </summary>
        private int GetAutoAcceptChangesInterval()
        {
            return AUTO_ACCEPT_CHANGES_INTERVAL_SEC * 1000;
        }
        /// <summary>
        /// The ServerClientEngine flag chooses between the lockless path and the same path wrapped
        /// in lock(this).
        /// </summary>
        public void handleMessageReceived(BroadcastReceiverEventArgs e)
        {
            if (!ServerClientEngine.DEBUG_LOCKLESS_PRICE_PUBLISH_SUBSCRIPTION)
                handleMessageReceived_lock(e);
            else
                handleMessageReceived_lockless(e);
        }
        public void handleMessageReceived_lock(BroadcastReceiverEventArgs e)
        {
            // Locks on the view itself, the same object that retrieveTrades_lock, setPriceCache
            // and getNominalFromCache lock on. Monitor locks are reentrant, so nested calls on one
            // thread do not block.
            lock (this)
            {
                handleMessageReceived_lockless(e);
            }
        }
        public void handleMessageReceived_lockless(BroadcastReceiverEventArgs e)
        {
            // Messages without an exchange or product code are ignored, and so is any message that
            // arrives before the window handle exists.
            if ((e.exchange == null) || (e.prod_code == null) || (!this.IsHandleCreated))
                return;

            // Records the changed product and exchange. refreshNominal and
            // compileCalculatedGridColumns read these values later.
            this.changedPriceProduct = e.prod_code;
            this.changedPriceExchange = e.exchange;

            // Positions are re-queried only when a lot size is known.
            if (!String.IsNullOrEmpty(pqLotSize))
            {
                DataMessage l_request = new DataMessage();
                l_request.setDataRequest("client.refresh_client_acc_pos", new string[] { this.pqBuySell, txtClientAccId.Text, e.exchange, e.prod_code, pqLotSize, "Y" });
                DataSet ds = UILib.queryApplicationConfig("client.refresh_client_acc_pos", l_request);
                // The new result replaces dataTable instead of being merged through
                // updateTradeTable.
                dataTable = ds.Tables["Result"];

                // Refresh must run on the UI thread, so from another thread it is queued with
                // BeginInvoke.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((Action)(() => grid.Refresh()));
                }
                else
                    grid.Refresh();               
            }
        }

        /// <summary>
        /// Table that results are merged into and that NeedAcceptChanges commits.
        /// retrieveTrades_lockless sets it from the grid's result table.
        /// </summary>
        public DataTable dataTable { get; set; }
        /// <summary>
        /// Rows already present, matched by the primary key of (floating_pl, amount_pl,
        /// client_acc_id, product_id), are copied over in place and removed from the incoming
        /// table. Only rows with no match are merged in. The loop runs backwards because matched
        /// rows are removed as it goes.
        /// </summary>
        private void updateTradeTable(DataTable l_table)
        {
            for (int i = l_table.Rows.Count - 1; i >= 0; i--)
            {
                DataRow r = l_table.Rows[i];
                // Rows.Find needs dataTable to have a primary key made of these four columns in
                // this order. Without a primary key, Find throws MissingPrimaryKeyException.
                DataRow findRow = this.dataTable.Rows.Find(new object[] { r["floating_pl"], r["amount_pl"], r["client_acc_id"], r["product_id"] });

                if (findRow != null)
                {
                    r["floating_pl"]                        = findRow["floating_pl"]; //never assume otherwise
                    // A clone of the incoming values overwrites the existing row in place, which
                    // marks that row Modified for NeedAcceptChanges.
                    findRow.ItemArray                       = (object[])r.ItemArray.Clone();
                    l_table.Rows.Remove(r);
                }
            }
            if (l_table.Rows.Count > 0)
            {
                // Unmatched rows are merged and then committed, so they are Unchanged rather than
                // Added on the next tick.
                this.dataTable.Merge(l_table);
                this.dataTable.AcceptChanges();
            }
            // Re-retrieves the grid after every merge, even when every incoming row was matched.
            panelGrid.retrieve();
        }

        /// <summary>
        /// Routes to the lockless or the locked variant, the same way handleMessageReceived does.
        /// </summary>
        public void retrieveTrades(string a_cacc_id)
        {
            if (!ServerClientEngine.DEBUG_LOCKLESS_PRICE_PUBLISH_SUBSCRIPTION)
                retrieveTrades_lock(a_cacc_id);
            else
                retrieveTrades_lockless(a_cacc_id);
        }

        public void retrieveTrades_lock(string a_cacc_id)
        {
            lock (this)
            {
                retrieveTrades_lockless(a_cacc_id);
            }
        }

        public void retrieveTrades_lockless(string a_cacc_id)
        {
            // The account id is written to the text box first, because the grid retrieve and every
            // later refresh request read it from there.
            txtClientAccId.Text = a_cacc_id;
            // The summary button is toggled on before the retrieve and off after it.
            toggleRefreshSummaryBtn(true);
            panelGrid.retrieve();
            // The grid's result table becomes dataTable on the first call, or when it is already
            // that table; any other result is merged into dataTable by updateTradeTable.
            if (dataTable != null && dataTable != panelGrid.Data.Tables["Result"])
                updateTradeTable(panelGrid.Data.Tables["Result"]);
            else
                dataTable = panelGrid.Data.Tables["Result"];
            toggleRefreshSummaryBtn(false);
        }

        #region events
        /// <summary>
        /// Shows "M" as the SHORT text and "B" as the LONG text, compared without regard to case.
        /// Only the displayed Text changes, while the cell Value keeps its code. Any other code is
        /// shown unchanged, and any exception is swallowed.
        /// </summary>
        private void grid_LoadingRow(object sender, RowLoadEventArgs e)
        {
            try
            {
                Janus.Windows.GridEX.GridEX l_grid = sender as Janus.Windows.GridEX.GridEX;
                if (e.Row.RowType != RowType.Record)
                    return;

                if (String.Compare(e.Row.Cells["bs"].Value.ToString(), "M", true) == 0)
                    e.Row.Cells["bs"].Text = language.getMessage("SHORT");
                else if (String.Compare(e.Row.Cells["bs"].Value.ToString(), "B", true) == 0)
                    e.Row.Cells["bs"].Text = language.getMessage("LONG");
            }
            catch { }
        }

        /// <summary>
        /// Derives nav_cost and avg_price for each record row and blanks a zero amt_pl. Any
        /// exception is swallowed, leaving the row as it was.
        /// </summary>
        void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {
            try
            {
                Janus.Windows.GridEX.GridEX l_grid = sender as Janus.Windows.GridEX.GridEX;
                if (e.Row.RowType != RowType.Record)
                    return;

                // nav_cost = price_buy × qty × denom / 100, where denom comes from config and
                // defaults to "100". For example, price 2.5 and qty 400 with denom 100 give 2.5 ×
                // 400 × 100 / 100 = 1000. Rows with a qty of 0 are skipped.
                if (l_grid.GetValue("price_buy") != null && !Convert.ToDecimal(l_grid.GetValue("qty")).Equals(0))
                    l_grid.SetValue("nav_cost", Convert.ToDecimal(l_grid.GetValue("price_buy")) * Convert.ToDecimal(l_grid.GetValue("qty")) * Convert.ToDecimal((UtilLib.getConfigItem("client.position_summary.decimal_denom", "denominator")!=null?UtilLib.getConfigItem("client.position_summary.decimal_denom", "denominator"):"100"))/100);

                // Reads back the nav_cost just set, so with the numbers above calcAvgPrice gives
                // 1000 / 400 = 2.5.
                if (l_grid.GetValue("nav_cost") != null && !Convert.ToDecimal(l_grid.GetValue("qty")).Equals(0))
                    l_grid.SetValue("avg_price", calcAvgPrice(Convert.ToDecimal(l_grid.GetValue("nav_cost")), Convert.ToDecimal(l_grid.GetValue("qty")), Convert.ToInt32((UtilLib.getConfigItem("client.position_summary.decimal_denom", "denominator") != null ? UtilLib.getConfigItem("client.position_summary.decimal_denom", "denominator") : "100"))));

                // A zero amt_pl is set to null, so the cell shows blank instead of 0.
                if (l_grid.GetValue("amt_pl") != null && Convert.ToDecimal(l_grid.GetValue("amt_pl")).Equals(0))
                    l_grid.SetValue("amt_pl", null);
            }
            catch { }
        }

        /// <summary>
        /// On a right-click over a record row, offers a menu that opens the detailed trades view
        /// for that row's account and product.
        /// </summary>
        private void grid_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Janus.Windows.GridEX.GridEX l_grid = (Janus.Windows.GridEX.GridEX)sender;

            if (l_grid.RowCount == 0)
                return;
            if (l_grid.SelectedItems == null || l_grid.SelectedItems.GetCurrent() == null || l_grid.SelectedItems.GetCurrent().GetSelectedRow() == null || l_grid.SelectedItems.GetCurrent().GetSelectedRow().RowType != Janus.Windows.GridEX.RowType.Record)
                return;

            // Both ids are read before the button is checked, so a left-click also reads them but
            // then returns.
            String strClientAccId = l_grid.SelectedItems.GetCurrent().GetSelectedRow().Cells["client_acc_id"].Value.ToString();
            String strProductId = l_grid.SelectedItems.GetCurrent().GetSelectedRow().Cells["product_id"].Value.ToString();

            if (e.Button != System.Windows.Forms.MouseButtons.Right)
                return;

            ContextMenu l_menu = new ContextMenu();
            // The detail view is opened with an empty buy/sell value, so only account and product
            // are passed.
            MenuItem l_items = new MenuItem(language.getMessage("check_trade_detail"), (ss, ee) =>
                {
                    ViewClientAccTradesDetail l_view = new ViewClientAccTradesDetail();
                    l_view.retrieveTrades(strClientAccId, "", strProductId);
                    l_view.showForm(self, "view detailed trades");
                });
            l_menu.MenuItems.AddRange(new MenuItem[] { l_items });
            l_menu.Show(l_grid, new Point(e.X, e.Y));
        }
        #endregion

        /// <summary>
        /// Buy/sell, exchange, product and lot-size values passed in the refresh requests.
        /// pqLotSize gates handleMessageReceived_lockless, and pqBuySell decides what
        /// registerPriceQuote registers.
        /// </summary>
        String pqBuySell, pqExchange, pqProductId, pqLotSize;
        void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
            // do not refresh grid as well as other UI controls if cannot not find trade related to this quoteFeed 
            if (grid.RowCount < 1 || !isQuoteRelatedToTrades(e.quoteFeed))
                return;

            DataMessage l_request = new DataMessage();
            // Builds a position refresh for the quote's exchange and product and hands it to
            // subscribePriceDService through regPscWith_o.
            l_request.setDataRequest("client.refresh_client_acc_pos", new string[] { pqBuySell, txtClientAccId.Text, e.quoteFeed.exchange, e.quoteFeed.product_code, pqLotSize, "Y" });
            this.subscribePriceDService(regPscWith_o(l_request, e.quoteFeed.exchange, e.quoteFeed.product_code));
        }
        /// <summary>
        /// Public entry point. It hands the data retrieval to subscribePriceDService instead of
        /// querying directly.
        /// </summary>
        public void refreshNominal()
        {
            subscribePriceDService(onlyRetrieveData(this));
        }
        /// <summary>
        /// Re-queries the changed product and merges the result. The first result row's floating_pl
        /// is also cached under its exchange and product.
        /// </summary>
        private void refreshNominal(object state)
        {
            if (dataTable == null)
                return;

            //this means the last time the dataTable was refreshed hasn't finished yet. So we wait until next time to make sense.
            if (changedPriceProduct == null && changedPriceExchange == null) 
                return;

            // More than one data row but only one grid row counts as a partial update. Only then,
            // and only with a timestamp column, is the current row's timestamp sent.
            bool l_partial_update = (grid.DataRowCount > 1 && grid.RowCount == 1);
            Task<Newtonsoft.Json.Linq.JObject> l_grid_cols = UILib.compileCalculatedGridColumns(grid, "%T", changedPriceExchange, changedPriceProduct);
            DataMessage l_request = new DataMessage();
            string l_from = UtilLib.convertDateToDb(date_from.Value.ToString());
            string l_to = UtilLib.convertDateToDb(date_to.Value.ToString());
            // When this flag is false, the argument below resolves to null.
            bool is_timestamp_grid = l_partial_update && grid.Columns.Contains("timestamp");
            l_request.setDataRequest("client_image.get_trades_auto_refresh", new string[] {
                            txtClientAccId.Text, l_from, l_to, chk_order.Checked ? "Y" : "N", chk_trade.Checked ? "Y" : "N", pqBuySell, pqExchange, pqProductId , "Y",  
                            l_grid_cols.Result["grid_columns"].ToString(), l_grid_cols.Result["grid_aggregates"].ToString(), LastCallAcceptChangesTime.ToString("yyyyMMdd HH:mm:ss.fff"),
                            is_timestamp_grid ? grid.GetValue("timestamp").ToString() : (is_timestamp_grid ? "" : null), null, "1", 
            });
            DataSet changes = UILib.retrieveDataSet("client_image.get_trades_auto_refresh", l_request);
            // Only the first result row feeds the price cache, while the whole table is merged.
            DataRow r = changes.Tables["Result"].Rows[0];
            setPriceCache(r["exchange"].ToString(), r["product_code"].ToString(), Convert.ToDecimal(r["floating_pl"]));
            updateTradeTable(changes.Tables["Result"]);
        }
        /// <summary>
        /// Stores the latest nominal under the key "exchange.code". For example, exchange HK and
        /// code 700 give the key "HK.700". A later value for the same key replaces the earlier one.
        /// </summary>
        private void setPriceCache(string a_exchange, string a_code, decimal a_nominal)
        {
            lock(this)
            {
                // The dictionary is created on first use, inside the lock so that only one
                // instance is ever made.
                if (g_data_og_subscribe_changedPrice == null)
                    g_data_og_subscribe_changedPrice = new ConcurrentDictionary<string, decimal>();
                g_data_og_subscribe_changedPrice.AddOrUpdate(a_exchange+"."+a_code, a_nominal, (s,d) => a_nominal);
            }
        }
        /// <summary>
        /// Returns 0 both when nothing has been cached yet and when the key is absent, so a missing
        /// price and a real zero read the same.
        /// </summary>
        private decimal getNominalFromCache(string a_exchange, string a_code)
        {
            lock (this)
            {
                if (g_data_og_subscribe_changedPrice == null)
                    return 0;

                decimal l_nominal;
                if (!g_data_og_subscribe_changedPrice.TryGetValue(a_exchange + "." + a_code, out l_nominal))
                    return 0;
                return l_nominal;
            }
        }
        /// <summary>
        /// Stamps LastAutoRefreshSummary first, then asks the live ClientAccInfo view to rebuild
        /// its summary from this grid for the account, under the key "&lt;account&gt;:main".
        /// </summary>
        private void notifyAutoRefreshSummary()
        {
            LastAutoRefreshSummary = DateTime.UtcNow;
            ModuleLib.getViewDialog("ClientAccInfo").getAlive("ClientAccInfo").retrieveSummary(this.panelGrid.grid, txtClientAccId.Text, txtClientAccId.Text + ":main");
        }
        /// <summary>
        /// Registers exchange.product with the quote receiver only when pqBuySell is empty or "B".
        /// </summary>
        private void registerPriceQuote(string a_exchange, string a_product_code)
        {
            if (String.IsNullOrEmpty(pqBuySell) || pqBuySell.Equals("B"))
                this.quoteReceiver.register(a_exchange + '.' + a_product_code);
            else
                //In this context: registering a non-existent quote causes the whole PriceConnectGW to commit suicide for an unknown reason.
                //So we provide a rubbish name here that PriceConnectGW never returns anything about the quote.
                this.quoteReceiver.register("Princeton Review"); 

            // Stores the product and exchange whichever branch ran, so refreshNominal's check for
            // a pending change passes.
            changedPriceProduct = a_product_code;
            changedPriceExchange = a_exchange;
        }

        /// <summary>
        /// Static, so every open instance of this view shares the last commit time and the
        /// first-call flag.
        /// </summary>
        private static DateTime LastCallAcceptChangesTime = default(DateTime);
        private static bool FirstAcceptChanges = true;

        /// <summary>
        /// Created and started in InitializeComponent.
        /// </summary>
        private System.Timers.Timer AutoAcceptChangesTimer = null;
        
        #endregion
    }
}

/*
 * Builds and refreshes a buy/sell summary screen. setSummary resets the stock grid, clears the
 * portfolio table and the cached result tables, and fetches the buy/sell summary through a
 * synchronous message request. It then empties and rebinds the portfolio table and appends a
 * totals row to it. The fetched table is named after the buy/sell data source's trimmed member
 * name, which is the name ClearOldData looks for when dropping old data. The portfolio grid's cell
 * painter shades the current row's column cells by the sign of its balance value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;

using Dapfor.Net.Ui;

using lib.ui.form;
using lib.util;
using lib.util.msg;
using mts.process.util;
using mts.service.logic.request;
using lib.ui.control;
using Convert = lib.util.Convert;

namespace obmeno.ui
{
    public partial class ViewBuySellSummary : UIFunctionFormView
    {
        #region Constructor

        public ViewBuySellSummary() : base()
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs at the start of every summary load, so the stock grid is always headerless and
        /// unsorted before it is bound and laid out again.
        /// </summary>
        private void initGrid()
        {
            this.gridStockSummary.ColumnHeaders = InheritableBoolean.False;
            this.grd_Sort = false;
            this.bindGrid(true, false);
            this.setGrdLayout(true, false);
        }

        private void setSummary()
        {
            this.initGrid();
            // The portfolio grid keeps its headers, unlike the stock grid that initGrid has just
            // made headerless.
            this.gridPortfolioSummary.ColumnHeaders = InheritableBoolean.True;

            // Clearing comes before any filling, so rows from a previous load never reach the
            // totals that setPortfolioGrid sums over the portfolio table.
            this.ClearOldData();            
            DataTable summaries = GetBuySellSummaryData();
            // Must run before setPortfolioGrid: it points tablePortfolioSummary at the portfolio
            // table of the data source and empties it.
            this.setPortfolioSummaries();
            this.setOrderSummaries(summaries);
            this.setStockSummaries();
            // Runs last so the totals row is appended after every other row is in place.
            this.setPortfolioGrid();
        }

        /// <summary>
        /// Empties the portfolio table, then, for each data source that has a data set, removes the
        /// table named by its trimmed member name. The stock and portfolio tables are first cleared
        /// under their fixed table names.
        /// </summary>
        private void ClearOldData()
        {
            if(this.tablePortfolioSummary.Rows.Count > 0)
                this.tablePortfolioSummary.Rows.Clear();

            if (this.source4BuySellSummary.Source != null)
            {
                // RemoveAt with the -1 that IndexOf gives for an absent name would throw, so
                // removal happens only when Contains finds the table.
                if (this.source4BuySellSummary.Source.Tables.Contains(this.source4BuySellSummary.MemberName.Trim()))
                {
                    this.source4BuySellSummary.Source.Tables[this.source4BuySellSummary.MemberName.Trim()].Clear();
                    this.source4BuySellSummary.Source.Tables.RemoveAt(this.source4BuySellSummary.Source.Tables.IndexOf(this.source4BuySellSummary.MemberName.Trim()));
                }
            }
            if (this.source4StockSummary.Source != null)
            {
                this.source4StockSummary.Source.Tables[DSBrokerAnalysis.TABLE_STOCK_SUMMARY].Clear();
                if (this.source4StockSummary.Source.Tables.Contains(source4StockSummary.MemberName.Trim()))
                    this.source4StockSummary.Source.Tables.RemoveAt(source4StockSummary.Source.Tables.IndexOf(source4StockSummary.MemberName.Trim()));
            }

            if (this.source4PortfolioSummary.Source != null)
            {
                this.source4PortfolioSummary.Source.Tables[DSBrokerAnalysis.TABLE_PORTFOLIO_SUMMARY].Clear();
                if (this.source4PortfolioSummary.Source.Tables.Contains(this.source4PortfolioSummary.MemberName.Trim()))
                    this.source4PortfolioSummary.Source.Tables.RemoveAt(this.source4PortfolioSummary.Source.Tables.IndexOf(this.source4PortfolioSummary.MemberName.Trim()));
            }
        }

        /// <summary>
        /// Sends a synchronous GET whose message name is "order.logic." plus the trimmed member
        /// name; for a member name " X " the name becomes "order.logic.X". A null reply gives null;
        /// otherwise the first table of the reply is returned.
        /// </summary>
        private DataTable GetBuySellSummaryData()
        {
            DataSet l_ds;
            DataTable l_dt;

            l_ds = this.di_proxy.MessageSync(new com.ralnezo.service.common.context.MessageRequest("order.logic."+ this.source4BuySellSummary.MemberName.Trim(), "GET"));
            if (l_ds == null) 
                return null;

            l_dt = l_ds.Tables[0];

            // Gives the result the same trimmed name that ClearOldData checks for in the buy/sell
            // data set.
            l_dt.TableName = this.source4BuySellSummary.MemberName.Trim();

            return l_dt;
        }

        private void setOrderSummaries(DataTable a_summaries)
        {
        }

        /// <summary>
        /// Adds up five rate columns over every row of the portfolio table, converting each cell
        /// through ToString and Convert.toDecimal. If there was at least one row, it appends a row
        /// labelled with the localized TOTAL text that holds the five sums. For example, two rows
        /// with market value rates 0.25 and 0.40 give 0.65 in that column of the totals row.
        /// </summary>
        private void setPortfolioGrid()
        {
            DataTable l_tbl = this.source4PortfolioSummary.Source.Tables[DSBrokerAnalysis.TABLE_PORTFOLIO_SUMMARY];
            decimal l_dtl_mkt_val=0, l_dtl_amt=0, l_dtl_total_val=0, l_dtl_stk_val=0, l_dtl_net_mkt_val= 0;
            
            if (l_tbl != null)
            {
                for (int i = 0; i <= l_tbl.Rows.Count - 1; i++)
                {
                    l_dtl_mkt_val = l_dtl_mkt_val + Convert.toDecimal(l_tbl.Rows[i][DSBrokerAnalysis.COL_MARKET_VALUE_RATE].ToString());
                    l_dtl_amt = l_dtl_amt + Convert.toDecimal(l_tbl.Rows[i][DSBrokerAnalysis.COL_NET_AMOUNT_RATE].ToString());
                    l_dtl_total_val = l_dtl_total_val + Convert.toDecimal(l_tbl.Rows[i][DSBrokerAnalysis.COL_TOTAL_VALUE_RATE].ToString());
                    l_dtl_stk_val = l_dtl_stk_val + Convert.toDecimal(l_tbl.Rows[i][DSBrokerAnalysis.COL_STOCK_VALUE_RATE].ToString());
                    l_dtl_net_mkt_val = l_dtl_net_mkt_val + Convert.toDecimal(l_tbl.Rows[i][DSBrokerAnalysis.COL_NET_STOCK_VALUE_RATE_AMOUNT_RATE].ToString());
                }
                // An empty table gets no totals row, so an empty grid stays empty.
                if (l_tbl.Rows.Count > 0)
                {
                    // The new row is the last one, so every assignment below reaches it through
                    // Rows.Count - 1.
                    l_tbl.Rows.Add(l_tbl.NewRow());

                    l_tbl.Rows[l_tbl.Rows.Count - 1][DSBrokerAnalysis.COL_STOCK_CODE] = Language.getMessage("TOTAL");
                    l_tbl.Rows[l_tbl.Rows.Count - 1][DSBrokerAnalysis.COL_MARKET_VALUE_RATE] = l_dtl_mkt_val;
                    l_tbl.Rows[l_tbl.Rows.Count - 1][DSBrokerAnalysis.COL_NET_AMOUNT_RATE] = l_dtl_amt;
                    l_tbl.Rows[l_tbl.Rows.Count - 1][DSBrokerAnalysis.COL_TOTAL_VALUE_RATE] = l_dtl_total_val;
                    l_tbl.Rows[l_tbl.Rows.Count - 1][DSBrokerAnalysis.COL_STOCK_VALUE_RATE] = l_dtl_stk_val;
                    l_tbl.Rows[l_tbl.Rows.Count - 1][DSBrokerAnalysis.COL_NET_STOCK_VALUE_RATE_AMOUNT_RATE] = l_dtl_net_mkt_val;
                    // Clearing the sort keys leaves the grid in table order, with the appended
                    // totals row at the bottom rather than sorted in among the data rows.
                    this.gridPortfolioSummary.RootTable.SortKeys.Clear();
                }
            }
        }

        private void setStockSummaries()
        {
        }

        private void setPortfolioSummaries()
        {
            DataSet l_ds = source4PortfolioSummary.Source;
            this.tablePortfolioSummary = l_ds.Tables[DSBrokerAnalysis.TABLE_PORTFOLIO_SUMMARY];
            this.tablePortfolioSummary.Clear();
        }

        #endregion

        #region Event Handlers

        private void btnSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Paints cells itself only for the Column fragment and only while the grid has a current
        /// row backed by data. It fills the cell rectangle with the editable brush when that row's
        /// balance value is below zero, otherwise with the non-editable brush, and then draws the
        /// trimmed cell text over it.
        /// </summary>
        private void gridPortfolioSummary_PaintCell(object sender, PaintCellEventArgs e)
        {
            if (e.Fragment == ActiveRowFragment.Column)
            {
                if (this.gridPortfolioSummary.CurrentRow != null && this.gridPortfolioSummary.CurrentRow.DataRow != null)
                {
                    if (Convert.toDecimal(((DataRowView)this.gridPortfolioSummary.CurrentRow.DataRow)[DSBrokerAnalysis.COL_BALANCE_VALUE]) < 0)
                        e.Graphics.FillRectangle(this.treatAsEditable(), e.SourceRect);
                    else
                        e.Graphics.FillRectangle(this.treatAsNonEditable(), e.SourceRect);
                    e.Graphics.DrawString(e.Item.ToString().Trim(), e.Font, this.enb_editable.BackColor.Equals(e.BackBrush) ? Brushes.Red : e.ForeBrush, e.DestRect);
                }
            }
            else
            {
                // Every other fragment is left to the grid's default drawing.
                e.DrawDefault = true;
            }
        }
        #endregion

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion

        #endregion
    }
}

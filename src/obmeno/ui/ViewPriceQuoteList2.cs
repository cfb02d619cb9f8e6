using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.client;
using lib.util;
using lib.common;
using lib.dialog;

using Dapfor.Net.Ui;

using obmeno.common;
using obmeno.pricefeed;
using obmeno.ui.implieddepth;

namespace obmeno.ui
{
    public partial class ViewPriceQuoteList2 : ViewPriceQuoteList
	{
		/// <summary>
		/// Designer settings are applied before addFormattedColumns runs.
		/// </summary>
		public ViewPriceQuoteList2()
		{
			InitializeComponent();
			addFormattedColumns();
		}

        /// <summary>
        /// Row Format
        /// </summary>
        protected override void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Any exception ends formatting of this row and is swallowed, so later steps are
            // skipped and their cells keep the text and style they already had. For example,
            // change text that is neither m_zeroString nor a number makes Convert.ToDecimal throw.
            try
            {

                // These are read back from the cell text after formatting, so they follow what the
                // grid displays.
                decimal l_bid_diff,l_ask_diff,l_last_diff,l_final_diff;

                // Dzhi mode unboxes the cell values as decimal and the other mode as int, so a
                // cell holding the other type makes the cast throw.
                if (this.m_isDzhiMode)
                {
                    if (this.showDecimal)
                    {
                        // With mDecimalPlace 2 the format is "F2", so a value of 12.5 shows as
                        // "12.50". Cells whose Value is null are left untouched.
                        if (e.Row.Cells[InternalColName.CL_BID].Value != null)
                            e.Row.Cells[InternalColName.CL_BID].Text = ((decimal)e.Row.Cells[InternalColName.CL_BID].Value).ToString("F" + this.mDecimalPlace);
                        if (e.Row.Cells[InternalColName.CL_ASK].Value != null)
                            e.Row.Cells[InternalColName.CL_ASK].Text = ((decimal)e.Row.Cells[InternalColName.CL_ASK].Value).ToString("F" + this.mDecimalPlace);
                        if (e.Row.Cells[InternalColName.CL_LAST].Value != null)
                            e.Row.Cells[InternalColName.CL_LAST].Text = ((decimal)e.Row.Cells[InternalColName.CL_LAST].Value).ToString("F" + this.mDecimalPlace);

                        // CL_ASK_CHG is not reformatted in any branch, so its parsed value later
                        // comes from whatever text the grid already shows.
                        if (e.Row.Cells[InternalColName.CL_BID_CHG].Value != null)
                            e.Row.Cells[InternalColName.CL_BID_CHG].Text = ((decimal)e.Row.Cells[InternalColName.CL_BID_CHG].Value).ToString("F" + this.mDecimalPlace);
                        if (e.Row.Cells[InternalColName.CL_LAST_CHG].Value != null)
                            e.Row.Cells[InternalColName.CL_LAST_CHG].Text = ((decimal)e.Row.Cells[InternalColName.CL_LAST_CHG].Value).ToString("F" + this.mDecimalPlace);
                    }
                    else
                    {
                        //When format traditional, we have to know the decimalplace, 
                        //otherwise there would be exceptions at runtime.
                        formatPriceNonDecimal(e, InternalColName.CL_BID, Convert.ToInt32(e.Row.Cells[InternalColName.CL_DECIMAL_DENOM].Value));
                        formatPriceNonDecimal(e, InternalColName.CL_ASK, Convert.ToInt32(e.Row.Cells[InternalColName.CL_DECIMAL_DENOM].Value));
                        formatPriceNonDecimal(e, InternalColName.CL_LAST, Convert.ToInt32(e.Row.Cells[InternalColName.CL_DECIMAL_DENOM].Value));
                        formatPriceNonDecimal(e, InternalColName.CL_BID_CHG, Convert.ToInt32(e.Row.Cells[InternalColName.CL_DECIMAL_DENOM].Value));
                        formatPriceNonDecimal(e, InternalColName.CL_LAST_CHG, Convert.ToInt32(e.Row.Cells[InternalColName.CL_DECIMAL_DENOM].Value));
                    }
                }
                else
                {
                    if (this.showDecimal)
                    {
                        // The int is shown with plain ToString, so no decimal places are added.
                        if (e.Row.Cells[InternalColName.CL_BID].Value != null)
                            e.Row.Cells[InternalColName.CL_BID].Text = ((int)e.Row.Cells[InternalColName.CL_BID].Value).ToString();
                        if (e.Row.Cells[InternalColName.CL_ASK].Value != null)
                            e.Row.Cells[InternalColName.CL_ASK].Text = ((int)e.Row.Cells[InternalColName.CL_ASK].Value).ToString();
                        if (e.Row.Cells[InternalColName.CL_LAST].Value != null)
                            e.Row.Cells[InternalColName.CL_LAST].Text = ((int)e.Row.Cells[InternalColName.CL_LAST].Value).ToString();

                        if (e.Row.Cells[InternalColName.CL_BID_CHG].Value != null)
                            e.Row.Cells[InternalColName.CL_BID_CHG].Text = ((int)e.Row.Cells[InternalColName.CL_BID_CHG].Value).ToString();
                        if (e.Row.Cells[InternalColName.CL_LAST_CHG].Value != null)
                            e.Row.Cells[InternalColName.CL_LAST_CHG].Text = ((int)e.Row.Cells[InternalColName.CL_LAST_CHG].Value).ToString();
                    }
                    else
                    {
                        formatPriceInt(e, InternalColName.CL_BID);
                        formatPriceInt(e, InternalColName.CL_ASK);
                        formatPriceInt(e, InternalColName.CL_LAST);

                        formatPriceInt(e, InternalColName.CL_BID_CHG);
                        formatPriceInt(e, InternalColName.CL_LAST_CHG);
                    }
                }

                // The ▲ and ▼ arrows, spaces and commas are stripped before parsing, so "▲ 1,250"
                // becomes 1250. Text equal to m_zeroString counts as no change.
                l_bid_diff = this.m_zeroString == e.Row.Cells[InternalColName.CL_BID_CHG].Text ? 0 : Convert.ToDecimal(e.Row.Cells[InternalColName.CL_BID_CHG].Text.Replace("▲", "").Replace("▼", "").Replace(" ", "").Replace(",", ""));
                l_ask_diff = this.m_zeroString == e.Row.Cells[InternalColName.CL_ASK_CHG].Text ? 0 : Convert.ToDecimal(e.Row.Cells[InternalColName.CL_ASK_CHG].Text.Replace("▲", "").Replace("▼", "").Replace(" ", "").Replace(",", ""));
                l_last_diff = this.m_zeroString == e.Row.Cells[InternalColName.CL_LAST_CHG].Text ? 0 : Convert.ToDecimal(e.Row.Cells[InternalColName.CL_LAST_CHG].Text.Replace("▲", "").Replace("▼", "").Replace(" ", "").Replace(",", ""));
                // The last change wins when it is non-zero, then the bid change, then the ask
                // change. For example, last 0, bid -3 and ask 2 gives -3.
                l_final_diff = l_last_diff != 0 ? l_last_diff : (l_bid_diff != 0 ? l_bid_diff : l_ask_diff);

                // setProductStyle has an empty body, so this call changes nothing.
                setProductStyle(e);

                if (e.Row.Cells[InternalColName.CL_STOCK_TYPE].Text == "I")
                {

                    GridEXFormatStyle l_style = l_ask_diff == 0 ? null : getProductCodeStyle(l_ask_diff);
                    if (l_style != null)
                    {
                        e.Row.Cells[InternalColName.CL_ASK].FormatStyle = l_style;
                    }
                    else
                    {

                        l_style = l_bid_diff == 0 ? null : getProductCodeStyle(l_bid_diff);
                        if (l_style != null)
                        {
                            e.Row.Cells[InternalColName.CL_ASK].FormatStyle = l_style;
                        }
                        else
                        {

                            // Here the ask and bid changes are both zero, so l_final_diff equals
                            // the last change.
                            l_style = l_final_diff == 0 ? null : getProductCodeStyle(l_final_diff);
                            if (l_style != null)
                            {
                                e.Row.Cells[InternalColName.CL_ASK].FormatStyle = l_style;
                            }

                        }
                    }
                }
                else
                {
                    // Other rows colour their code and name cells by the combined change; with no
                    // change, both cells keep their current style.
                    GridEXFormatStyle l_style = l_final_diff == 0 ? null : getProductCodeStyle(l_final_diff);
                    if (l_style != null)
                    {
                        e.Row.Cells[InternalColName.CL_STOCK_CODE].FormatStyle = l_style;
                        e.Row.Cells[InternalColName.CL_STOCK_CNAME].FormatStyle = l_style;
                    }
                }

            }
            catch(Exception)
            {

            }

        }

        /// <summary>
        /// 處理一列資料的格式化。
        /// </summary>
        protected override void grid_LoadingRow(object sender, RowLoadEventArgs e)
        {
            // Loading is left entirely to the base class.
            base.grid_LoadingRow(sender, e);
        }

        /// <summary>
        /// Receiving Price Data
        /// </summary>
        protected override void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
            // Changes are recomputed after the base handler, from whatever bid, ask and last
            // values the row holds at that point.
            base.receiver_MessageReceived(sender, e);
            DataTable l_table = this.grid.DataSource as DataTable;
            // A grid bound to something other than a DataTable, or to nothing, is left alone.
            if (l_table == null)
            {
                return;
            }
            // Every row with a matching product_id is updated, so duplicate rows for one product
            // all get the same changes.
            foreach (DataRow l_row in l_table.Select("product_id = '" + e.data.product_id + "'"))
            {
                // The changes of bid, ask and last are against the previous close, as the list's chg.
                decimal l_prevClose = Library.toDecimal(l_row["prev_close"]);
                l_row[InternalColName.CL_BID_CHG] = getChange(l_row[InternalColName.CL_BID], l_prevClose);
                l_row[InternalColName.CL_ASK_CHG] = getChange(l_row[InternalColName.CL_ASK], l_prevClose);
                l_row[InternalColName.CL_LAST_CHG] = getChange(l_row[InternalColName.CL_LAST], l_prevClose);
            }
        }

        /// <summary>
        /// The price less the previous close; none while either is unknown.
        /// </summary>
        private object getChange(object a_price, decimal a_prev_close)
        {
            // A price or previous close of zero counts as unknown and gives DBNull, which leaves
            // the change cell empty. A price of 105.5 with a previous close of 100 gives 5.5.
            decimal l_price = Library.toDecimal(a_price);
            if (l_price == 0 || a_prev_close == 0)
            {
                return DBNull.Value;
            }
            return l_price - a_prev_close;
        }

        /// <summary>
        /// 設定需要highligh的column與其對應的highlight column
        /// </summary>
        private void setProductStyle(RowLoadEventArgs e)
        {
            
        }

        /// <summary>
        /// 將某一格的highlight狀態清除，代表變化已經反應在最新的數字上面。
        /// </summary>
        private void setStyleBackToNormal(object state)
        {
        }

        /// <summary>
        /// 依照價的變動幅度。
        /// </summary>
        private GridEXFormatStyle getProductCodeStyle(decimal a_chg_change)
        {
            // Any positive change picks PRICE_UP and any other value picks PRICE_DOWN.
            // grid_FormattingRow skips zero before calling, so zero never arrives here from that
            // method.
            return this.grid.FormatStyles[a_chg_change > 0 ? "PRICE_UP" : "PRICE_DOWN"];
        }

        /// <summary>
        /// 依照TE資料格式，隔開成為很多組。
        /// </summary>
        private StyleChangeInfo[] getStyleChangeInfos(string a_changeInfoStr)
        {
            // Always returns null without reading its argument.
            return null;
        }

        /// <summary>
        /// The empty body replaces the base method, so the base product settings are not applied to
        /// rows in this view.
        /// </summary>
        protected override void setProductSettings(System.Data.DataRow a_row)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			// Disposal is left wholly to the base class.
			base.Dispose (disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

			this.SuspendLayout();
			// 
			// ViewPriceQuoteList2
			// 
			this.EnforceMinimumDataRequired = false;
			this.Name = "ViewPriceQuoteList2";
			this.Size = new System.Drawing.Size(290, 421);
			this.ResumeLayout(false);

        }
        #endregion
    }
}

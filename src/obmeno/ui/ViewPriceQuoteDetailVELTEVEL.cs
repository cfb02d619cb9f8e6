/*
 * Shows a live price quote for one product of the VELTEVEL exchange and turns clicks and keys on
 * it into order-entry requests. Each feed message goes through receiver_MessageReceived: scalar
 * fields land in the single summary row, and list fields fill the price-depth, order-depth and
 * trade-ticker tables. The labels and grids are bound to those tables. Clicks on prices or depth
 * rows, and shortcut keys, work out side, price, order type and an optional quantity, then hand
 * them to order input views in the same form group, opening one if none exists. tableSummary must
 * always hold a row at index 0, because the handlers read Rows[0] directly.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using obmeno.control;
using obmeno.order;
using lib.info;
using lib.ui.control;
using lib.ui.util;
using lib.util;
using obmeno.info;
using obmeno.pricefeed;

namespace obmeno.ui
{
    public partial class ViewPriceQuoteDetailVELTEVEL : ViewPriceQuoteDetail
    {
        /// <summary>
        /// Product id of the last message applied; when a message carries a different id, the
        /// screen is cleared first. Starts null, so the first message always clears.
        /// </summary>
        private string lastProductId;

        public ViewPriceQuoteDetailVELTEVEL()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it styles controls and adds grid format
            // styles that the designer code creates.
            init();
        }

        #region override


        /// <summary>
        /// Marks the view as VELTEVEL through the hidden exchange box, which isExchangeSupported
        /// compares against.
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();

            txtExchange.Value = "VELTEVEL";

            // Guarantees the summary row at index 0 exists before any message or click handler
            // reads tableSummary.Rows[0]; the check keeps a second call from adding a duplicate
            // row.
            if (tableSummary.Rows.Count == 0)
            {
                tableSummary.Rows.Add(tableSummary.NewRow());
            }

            
        }

        public override void initializeUIForm()
        {
            base.initializeUIForm();

            contextMenuVELTEVEL.initializeUI();

            // contextMenuVELTEVEL is initialized before merging so its items are merged in their
            // initialized state.
            contextMenu.MergeMenu(contextMenuVELTEVEL);
        }

        public override bool isExchangeSupported(string a_exchange)
        {
            // Exact, case-sensitive match against the hidden exchange box, which is set to "VELTEVEL"
            // in initializeUI.
            return a_exchange == (string)txtExchange.Value;
        }

        private void init()
        {
            //setup color
            txtBid.ForeColor = Color.White;
            // Bid side uses the Buy colour and ask side uses the Sell colour, matching the default
            // sides the depth-grid handlers assign.
            txtBid.BackColor = MTSInfo.getBSFlagColor(obmeno.order.BSFlag.Buy);

            txtAsk.ForeColor = Color.White;
            txtAsk.BackColor = MTSInfo.getBSFlagColor(obmeno.order.BSFlag.Sell);

            lblBid.BackColor = MTSInfo.getBSFlagColor(obmeno.order.BSFlag.Buy);
            lblBid.ForeColor = Color.White;

            lblAsk.BackColor = MTSInfo.getBSFlagColor(obmeno.order.BSFlag.Sell);
            lblAsk.ForeColor = Color.White;

            Color backColor = Color.Lavender;
            // The price-depth grids only recolour their existing "background" style, while the
            // order-depth grids below get new styles added.
            gridPDAsk.FormatStyles["background"].BackColor = backColor;
            gridPDAsk.BackColor = backColor;

            Color backColor1 = Color.White;
            gridPDBid.FormatStyles["background"].BackColor = backColor1;
            gridPDBid.BackColor = backColor1;


            GridEXFormatStyle format_style;
            //Order Depth
            backColor = Color.Lavender;
            // Order-depth grids get three styles: "background" plus one keyed by each BSFlag
            // value. formatODGridRow picks among them by looking them up on the row's own grid.
            format_style = gridODAsk.FormatStyles.Add();
            format_style.Key = "background";
            format_style.BackColor = backColor;

            format_style = gridODAsk.FormatStyles.Add();
            format_style.Key = obmeno.order.BSFlag.Buy;
            format_style.BackColor = MTSInfo.getBSFlagColor(obmeno.order.BSFlag.Buy);
            format_style.ForeColor = Color.White;


            format_style = gridODAsk.FormatStyles.Add();
            format_style.Key = obmeno.order.BSFlag.Sell;
            format_style.BackColor = MTSInfo.getBSFlagColor(obmeno.order.BSFlag.Sell);
            format_style.ForeColor = Color.White;


            gridODAsk.BackColor = backColor;
            backColor1 = Color.White;

            format_style = gridODBid.FormatStyles.Add();
            format_style.Key = "background";
            format_style.BackColor = backColor1;

            format_style = gridODBid.FormatStyles.Add();
            format_style.Key = obmeno.order.BSFlag.Buy;
            format_style.BackColor = MTSInfo.getBSFlagColor(obmeno.order.BSFlag.Buy);
            format_style.ForeColor = Color.White;


            format_style = gridODBid.FormatStyles.Add();
            format_style.Key = obmeno.order.BSFlag.Sell;
            format_style.BackColor = MTSInfo.getBSFlagColor(obmeno.order.BSFlag.Sell);
            format_style.ForeColor = Color.White;

            gridODBid.BackColor = backColor1;

            // setup product code textbox
            if (AppInfo.CurrentSecuritySession.site_id == "8SEC")
            {
                txtProductCode.dataType = DataType.IntegerText;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// dataSet.Clear empties all six tables, so a blank summary row is added back at once to
        /// keep the Rows[0] invariant. AcceptChanges leaves that row in the Unchanged state.
        /// </summary>
        private void clearScreen()
        {
            dataSet.Clear();

            tableSummary.Rows.Add(tableSummary.NewRow());

            tableSummary.AcceptChanges();
        }

        /// <summary>
        /// Colour depends only on the sign and size of the change as judged by
        /// MTSInfo.getPriceChangeColor.
        /// </summary>
        private Color getColor(decimal a_num)
        {
            return MTSInfo.getPriceChangeColor(a_num);
        }

        /// <summary>
        /// Adds an explicit plus sign to positive values only: 0.5 gives "+0.5", -0.5 gives "-0.5",
        /// and 0 gives "0".
        /// </summary>
        private string formatNumber(decimal a_num)
        {
            if (a_num > 0)
                return "+" + a_num;
            return a_num.ToString();
        }



        /// <summary>
        /// Lays out up to 40 order-depth entries column by column as 10 rows by 4 columns: entry k
        /// goes to row k % 10, column info_(k / 10). With 25 entries, info_0 and info_1 are full,
        /// info_2 fills rows 0 to 4, and every other cell gets "".
        /// </summary>
        private void fillOrderDepth(IList a_values, DataTable a_table)
        {
            // The table is cleared even when the list is null, so a null list blanks the grid.
            a_table.Clear();
            if (a_values != null)
            {
                // Always builds exactly 10 rows, padding missing entries with empty strings, so
                // the grid keeps a fixed height. Entries past index 39 are not shown.
                for (int i = 0; i < 10; i++)
                {
                    DataRow row = a_table.NewRow();
                    row["info_0"] = i >= a_values.Count ? "" : ((PriceQuoteData)a_values[0 + i]).getValue(obmeno.pricefeed.PQField.OrderNo);
                    row["info_1"] = 10 + i >= a_values.Count ? "" : ((PriceQuoteData)a_values[10 + i]).getValue(obmeno.pricefeed.PQField.OrderNo);
                    row["info_2"] = 20 + i >= a_values.Count ? "" : ((PriceQuoteData)a_values[20 + i]).getValue(obmeno.pricefeed.PQField.OrderNo);
                    row["info_3"] = 30 + i >= a_values.Count ? "" : ((PriceQuoteData)a_values[30 + i]).getValue(obmeno.pricefeed.PQField.OrderNo);

                    a_table.Rows.Add(row);
                }

                a_table.AcceptChanges();
            }
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }

        /// <summary>
        /// Rebuilds the trade ticker from the full list each time. showHistReverseOrder decides
        /// whether the last list entry is shown first.
        /// </summary>
        private void fillTradeTicker(IList a_values, DataTable a_table)
        {
            a_table.Clear();
            if (a_values != null)
            {
                if (showHistReverseOrder)
                {
                    int count = a_values.Count;
                    // Walks the list backwards so the row order is reversed while the column
                    // mapping stays the same as in the forward branch.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        DataRow row = a_table.NewRow();
                        row["time"] = ((PriceQuoteData)a_values[i]).getValue(obmeno.pricefeed.PQField.TradeTime);
                        row["price"] = ((PriceQuoteData)a_values[i]).getValue(obmeno.pricefeed.PQField.TradePrice);
                        row["vol"] = ((PriceQuoteData)a_values[i]).getValue(obmeno.pricefeed.PQField.TradeVolume);
                        a_table.Rows.Add(row);
                    }
                }
                else
                {
                    foreach (PriceQuoteData pq in a_values)
                    {
                        DataRow row = a_table.NewRow();
                        row["time"] = pq.getValue(obmeno.pricefeed.PQField.TradeTime);
                        row["price"] = pq.getValue(obmeno.pricefeed.PQField.TradePrice);
                        row["vol"] = pq.getValue(obmeno.pricefeed.PQField.TradeVolume);
                        a_table.Rows.Add(row);
                    }
                }
                a_table.AcceptChanges();
            }
        }

        /// <summary>
        /// subclass can override this function to add customized snapshot field.
        /// </summary>
        /// <param name="a_summary_row"></param>
        /// <param name="a_key"></param>
        /// <param name="a_value"></param>
        /// <returns></returns>
        protected virtual bool handlePQField(DataRow a_summary_row, obmeno.pricefeed.PQField a_key, string a_value)
        {
            // Returning false hands the field to the default mapping in receiver_MessageReceived;
            // an override returns true once it has written the field itself.
            return false;
        }

        /// <summary>
        /// subclass can override this function to add customized snapshot field.
        /// </summary>
        /// <param name="a_summary_row"></param>
        /// <param name="a_key"></param>
        /// <param name="a_value"></param>
        /// <returns></returns>
        protected virtual bool handlePQFieldList(DataRow a_summary_row, obmeno.pricefeed.PQFieldList a_key, IList a_value)
        {
            // All five list kinds are handled here and return true, so the receiver's own fallback
            // switch is reached only when an override returns false. Unknown keys return false.
            switch (a_key)
            {                
                case obmeno.pricefeed.PQFieldList.PriceDepthBid:
                    fillPriceDepth(a_value, tablePDBid);
                    break;
                case obmeno.pricefeed.PQFieldList.PriceDepthAsk:
                     fillPriceDepth(a_value, tablePDAsk);
                    break;
                case obmeno.pricefeed.PQFieldList.OrderDepthBid:
                    fillOrderDepth(a_value, tableODBid);
                    break;
                case obmeno.pricefeed.PQFieldList.OrderDepthAsk:
                    fillOrderDepth(a_value, tableODAsk);
                    break;
                case obmeno.pricefeed.PQFieldList.TradeTicker:
                    fillTradeTicker(a_value, tableTT);
                    break;
                default:
                    return false;
            }
            
            return true;
        }

        #endregion

        #region event handler

        #region HintText
        /// <summary>
        /// A click on the bid-depth grid defaults to Buy, and the swap feature flips it to Sell.
        /// </summary>
        protected virtual void gridPDBid_MouseDown(object sender, MouseEventArgs e)
        {
            string bs = BSFlag.Buy;
            if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
                bs = MTSInfo.toggleBuySell(bs);
            handlePDGridMouseDown( bs, gridPDBid, e);
        }
        /// <summary>
        /// A click on the ask-depth grid defaults to Sell, and the swap feature flips it to Buy.
        /// </summary>
        protected virtual void gridPDAsk_MouseDown(object sender, MouseEventArgs e)
        {
            string bs = BSFlag.Sell;
            if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
                bs = MTSInfo.toggleBuySell(bs);
            handlePDGridMouseDown(bs, gridPDAsk, e);
        }

        /// <summary>
        /// Called from FormattingRow, so it runs for every row it is raised for; the column width
        /// and visibility changes are therefore reapplied each time.
        /// </summary>
        private void formatODGridRow(RowLoadEventArgs e)
        {
            try
            {
                if (e.Row != null)
                {

                    GridEX grid = e.Row.GridEX;
                    // In broker-name mode only info_0 and info_1 stay visible, 70 wide each, to
                    // fit names; otherwise all four columns show, 35 wide each.
                    if (showBrokerName)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string colName = "info_" + i;
                            if (i == 0 || i == 1)
                            {
                                e.Row.Cells[colName].Column.Width = 70;
                            }
                            else
                            {
                                e.Row.Cells[colName].Column.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string colName = "info_" + i;
                            e.Row.Cells[colName].Column.Width = 35;
                            e.Row.Cells[colName].Column.Visible = true;
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        string colName = "info_" + i;
                        // The cast expects string cell values; fillOrderDepth writes "" for
                        // padding and getValue results otherwise.
                        string value = (string)e.Row.Cells[colName].Value;
                        // A leading "-" gets the Buy style and a leading "+" gets the Sell style;
                        // any other value is looked up as a broker number.
                        if (value.StartsWith("-"))
                        {
                            e.Row.Cells[colName].FormatStyle = grid.FormatStyles[obmeno.order.BSFlag.Buy];
                        }
                        else if (value.StartsWith("+"))
                        {
                            e.Row.Cells[colName].FormatStyle = grid.FormatStyles[obmeno.order.BSFlag.Sell];
                        }
                        else
                        {
                            e.Row.Cells[colName].FormatStyle = grid.FormatStyles["background"];
                            DataRow row = MTSClientInfo.findVelteVelBrokerNum(value);
                            if (row != null)
                            {
                                string name = null;
                                // For the "gb" and "big5" languages, value_2 is tried first; an
                                // empty name falls back to value_1, and every other language uses
                                // value_1 directly.
                                if ("gb".Equals(ClientInfo.CurrentLanguage) || "big5".Equals(ClientInfo.CurrentLanguage))
                                {
                                    name = row["value_2"].ToString();
                                }
                                if (Library.isEmpty(name))
                                {
                                    name = row["value_1"].ToString();
                                }
                                // In broker-name mode the cell shows the name and the original
                                // value moves to the tooltip; otherwise the value stays and the
                                // name becomes the tooltip.
                                if (showBrokerName)
                                {
                                    e.Row.Cells[colName].ToolTipText = e.Row.Cells[colName].Text;
                                    e.Row.Cells[colName].Text = name;
                                }
                                else
                                {
                                    e.Row.Cells[colName].ToolTipText = name;
                                }
                                FormatBrokerColor(e.Row.Cells[colName], Library.toString(row["code_table_key"]));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through Library.errHandle instead of escaping out of the
                // grid's formatting event.
                Library.errHandle(this, ex);
            }
        }
        #endregion

        #region event_handler

        private void gridODBid_FormattingRow(object sender, RowLoadEventArgs e)
        {
            formatODGridRow(e);
        }

        private void gridODAsk_FormattingRow(object sender, RowLoadEventArgs e)
        {
            formatODGridRow(e);
        }

        /// <summary>
        /// Applies one feed message. Scalar string fields are written to the summary row first,
        /// then list fields fill the depth and ticker tables, and finally the whole data set is
        /// accepted.
        /// </summary>
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
            if (lastProductId != e.data.product_id)
            {
                clearScreen();
            }
            lastProductId = e.data.product_id;

            DataRow summary_row = tableSummary.Rows[0];
            object[] full_data = e.data.getAllData();

            // The array index doubles as the field code: string slots are read as PQField values
            // here, and IList slots as PQFieldList values in the second loop.
            for (int i = 0; i < full_data.Length; i++)
            {
                if (full_data[i] != null && full_data[i] is string)
                {
                    PQField key = (PQField)i;
                    string value = (string)full_data[i];

                    if (!handlePQField(summary_row, key, value))
                    {
                        // Fields whose mapped name has no column in tableSummary are dropped
                        // without error.
                        string field_name = PQMapping.getAttribute((int)key).fieldName;
                        DataColumn column = tableSummary.Columns[field_name];
                        if (column != null)
                        {
                            switch (key)
                            {      
                                case obmeno.pricefeed.PQField.LastDone:
                                case obmeno.pricefeed.PQField.Nominal:
                                    summary_row[column] = value;
                                    // Both values are re-read from the row, so an update to either
                                    // nominal or last done uses the latest of each. With nominal
                                    // 10.5 and prev_close 10, chg is 0.5, chg_percent is "(+5%)"
                                    // and chg is "+0.5".
                                    decimal nominal = Library.toDecimal(summary_row["nominal"]);
                                    decimal prev_close = Library.toDecimal(summary_row["prev_close"]);

                                    decimal chg = nominal - prev_close;
                                    // A zero nominal or prev_close blanks both change texts, which
                                    // also avoids dividing by zero.
                                    if (prev_close == 0 || nominal == 0)
                                    {
                                        summary_row["chg_percent"] = "";
                                        summary_row["chg"] = "";
                                    }
                                    else
                                    {
                                        summary_row["chg_percent"] = "(" + formatNumber(Library.round(chg * 100 / prev_close, 2)) + "%)";
                                        summary_row["chg"] = formatNumber(chg);
                                    }

                                    // The colours are set even when the texts were blanked, using
                                    // the chg computed from the zero value.
                                    txtChg.ForeColor = getColor(chg);
                                    txtChgPercent.ForeColor = getColor(chg);
                                    txtNominal.ForeColor = getColor(chg);

                                    // LastDone stops here; only a Nominal update goes on to
                                    // refresh the spread.
                                    if (key != PQField.Nominal)
                                    {
                                        continue;
                                    }

                                    // A zero nominal has no meaningful step, so the spread shows
                                    // "0 / 0".
                                    if (nominal == 0)
                                    {
                                        summary_row["spread"] = "0 / 0";
                                        continue;
                                    }

                                    DataRow product_row = MTSClientInfo.getProductById(e.data.product_id);
                                    string price_spread_group = product_row["ps_code"].ToString();
                                    string sub_product_type = product_row["product_sub_type"].ToString();
                                    decimal decimal_denom = Library.toDecimal(product_row["decimal_denom"]);
                                    // The spread is the distance from nominal down to the price
                                    // getPrice returns for offset -1, then up to the price for
                                    // offset +1. The format drops trailing zeros, up to ten
                                    // decimals. If those prices were 10.48 and 10.52 around 10.5,
                                    // the text would be "0.02 / 0.02".
                                    summary_row["spread"] = (nominal - priceChecker.getPrice(decimal_denom, price_spread_group, sub_product_type,  nominal, -1)).ToString("0.##########")
                                        + " / "
                                        + (priceChecker.getPrice(decimal_denom, price_spread_group, sub_product_type, nominal, 1) - nominal).ToString("0.##########");
                                     
                                    break;
                                case obmeno.pricefeed.PQField.Name:
                                case obmeno.pricefeed.PQField.ProductList:
                                    summary_row[column] = value;
                                    // Status is whatever the row already holds, set either by an
                                    // earlier field in this loop or by an earlier message. A
                                    // status of "S" prefixes the localized status text in
                                    // parentheses.
                                    string status = summary_row["status"].ToString();
                                    string display_name = (status == "S" ? "(" + ClientInfo.msg("Lookup.PRO_STATUS.S") + ") " : string.Empty)
										+ e.data.product_code + " "
                                            + summary_row["name"].ToString();

                                    summary_row["display_name"] = display_name;

                                    // The view's own Text follows the display name as well.
                                    this.Text = display_name;

                                    break;
                                default:
                                    summary_row[column] = value;
                                    break;
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < full_data.Length; i++)
            {
                if (full_data[i] != null && full_data[i] is IList)
                {
                    obmeno.pricefeed.PQFieldList key = (obmeno.pricefeed.PQFieldList)i;
                    IList value = (IList)full_data[i];



                    // Only the price-depth lists have a fallback here; order depth and ticker are
                    // filled only by handlePQFieldList.
                    if (!handlePQFieldList(summary_row, key, value))
                    {
                        switch (key)
                        {
                            case obmeno.pricefeed.PQFieldList.PriceDepthBid:
                                fillPriceDepth(value, tablePDBid);
                                break;
                            case obmeno.pricefeed.PQFieldList.PriceDepthAsk:
                                fillPriceDepth(value, tablePDAsk);
                                break;
                        }                       
                    }

                }

            }


            // Accepting the changes once at the end covers every table touched by this message.
            dataSet.AcceptChanges();
        }

        /// <summary>
        /// Shows at most the first 5 depth levels, with quantity in parentheses, for example
        /// "(200)". info_2 holds the full quantity only when that feature is on. getAutoFillQty
        /// later reads these same cells back.
        /// </summary>
        private void fillPriceDepth(IList a_values, DataTable a_table)
        {
            a_table.Clear();
            if (a_values != null)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (i < a_values.Count)
                    {
                        DataRow row = a_table.NewRow();
                        PriceQuoteData pq = (PriceQuoteData)a_values[i];
                        row["info_0"] = pq.getValue(PQField.PriceDepthPrice);
                        row["info_1"] = "(" + pq.getValue(PQField.PriceDepthQty) + ")";
                        if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
                        {
                            row["info_2"] = pq.getValue(PQField.PriceDepthQtyFull);
                        }
                        a_table.Rows.Add(row);
                    }
                }
            }
        }

        private void handlePDGridMouseDown(string a_bs, UIGrid a_grid, MouseEventArgs e)
        {
            try
            {
                // Both the column name and the row index are needed; a click outside the data rows
                // gives a negative index or a null column, and the click is then ignored.
                string col_name = a_grid.getColumnNameFromPoint(e.X, e.Y);
                int row_idx = a_grid.RowPositionFromPoint(e.X, e.Y);

                if (row_idx >= 0 && col_name != null && tableSummary.Rows.Count > 0 && !Library.isEmpty(currentExchange) && !Library.isEmpty(currentProductCode))
                {
                    decimal price = 0;

                    // Price-step data comes from the product row that matches the exchange and
                    // code currently shown.
                    DataRow prod_row = MTSClientInfo.getProductByCode(currentExchange, currentProductCode);

                    string ps_code = prod_row["ps_code"].ToString();
                    string sub_product_type = prod_row["product_sub_type"].ToString();
                    decimal decimal_denom = Library.toDecimal(prod_row["decimal_denom"]);

                    DataRow row = tableSummary.Rows[0];

                    // The clicked row index is used as a step count away from the best price: bid
                    // rows step down with -row_idx and ask rows step up with +row_idx. Row 0
                    // passes offset 0 with the best bid or ask itself.
                    if (a_grid == gridPDBid)
                    {
                        price = checker.getPrice(decimal_denom, ps_code, sub_product_type, Library.toDecimal(row["bid"]), -row_idx);
                    }
                    else if (a_grid == gridPDAsk)
                    {
                        price = checker.getPrice(decimal_denom, ps_code, sub_product_type, Library.toDecimal(row["ask"]), +row_idx);
                    }

                    // A zero price is treated as no usable price and nothing is filled.
                    if (price != 0)
                    {
                        // -1 is passed on when no auto quantity applies; a double click with a
                        // quantity mode set computes one for the clicked depth.
                        decimal qty = -1;
                        if (e.Clicks > 1 && !Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode))
                        {
                            qty = getAutoFillQty(a_bs, row_idx);
                        }

                        string exchange = currentExchange;
                        string product_code = currentProductCode;

                        string order_type = null;
                        if (MTSClientInfo.CurrentFeature.AutoFillOrderType)
                        {
                            // With auto order type on, the best level (row 0) gets "L" and any
                            // deeper level gets "E".
                            if (row_idx == 0)
                            {
                                order_type = "L";
                            }
                            else
                            {
                                order_type = "E";
                            }
                        }
                        fillDataToOrderInputScreen(a_bs, exchange, product_code, order_type, price, qty);
                    }
                }

            }
            catch (Exception ex)
            {
                lib.util.ClientLib.errHandle(this, ex);
            }

        }
        #endregion

        /// <summary>
        /// Resizes the form by the gap between the control's width and the order-depth bid grid's x
        /// position, plus the form font size. With the designer values (x 296, width 596) and an
        /// 8-point font, the form narrows by 292.
        /// </summary>
        private void menuFitToSmall_Click(object sender, EventArgs e)
        {
            int width = gridODBid.Location.X - this.Size.Width + (int)this.FindForm().Font.Size;
            Size formSize = this.FindForm().Size;
            this.FindForm().Size = new Size(formSize.Width + width, formSize.Height);
        }

        private void menuFitToNormal_Click(object sender, EventArgs e)
        {
            // Resizes the form so the control just fits the ask order-depth grid plus margins of
            // 12 wide and 60 high. With the designer sizes: width 440 + 144 + 12 - 596 = 0, and
            // height 24 + 231 + 60 - 317 = -2.
            int width = gridODAsk.Location.X + gridODAsk.Size.Width + 12 - this.Size.Width ;
            int height = gridODAsk.Location.Y + gridODAsk.Size.Height + 60 - this.Size.Height ;
            Size formSize = this.FindForm().Size;
            this.FindForm().Size = new Size(formSize.Width + width, formSize.Height + height );
        }

        private void ViewPriceQuoteDetailVELTEVEL_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A click on the bid price defaults to Sell, the opposite of the bid-depth grid's default;
        /// the market swap flag flips it.
        /// </summary>
        private void txtBid_MouseDown(object sender, MouseEventArgs e)
        {
            string bs = BSFlag.Sell;
            if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS)
                bs = MTSInfo.toggleBuySell(bs);
            setPrice( bs, e);
        }

        private void lblBid_MouseDown(object sender, MouseEventArgs e)
        {
            string bs = BSFlag.Sell;
            if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS)
                bs = MTSInfo.toggleBuySell(bs);
            setPrice( bs, e);
        }

        /// <summary>
        /// A click on the ask price defaults to Buy; the market swap flag flips it.
        /// </summary>
        private void txtAsk_MouseDown(object sender, MouseEventArgs e)
        {
            string bs = BSFlag.Buy;
            if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS)
                bs = MTSInfo.toggleBuySell(bs);
            setPrice( bs, e);
        }

        private void lblAsk_MouseDown(object sender, MouseEventArgs e)
        {
            string bs = BSFlag.Buy;
            if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillMktSwapBS)
                bs = MTSInfo.toggleBuySell(bs);
            setPrice( bs, e);
        }

        #endregion

        /// <summary>
        /// Fills every open order input view in this form group for the exchange and side. If there
        /// is none, it opens a new one preset with the default client account; existing views get a
        /// null account.
        /// </summary>
        protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty)
        {
            IList view_list = MTSClientInfo.getOrderInputScreenList(base.formGroupCode, a_exchange, a_bs);

            if (view_list.Count > 0)
            {
                foreach (ViewOrderInput view in view_list)
                {
                    view.setValue(a_bs, a_exchange, a_product_code, null, a_order_type, a_price, a_qty, null, null, null, DateTime.MinValue);

                    // In BEST_ALL mode, a Sell with a computed positive quantity also calls
                    // ensureNoShortSell on the view.
                    if (MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == obmeno.order.BSFlag.Sell && a_qty > 0)
                    {
                        view.ensureNoShortSell();
                    }
                    view.FindForm().Activate();
                    view.setFocus();
                }
            }
            else
            {
                ViewOrderInput view = orderInputViewFactory.showOrderInputForm(a_exchange, false, a_bs);
                view.setValue(a_bs, a_exchange, a_product_code, MTSClientInfo.getDefaultClientAcc(null), a_order_type, a_price, a_qty, null, null, null, DateTime.MinValue);

                if (MTSClientInfo.CurrentFeature.AutoFillQtyMode == "BEST_ALL" && a_bs == obmeno.order.BSFlag.Sell && a_qty > 0)
                {
                    view.ensureNoShortSell();
                }
                // DoEvents lets the newly shown form process pending messages before focus is set
                // on it.
                Application.DoEvents();
                view.setFocus();
            }
        }

        /// <summary>
        /// Works out the auto-fill quantity from the opposite side's depth, so a Buy reads the ask
        /// grid and a Sell reads the bid grid. Returns -1 when no mode applies or the grid has too
        /// few rows.
        /// </summary>
        private decimal getAutoFillQty(string a_bs, int a_row_idx)
        {
            // BEST takes only the top level's quantity and ignores the clicked row.
            if ("BEST".Equals(MTSClientInfo.CurrentFeature.AutoFillQtyMode))
            {
                if (a_bs == obmeno.order.BSFlag.Buy && gridPDAsk.RowCount > 0)
                {
                    if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
                    {
                        return Library.fromShortFormString(Library.toString(gridPDAsk.GetRow(0).Cells["info_2"].Value));
                    }
                    else
                    {
                        // The parentheses added by fillPriceDepth are trimmed before parsing.
                        return Library.fromShortFormString(Library.toString(gridPDAsk.GetRow(0).Cells["info_1"].Value).Trim('(', ')'));
                    }
                }
                else if (a_bs == obmeno.order.BSFlag.Sell && gridPDBid.RowCount > 0)
                {
                    if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
                    {
                        return Library.fromShortFormString(Library.toString(gridPDBid.GetRow(0).Cells["info_2"].Value));
                    }
                    else
                    {
                        return Library.fromShortFormString(Library.toString(gridPDBid.GetRow(0).Cells["info_1"].Value).Trim('(', ')'));
                    }
                }
            }
            else if ("BEST_ALL".Equals(MTSClientInfo.CurrentFeature.AutoFillQtyMode) && MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
            {
                if (a_bs == obmeno.order.BSFlag.Buy && gridPDAsk.RowCount > a_row_idx)
                {
                    decimal qty = 0;
                    for (int i = 0; i <= a_row_idx; i++)
                    {
                        if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
                        {
                            qty += Library.fromShortFormString(Library.toString(gridPDAsk.GetRow(i).Cells["info_2"].Value));
                        }
                        else
                        {
                            qty += Library.fromShortFormString(Library.toString(gridPDAsk.GetRow(i).Cells["info_1"].Value).Trim('(', ')'));
                        }
                    }
                    return qty;
                }
                else if (a_bs == obmeno.order.BSFlag.Sell && gridPDBid.RowCount > a_row_idx)
                {
                    decimal qty = 0;
                    for (int i = 0; i <= a_row_idx; i++)
                    {
                        if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillQtyFull)
                        {
                            qty += Library.fromShortFormString(Library.toString(gridPDBid.GetRow(i).Cells["info_2"].Value));
                        }
                        else
                        {
                            qty += Library.fromShortFormString(Library.toString(gridPDBid.GetRow(i).Cells["info_1"].Value).Trim('(', ')'));
                        }
                    }
                    return qty;
                }
            }
            return -1;
        }

        /// <summary>
        /// Fills from the displayed best price: Buy takes the ask text and Sell takes the bid text.
        /// A double click reads the quantity from depth row 0.
        /// </summary>
        private void setPrice( string a_bs, MouseEventArgs e)
        {

            try
            {
                decimal price = 0;
                if (a_bs == obmeno.order.BSFlag.Buy)
                {
                    price = Library.toDecimal(txtAsk.Text);
                }
                else
                {
                    price = Library.toDecimal(txtBid.Text);
                }

                string exchange = currentExchange;
                string product_code = currentProductCode;

                // Nothing is filled until both an exchange and a product code are set.
                if (!Library.isEmpty(exchange) && !Library.isEmpty(product_code))
                {
                    decimal qty = -1;
                    if (e.Clicks > 1 && !Library.isEmpty(MTSClientInfo.CurrentFeature.AutoFillQtyMode))
                    {
                        qty = getAutoFillQty(a_bs, 0);
                    }

                    string order_type = null;
                    if (MTSClientInfo.CurrentFeature.AutoFillOrderType)
                    {
                        // A best-price click always uses "L" when auto order type is on, as the
                        // top depth row does.
                        order_type = "L";
                    }

                    fillDataToOrderInputScreen(a_bs, exchange, product_code, order_type, price, qty);
                }

            }
            catch (Exception ex)
            {
                lib.util.ClientLib.errHandle(this, ex);
            }
        }

        private void ViewPriceQuoteDetailVELTEVEL_FormKeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing a digit anywhere else starts a new product code: the box gets focus, its text
            // is replaced by that digit, and the caret goes after it.
            if (ActiveControl != txtProductCode && char.IsDigit(e.KeyChar))
            {
                txtProductCode.Focus();
                txtProductCode.Text = e.KeyChar.ToString();
                txtProductCode.Select(1, 0);
            }

            if (!e.Handled)
            {
                // Compares lastKeyDown against the order-input shortcuts and marks a matching key
                // press as handled.
                if (isShortCutKey(lastKeyDown, MTSClientInfo.getOrderInputShortcutKeys()))
                {
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// True when the key equals any of the nine order-input shortcut keys.
        /// </summary>
        private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
        {

            if (a_key == a_shortcut_keys.Buy
                || a_key == a_shortcut_keys.BuyBestBid
                || a_key == a_shortcut_keys.BuyBestAsk
                || a_key == a_shortcut_keys.BuyTran
                || a_key == a_shortcut_keys.Sell
                || a_key == a_shortcut_keys.SellBestAsk
                || a_key == a_shortcut_keys.SellBestBid
                || a_key == a_shortcut_keys.SellTran
                || a_key == a_shortcut_keys.SellPortfolio)
            {
                return true;
            }

            return false;
        }

        private void ViewPriceQuoteDetailVELTEVEL_FormKeyDown(object sender, KeyEventArgs e)
        {
            // Escape moves focus to the first control of the top-left order input view in this
            // form group, when one exists.
            if (!e.Handled && e.KeyData == Keys.Escape)
            {
                e.Handled = true;
                UIView topMostView =
                    UILib.focusLeftTopestView(this.formGroupCode, typeof(ViewOrderInput));
                if (topMostView != null)
                {
                    ClientLib.setFirstControlFocus(topMostView);
                }
            }

            if (!e.Handled)
            {
                OrderInputShortcutKeys shortcut_keys = MTSClientInfo.getOrderInputShortcutKeys();
                if (isShortCutKey(e.KeyData, shortcut_keys))
                {
                    e.Handled = true;

                    string exchange = currentExchange;
                    // Unlike the click path, no side is passed, so views for the current exchange
                    // are found whatever their side.
                    IList view_list = MTSClientInfo.getOrderInputScreenList(this.formGroupCode, exchange, null);

                    if (view_list.Count == 0)
                    {
                        ViewOrderInput view =
                            orderInputViewFactory.showOrderInputForm(exchange);
                        // Side and order type are left null and price and quantity -1, so only the
                        // exchange, product and default account are preset before the key is
                        // forwarded.
                        view.setValue(null, currentExchange, currentProductCode,
                                        MTSClientInfo.getDefaultClientAcc(null), null, -1, -1, null, null, null, DateTime.MinValue);
                        view.handleFuncShortcut(e);
                        Application.DoEvents();
                        view.setFocus();

                    }
                    else
                    {
                        foreach (ViewOrderInput view in view_list)
                        {
                            view.setValue(null, currentExchange, currentProductCode, null, null, -1, -1, null, null, null, DateTime.MinValue);
                            view.handleFuncShortcut(e);
                            view.FindForm().Activate();
                            view.setFocus();
                        }
                    }
                }
            }
        }
    
        
        #region class Setting

        /// <summary>
        /// Serialized as XML by getMiscSettings; it carries only the product code.
        /// </summary>
        public class Setting
        {
            public string product_code;
        }

        #endregion

        #region implements IMiscSetting

        public override string getMiscSettings()
        {
            Setting setting = new Setting();

            // The code is saved only when the box is not empty and the retain_product_code user
            // setting is on; otherwise an empty setting is serialized.
            if (!Library.isEmpty(txtProductCode.Text) && MTSClientInfo.getUserInfoSetting("retain_product_code"))
            {
                setting.product_code = txtProductCode.Text;
            }

            return Library.toXml(setting);
        }

        public override void setMiscSettings(string a_setting)
        {
            // Null results are skipped, so the view keeps its current state.
            Setting setting = (Setting)Library.readObjectFromXml(a_setting, typeof(Setting), null);
            if (setting != null)
            {
                if (MTSClientInfo.getUserInfoSetting("retain_product_code") && !Library.isEmpty(setting.product_code))
                {
                    txtProductCode.Text = setting.product_code;
                    try
                    {
                        // Loads the restored product on the hidden exchange value. Failures are
                        // reported through errHandle and do not escape.
                        setProduct(txtExchange.Text, txtProductCode.Text);
                    }
                    catch (Exception ex)
                    {
                        ClientLib.errHandle(this, ex);
                    }
                }

            }
        }

        #endregion
    }
}

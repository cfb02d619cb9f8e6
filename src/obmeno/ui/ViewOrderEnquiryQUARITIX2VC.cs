/*
 * Fills a Janus GridEX with order rows and keeps it refreshed. initializeUI binds the table from
 * getOrderPendingListDataTableDummy and sets captions. setDataTable does the real load through
 * retrievePendingOrders, which queries orders for a product, may merge in a second query of orders
 * with quantity left, and rewrites each row for the locale. setDataTable then hands the grid to
 * the viewOrder control and registers viewOrder.reRetrieveOrderEnquiryGrid with the task scheduler
 * timer, so later refreshes come from that control. Both setup methods build the same B/S combo
 * value list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using lib.ui.bean;
using lib.ui.bean.listener;
using lib.ui.bean.table;

using lib.ui;
using lib.ui.form;
using lib.ui.controls;
using lib.ui.control;

using lib.common;
using lib.info;

using lib.util;
using lib.util.filter;

using obmeno.order;
using obmeno.ui.events;
using lib.client;


using lib.ui.util;
using obmeno.control;

namespace obmeno.ui
{
    /// <summary>
    /// Pending order enquiry grid for QUARITIX2VC, with a periodic refresh registered from setDataTable.
    /// </summary>
    public class ViewOrderEnquiryQUARITIX2VC : UIView
    {
        public ViewOrderEnquiryQUARITIX2VC()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Row formatting is delegated to the static OrderEnquiry.formattingRow, so this grid
        /// formats rows the same way as other enquiry grids that use it.
        /// </summary>
        private void grid_FormattingRow(Object sender, RowLoadEventArgs e)
        {
            OrderEnquiry.formattingRow(sender, e);
        }

        public ViewOrderEnquiryQUARITIX2VC(UIView l_view)
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
            debugOut("ViewOrderEnquiryQUARITIX2VC.initializeUI:."); 

            // The caption lines below look up columns by name, so this table must carry order_id,
            // update_date, product_desc and buy_sell.
            DataTable dt_order = OrderEnquiry.getOrderPendingListDataTableDummy();
            grid.AutoEdit = false;
            grid.DataSource = dt_order;

            grid.RootTable.Columns["order_id"].Caption = LanguageHandler.GetWord("ORDER_ID");      // "Order ID"; 
            grid.RootTable.Columns["update_date"].Caption = LanguageHandler.GetWord("ORDER_DATE"); // "Order Date"; 
            grid.RootTable.Columns["product_desc"].Caption = LanguageHandler.GetWord("PROD_DESC"); // "Product Desc"; 

            // LimitToList together with the combo edit type limits cell edits to the entries of
            // the value list filled below.
            grid.RootTable.Columns["buy_sell"].Caption = LanguageHandler.GetWord("B_S");         // "B/S";
            grid.RootTable.Columns["buy_sell"].LimitToList = true;
            grid.RootTable.Columns["buy_sell"].EditType = EditType.Combo;

            grid.RootTable.Columns["buy_sell"].HasValueList = true;
            // The value list maps stored codes to display text. A cell holding "B" shows the
            // localized BUY word, and one holding "S" shows SELL.
            DataTable value_list = new DataTable("ValueList");
            DataColumn col_1stElement = value_list.Columns.Add("buy_sell_value");
            DataColumn col_2ndElement = value_list.Columns.Add("buy_sell_display");

            DataRow row1stElement = value_list.NewRow();
            row1stElement["buy_sell_value"] = "B";
            row1stElement["buy_sell_display"] = LanguageHandler.GetWord("BUY"); // "Buy";
            value_list.Rows.Add(row1stElement);

            DataRow row2ndElement = value_list.NewRow();
            row2ndElement["buy_sell_value"] = "S";
            row2ndElement["buy_sell_display"] = LanguageHandler.GetWord("SELL"); // "Sell";
            value_list.Rows.Add(row2ndElement);

            grid.RootTable.Columns["buy_sell"].ValueList.PopulateValueList(value_list.DefaultView, "buy_sell_value", "buy_sell_display");

            List<String> l_control_code_list;

            // Localized label texts whose widths adjustLabelWidth fits for this view.
            l_control_code_list = new List<String>();
            l_control_code_list.Add(LanguageHandler.GetWord("QTY"));                // "Qty:";
            l_control_code_list.Add(LanguageHandler.GetWord("PRODUCT"));            // "Product:";
            l_control_code_list.Add(LanguageHandler.GetWord("LBL_LIMIT_PRICE"));    // "Order Price:";
            l_control_code_list.Add(LanguageHandler.GetWord("LBL_REF_NO"));         // "Reference No3:";

            adjustLabelWidth(this, l_control_code_list);
        }

        /// <summary>
        /// Only the V key is forwarded to viewOrder_KeyDown, which logs it. Other keys pass through
        /// untouched.
        /// </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V)
            {
                debugOut("VVVVVVVVVVVV===");
                viewOrder_KeyDown(sender, e);
            }
        }

        /// <summary>
        /// Loads orders for a product, rebinds the grid and starts live updates. The grid is bound
        /// before captions and the value list are set. viewOrder receives the grid, status filter
        /// and this control before the price listener and timer start calling it. Each call
        /// registers one more timer listener with TaskHandler.
        /// </summary>
        public void setDataTable(String a_product_id, bool a_filledQty, OrderInputShortcutKeys_QUARITIXExtend a_shortcut_keys)
        {
            DataTable l_dt_order = this.retrievePendingOrders(a_product_id, a_filledQty);
            grid.AutoEdit = AppConfig.getBoolean("Order.EditableFieldsInEnquiryGrid");
            grid.DataSource = l_dt_order;

            grid.RootTable.Columns["order_id"].Caption = LanguageHandler.GetWord("ORDER_ID");       // "Order ID";
            grid.RootTable.Columns["update_date"].Caption = LanguageHandler.GetWord("ORDER_DATE");  // "Order Date";
            List<String> l_control_code_list;

            // When the header group control option is on, label widths are fitted to fixed English
            // texts here, not to the localized words used in initializeUI.
            if (AppConfig.getBooleanYN("Order.Header.GroupControl"))
            {
                l_control_code_list = new List<String>();
                l_control_code_list.Add("Qty:");
                l_control_code_list.Add("Product:");
                l_control_code_list.Add("Order Price:");
                l_control_code_list.Add("Reference No3:");

                adjustLabelWidth(this, l_control_code_list);
            }

            grid.RootTable.Columns["product_desc"].Caption = LanguageHandler.GetWord("PROD_DESC"); // "Product Desc";
            grid.RootTable.Columns["buy_sell"].Caption = LanguageHandler.GetWord("B_S");         // "B/S";
            grid.RootTable.Columns["buy_sell"].LimitToList = true;
            grid.RootTable.Columns["buy_sell"].EditType = EditType.Combo;

            grid.RootTable.Columns["buy_sell"].HasValueList = true;
            DataTable value_list = new DataTable("ValueList");
            DataColumn col_1stElement = value_list.Columns.Add("buy_sell_value");
            DataColumn col_2ndElement = value_list.Columns.Add("buy_sell_display");

            DataRow row1stElement = value_list.NewRow();
            row1stElement["buy_sell_value"] = "B";
            row1stElement["buy_sell_display"] = LanguageHandler.GetWord("BUY"); //"Buy";
            value_list.Rows.Add(row1stElement);

            DataRow row2ndElement = value_list.NewRow();
            row2ndElement["buy_sell_value"] = "S";
            row2ndElement["buy_sell_display"] = LanguageHandler.GetWord("SELL");  //"Sell";
            value_list.Rows.Add(row2ndElement);

            grid.RootTable.Columns["buy_sell"].ValueList.PopulateValueList(value_list.DefaultView, "buy_sell_value", "buy_sell_display");
            
            this.ViewOrderEnquiryQUARITIX2VC_Load(this, new EventArgs());

            // Hands the bound grid to the viewOrder control, which the refresh timer and price
            // listener later act on.
            viewOrder.setGridEditable(grid);

            viewOrder.setOrderStatus(constructOrderStatus(a_filledQty));
            viewOrder.setControl(this);

            // The singleton HologramInputPriceHandler gets viewOrder as its price change listener,
            // so price input changes reach the same control that owns the grid.
            HologramInputPriceHandler.getInstance().setPriceChangeListener(viewOrder);

            //refresh orderenquiry grid
            #region RefreshGrid
            DateTimeUtil time_processor = new DateTimeUtil();

            // TimeSpan.Parse on the "HH:mm:ss" text gives the time of day without date or
            // fractions of a second, for example 09:30:15. getTotalSeconds turns this into the
            // start value passed to the timer.
            int SecondsUntilNextTimerPop = time_processor.getTotalSeconds(TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss")));
            // An empty App.OrderRefreshInterval falls back to 10000. Any other value goes through
            // decimal.Parse, which throws FormatException for non-numeric text.
            decimal OrderRefreshInterval = AppConfig.get("App.OrderRefreshInterval") == "" ? 10000 : decimal.Parse(AppConfig.get("App.OrderRefreshInterval"));

            taskScheduler.TaskHandler handler = taskScheduler.TaskHandler.getInstance();
            // The callback is viewOrder.reRetrieveOrderEnquiryGrid, so timed refreshes go through
            // the viewOrder control and not through retrievePendingOrders.
            handler.registerTimerListener(OrderRefreshInterval, SecondsUntilNextTimerPop, viewOrder.reRetrieveOrderEnquiryGrid);
            #endregion
        }

        /// <summary>
        /// Builds the order table for one product in three steps: one filtered query, an optional
        /// second query merged in, then per-row rewrites of the display columns. Besides returning
        /// the table, it also binds it to grid.
        /// </summary>
        private DataTable retrievePendingOrders(String a_product_id, bool a_filledQty)
        {
            string shortNameLang = "", orderTypeLang, crlf = System.Environment.NewLine;
            
            ConnectionProfile conn = new ConnectionProfile();
            // The Silverlake key is picked by Globals.SourceDbUsingStandardPort. The profile is
            // loaded only to read the source database user id, which serves as the table prefix
            // {0} in the SQL below.
            conn.LoadProfile(Globals.SourceDbDatabase, (Globals.SourceDbUsingStandardPort ? AppConfig.get("DBMS.Key.Silverlake") : AppConfig.get("DBMS.Key.Silverlake2")), Globals.ConnectionPassword);
            string dbname = conn.getSourceDbUserId();

            // Orders come back newest first because of ORDER_ID DESC. a_filledQty is passed
            // straight to the filter.
            OrderEnquiryFilter filter = new OrderEnquiryFilter(3);
            filter.addFilter("PRODUCT_ID", a_product_id);
            filter.setOrderBy("ORDER_ID DESC");
            filter.setFilledQty(a_filledQty);
            filter.setUserController(sf.management.UserController.getInstance());

            DataTable dt_order = Order.getOrderData(filter);

            // When App.UI.OrderEnquiryClosedAtTop is set (it defaults to false), the table is
            // fetched again with the same filter, and a second result set is merged into it.
            if (AppConfig.getBoolean("App.UI.OrderEnquiryClosedAtTop", false))
            {
                dt_order = Order.getOrderData(filter);

                // A fresh filter keeps the extra where clause out of the first query. This second
                // query always uses filled quantity false.
                filter = new OrderEnquiryFilter(3);
                filter.addFilter("PRODUCT_ID", a_product_id);
                filter.setOrderBy("ORDER_ID DESC");

                filter.setFilledQty(false);
                #region LEFT_JOIN
                // Keeps orders with quantity still open. Open quantity is computed as follows.
                // Start from qty. If the order has any 'L' shadow rows, subtract the summed qty of
                // those with status 'C' and accepted 'Y'. Then subtract filled_qty summed over
                // ACT_ORD and DACT_ORD, or over ACT_ORD alone for status 'B' when shadows exist.
                // Example: qty 1000, an accepted 200 shadow, fills of 300 and 100 give 1000 - 200
                // - 400 = 400 > 0, so the order is kept. If 'L' shadows exist but none match, SUM
                // is NULL and the row is excluded.
                filter.addWhereString(
                String.Format(
                        @" AND ( (CASE 
                                    WHEN (SELECT COUNT(1) FROM {0}SHADOW_ORDER shadow WHERE shadow.order_id = p.order_id AND shadow.trans_type = 'L') = 0 
                                    THEN TO_NUMBER(p.qty) 
                                    ELSE TO_NUMBER(p.qty) - (SELECT SUM(shadow.qty) FROM {0}SHADOW_ORDER shadow WHERE shadow.order_id = p.order_id AND shadow.trans_type = 'L' AND shadow.status = 'C' AND shadow.accepted = 'Y') END)
                                 - (CASE
                                    WHEN (SELECT COUNT(1) FROM {0}SHADOW_ORDER shadow WHERE shadow.order_id = p.order_id AND shadow.trans_type = 'L') = 0
                                    THEN COALESCE((SELECT SUM(aord.filled_qty) FROM {0}ACT_ORD aord WHERE p.order_id = aord.order_id),0) + COALESCE((SELECT SUM(aord.filled_qty) FROM {0}DACT_ORD aord WHERE p.order_id = aord.order_id),0)
                                    ELSE CASE WHEN p.status = 'C' 
                                             THEN COALESCE((SELECT SUM(aord.filled_qty) FROM {0}ACT_ORD aord WHERE p.order_id = aord.order_id),0) + COALESCE((SELECT SUM(aord.filled_qty) FROM {0}DACT_ORD aord WHERE p.order_id = aord.order_id),0) 
                                             ELSE CASE WHEN p.status = 'B' 
                                                      THEN (SELECT SUM(filled_qty) FROM {0}ACT_ORD aord WHERE p.order_id = aord.order_id)
                                                      ELSE COALESCE((SELECT SUM(aord.filled_qty) FROM {0}ACT_ORD aord WHERE p.order_id = aord.order_id),0) + COALESCE((SELECT SUM(aord.filled_qty) FROM {0}DACT_ORD aord WHERE p.order_id = aord.order_id),0)
                                    END END) > 0)",
                dbname));
                #endregion

                DataTable dt_order2 = Order.getOrderData(filter);
                // DataTable.Merge matches rows by primary key when the table defines one and
                // appends them otherwise.
                dt_order.Merge(dt_order2);
            }
            
            // Rows are changed in place, so the grid shows these rewritten values.
            foreach (DataRow row in dt_order.Rows)
            {
                
                if (Globals.Locale.StartsWith("vi-"))
                {
                    if (row.IsNull("market_code_name"))
                    {
                        shortNameLang = string.Empty;
                    }
                    else
                    {
                        shortNameLang = row["market_code_name"].ToString();
                    }  
                }

                // A null order_qty_disp falls back to the text of qty.
                if (row.IsNull("order_qty_disp"))
                {
                    row["order_qty_disp"] = row["qty"].ToString();
                }
                
                // order_status_remark "B" maps to the batch-closed constant and "C" to
                // part-closed. Any other value, including DBNull (whose ToString is empty), clears
                // order_close_status.
                if (AppConfig.getBoolean("Order.NewOrderCloseStatus"))
                {
                    switch (row["order_status_remark"].ToString())
                    {
                        case "B": row["order_close_status"] = Order.ORDER_CLOSE_STATUS_BATCH_CLOSED; break; //"Batch-Closed";
                        case "C": row["order_close_status"] = Order.ORDER_CLOSE_STATUS_PART_CLOSED; break; //"Part-Closed";
                        default: row["order_close_status"] = string.Empty; break;
                    }
                }
                else
                {
                    switch (row["order_status_remark"].ToString())
                    {
                        case "B": row["order_close_status"] = Order.ORDER_CLOSE_STATUS_BATCH_CLOSED; break; //"Batch-Closed";
                        case "C": row["order_close_status"] = Order.ORDER_CLOSE_STATUS_PART_CLOSED; break;  //"Part-Closed";
                        default: row["order_close_status"] = string.Empty; break;
                    }
                }
            
                // In locales starting with "vi-", remark becomes the market code name, a newline
                // and plat_acc_id, passed through addDecoratedString.
                if (Globals.Locale.StartsWith("vi-"))
                {
                    row["buy_sell_Lang"] = row["buy_sell"].ToString();
                    shortNameLang = row["market_code"].ToString();

                    shortNameLang = row["market_code_name"].ToString();
                    
                    shortNameLang = addDecoratedString(shortNameLang + Environment.NewLine + row["plat_acc_id"].ToString()) ;
                    
                    row["remark"] = shortNameLang;
                    // "{0:#,0}" groups thousands and rounds away decimals. For example, 1234567.6
                    // becomes "1,234,568"; the separator follows the current culture.
                    row["order_qty"] = string.Format("{0:#,0}", decimal.Parse(row["order_qty"].ToString()));
                    // The order type is read by position (column 5), not by name, so the column
                    // order of the query result matters here.
                    orderTypeLang = row[5].ToString();
                    // LIMIT, ATO and ATC each get their own fixed label. Every other value,
                    // including empty, gets the fourth label. The result then goes through
                    // Transform.toLocaleVN.
                    if (orderTypeLang == "LIMIT")
                    {
                        orderTypeLang = "Khớplệnh điều kiện";
                    }
                    else if (orderTypeLang == "ATO")
                    {
                        orderTypeLang = "Phiên mở cửa";
                    }
                    else if (orderTypeLang == "ATC")
                    {
                        orderTypeLang = "Phiên đóng cửa";
                    }
                    else
                    {
                        orderTypeLang = "Phiên liên tục";
                    }

                    row["order_type"] = Transform.toLocaleVN(orderTypeLang);
                }
                else
                {
                    // Other locales only pass remark and order_type through Transform.toLocaleHK
                    // and copy buy_sell into buy_sell_Lang.
                    row["remark"] = Transform.toLocaleHK(row["remark"].ToString());
                    row["buy_sell_Lang"] = row["buy_sell"].ToString();
                    row["order_type"] = Transform.toLocaleHK(row["order_type"].ToString());
                }

                // With this option on and a_filledQty false, order_qty shows the quantity left:
                // 5000 ordered and 1200 filled give "3,800". A parse failure is caught and leaves
                // the previous text in place.
                if ((AppConfig.getBoolean("Order.ShowQtyLeftInOrderEnquiryGrid")) && (!a_filledQty))
                {
                    try
                    {
                        row["order_qty"] = (decimal.Parse(row["order_qty"].ToString()) - decimal.Parse(row["order_filled_qty"].ToString())).ToString("#,##0");
                    }
                    catch (Exception ex) { }
                }
            }
            
            // The processed table is bound here as well. buy_sell_Lang is hidden because it only
            // repeats buy_sell.
            grid.AutoEdit = AppConfig.getBoolean("Order.EditableFieldsInEnquiryGrid");
            grid.DataSource = dt_order;
            grid.RootTable.Columns["buy_sell_Lang"].Visible = false;
            if (AppConfig.getBoolean("Order.HideTimesItemInOrderEnquiryGrid"))
            {
                debugOut("HiddenTimes");
                grid.RootTable.Columns["order_times"].Visible = false;
            }

            return dt_order;
        }

        private String constructOrderStatus(bool a_filledQty)
        {
            // Returns "0" or 0','1','2','3. Wrapping the result in single quotes gives '0' or the
            // list '0','1','2','3'.
            return a_filledQty ? "0" : "0','1','2','3";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Debug output goes through handler at the level from App.Debug (default 5), tagged with
        /// this class name.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            handler.debugOut(AppConfig.getInt("App.Debug", 5), "mts.ui.ViewOrderEnquiryQUARITIX2VC", a_msg, a_param);
        }

        private void viewOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V)
            {
                debugOut("viewOrder_KeyDown: V");
            }
        }

        private void viewOrder_OrderReceived(object sender, ViewOrders.OrderEventArgs e)
        {
        }

        private void ViewOrderEnquiryQUARITIX2VC_Load(object sender, EventArgs e)
        {
        }

        public void selectOrderEnquiryGrid()
        {

        }
    }
}

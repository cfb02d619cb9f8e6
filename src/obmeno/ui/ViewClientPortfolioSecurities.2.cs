/*
 * Handles a client's securities portfolio view. It sets up the summary combo box and hidden
 * summary fields, and registers UI event callbacks that run delayed trade-message handling for the
 * current account. It also works out how much of a product can be sold and opens order,
 * product-detail or cash-detail forms for the selected row. State is shared through the static
 * fields below and through the `sheet` object, mainly its table_portfolio, cash_table,
 * table_summary and multi_cacc_table tables. The constructor hooks form.Load, which runs init and
 * then the Load handler, and form.FormClosing, which finishes message handling for the current
 * account.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using talsaroFix;
using Janus.Windows.GridEX;
using lib.biz;
using lib.core;
using lib.margin;
using lib.margin.data;
using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using obmeno.ui.components;

namespace obmeno.ui
{
    /// <summary>
    /// A class represent client portfolio securities view.
    /// </summary>
    ///
    public partial class ViewClientPortfolioSecurities : UIFunctionFormView, IViewClientPortfolio
    {
        #region LastCallRefreshSummaryTime
        /// <summary>
        /// Static, so one value is shared by every instance of this view; it starts at
        /// DateTime.MinValue, which is earlier than any real timestamp.
        /// </summary>
        private static DateTime LastCallRefreshSummaryTime = DateTime.MinValue;
        #endregion

        #region LastReceiveRefreshSummaryMessage
        /// <summary>
        /// Static and shared by all instances of the view; it is null until something assigns it.
        /// </summary>
        public static LastReceiveRefreshSummaryMessage LastReceiveRefreshSummaryWs;
        #endregion

        #region tempNetBal
        /// <summary>
        /// Static decimal shared across instances, starting at zero.
        /// </summary>
        public static decimal tempNetBal = 0;
        #endregion

        #region RefreshSummaryLog
        #endregion

        #region FirstRefreshSummary
        /// <summary>
        /// Static flag shared by all instances, starting as true.
        /// </summary>
        public static bool FirstRefreshSummary = true;
        #endregion

        #region debugReceiveUpdateTime
        /// <summary>
        /// Runs from the form's Load handler, before ViewClientPortfolioSecurities_Load. It resets
        /// the last received message, builds the summary field definitions, fills the report-type
        /// combo and hides summary fields. It then registers four callbacks keyed on this form's
        /// FormID. The whole body sits in one try block: an exception is only logged, and every
        /// step after the failing one is skipped.
        /// </summary>
        private void init()
        {
            debugOut("init entered");
            try
            {

            this.lastReceiveRefreshSummaryWsMessage = null;
            this.summaryFieldDefinitions = new SummaryFieldDefinitions();
            this.comboBoxReportProductSummaryType.Items.Add(new EnumText((int)lib.common.ReportClientPortfolioSummaryType.FULL, lib.core.MsgCode.GetErrorCode("0070700178" /*Full*/)));
            this.comboBoxReportProductSummaryType.Items.Add(new EnumText((int)lib.common.ReportClientPortfolioSummaryType.CURRENT_YEAR, lib.core.MsgCode.GetErrorCode("0070700179" /*Current Year*/)));
            this.comboBoxReportProductSummaryType.Items.Add(new EnumText((int)lib.common.ReportClientPortfolioSummaryType.IN_DATE_RANGE, lib.core.MsgCode.GetErrorCode("0070700180" /*In Date Range*/)));
            this.comboBoxReportProductSummaryType.Items.Add(new EnumText((int)lib.common.ReportClientPortfolioSummaryType.FROM_DATE, lib.core.MsgCode.GetErrorCode("0070700181" /*From Date*/)));
            this.comboBoxReportProductSummaryType.Items.Add(new EnumText((int)lib.common.ReportClientPortfolioSummaryType.FROM_LAST_TRANSFER_DATE, lib.core.MsgCode.GetErrorCode("0070700182" /*From Last Transfer Date*/)));
            // The selected index is the integer value of FULL. This picks the Full item only while
            // the five items above are added in enumeration order, so that each value matches its
            // list position.
            this.comboBoxReportProductSummaryType.SelectedIndex = (int)lib.common.ReportClientPortfolioSummaryType.FULL;
            // Must run after summaryFieldDefinitions is created above, because initSummaryFields
            // indexes into it.
            initSummaryFields();

            // Only the first row of "actTable" is checked. Delayed trade handling runs only when
            // its cacc_client_id equals the current account's client_acc_id, so updates for other
            // accounts are ignored. A null payload, a missing table or an empty table does
            // nothing.
            FromUI.RegisterEvent((int)GlobalDefines.UIInfoType.ACT_POSITION_CHANGE, this.form.FormID, (UpdateUI) =>
            {
                if (UpdateUI != null)
                {
                    if (UpdateUI.Tables["actTable"] != null && UpdateUI.Tables["actTable"].Rows.Count > 0)
                    {
                        DataRow l_row = UpdateUI.Tables["actTable"].Rows[0];
                        // Both ids are compared as strings, so the two columns match even if their
                        // column types differ. A null current account skips the comparison through
                        // the short-circuit &&.
                        if ((getCurrentCacc() != null) && (l_row["cacc_client_id"].ToString() == getCurrentCacc()["client_acc_id"].ToString()))
                        {
                            hostHandleDelayTradeMessages();
                        }
                    }
                }
            }
            );

            // Balance changes use the same first-row account filter as position changes, so both
            // kinds of update end up in the same delayed trade handling.
            FromUI.RegisterEvent((int)GlobalDefines.UIInfoType.ACT_BAL_CHANGE, this.form.FormID, (UpdateUI) =>
            {
                if (UpdateUI != null)
                {
                    if (UpdateUI.Tables["actTable"] != null && UpdateUI.Tables["actTable"].Rows.Count > 0)
                    {
                        DataRow l_row = UpdateUI.Tables["actTable"].Rows[0];
                        if ((getCurrentCacc() != null) && (l_row["cacc_client_id"].ToString() == getCurrentCacc()["client_acc_id"].ToString()))
                        {
                            hostHandleDelayTradeMessages();
                        }
                    }
                }
            }
            );
            // Only logs. It splits objectID on '-' and logs it as invalid unless there are exactly
            // two parts: "A-B" passes silently, while "AB" or "A-B-C" is logged. Nothing else is
            // done with the parts.
            FromUI.RegisterEvent((int)GlobalDefines.UIInfoType.DBG_MTS_LONG_TERM_REQ, this.form.FormID, (UpdateUI) =>
            {
                debugOut("GlobalDefines.UIInfoType.DBG_MTS_LONG_TERM_REQ", UpdateUI == null ? 0 : UpdateUI.Tables.Count);
                if (UpdateUI != null)
                {
                    if (UpdateUI.Tables["dbgTable"] != null && UpdateUI.Tables["dbgTable"].Rows.Count > 0)
                    {
                        DataRow l_row = UpdateUI.Tables["dbgTable"].Rows[0];
                        List<string> productCodeList = l_row["objectID"].ToString().Split(new char[] { '-' }).ToList();
                        if (productCodeList.Count != 2)
                            debugOut(string.Format("[GlobalDefines.UIInfoType.DBG_MTS_LONG_TERM_REQ]Invalid ObjectId [{0}]", l_row["objectID"].ToString()));
                    }
                    else
                        debugOut(string.Format("[GlobalDefines.UIInfoType.DBG_MTS_LONG_TERM_REQ][{0}]", "UpdateUI.Tables['dbgTable'] is null or count == 0"));
                }
                else
                    debugOut(string.Format("[GlobalDefines.UIInfoType.DBG_MTS_LONG_TERM_REQ][{0}]", "UpdateUI is null!!"));
            }
            );
            // Unlike the position and balance callbacks, this event runs delayed trade handling
            // with no account check and ignores its payload, then logs completion.
            FromUI.RegisterEvent((int)GlobalDefines.UIInfoType.CLIENT_POSITION_HANDLE_DELAY_TRADE_MESSAGES, this.form.FormID,
                    (UpdateUI) =>
                    {
                        hostHandleDelayTradeMessages();
                        FromUI.debugOut("[TRADE][DEVA][CLIENT_POSITION_HANDLE_DELAY_TRADE_MESSAGES]Complete.");
                    }
            );

            getMinWidth();

            }
            catch (Exception e)
            {
                debugOut(e.ToString());
            }
        }
        #endregion

        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewClientPortfolioSecurities()
        {
            // The whole constructor body is inside one try block. An exception is only logged, so
            // the view can end up constructed with only part of this setup applied.
            try
            {
            // Must come first: every control referenced below is created here.
            this.InitializeComponent();

            // Label texts come from form.ft by message code, with the given English text passed
            // alongside the code.
            this.lblProductFilter.Text = this.form.ft.getMessage("8000000009", "Product &Filter");
            this.lblCcy.Text = this.form.ft.getMessage("8000000010", "&Currency");

            // At run time, init is deferred to the form's Load event and account clean-up is tied
            // to FormClosing. The else branch runs only in design mode.
            if (!this.DesignMode)
            {
                // init runs before the Load handler, so summary fields and event registrations
                // exist by the time that handler runs.
                this.form.Load += delegate(object sender, EventArgs args)
                {
                    this.init();
                    this.ViewClientPortfolioSecurities_Load(sender, args);
                };
                // On closing, message handling is finished for the current account with the flag
                // set to true. When no account row is loaded, nothing is done.
                this.form.FormClosing += delegate(object sender, FormClosingEventArgs args)
                {
                    debugOut("ClientPosition closing.  BundleCode  = [{0}]", sheet.form.BundleCode);
                    if (getCurrentCacc() != null)
                    {
                        string currCaccClientID = getCurrentCacc()["client_acc_id"].ToString();
                        finishHandleMessageReceive(true, currCaccClientID);
                    }
                };
            }
            else
            {
                // In design mode only, both date pickers get a Saturday weekday special value with
                // its flag set to false.
                textBoxDateFrom.SpecialValues.Add(new lib.ui.control.UICalendarSpecialValue(lib.ui.control.UICalendarSpecialValue.SpecialValueType.Weekday, System.DayOfWeek.Saturday, false));
                textBoxDateTo.SpecialValues.Add(new lib.ui.control.UICalendarSpecialValue(lib.ui.control.UICalendarSpecialValue.SpecialValueType.Weekday, System.DayOfWeek.Saturday, false));
            }

            //Risk Manager shares the same actions as DealerTeam or RiskSE or FO
            //Accountant shares the same actions as Dealer or SE or F&O
            string userProfile = Global.MTSUserProfile;
            // Both remarks columns start selectable and the profile checks below narrow that.
            // DEALER, FO and RMT keep an editable remark box. ACCOUNTANT and SE get a read-only
            // box but keep the columns selectable. Any other profile gets a read-only box and
            // non-selectable columns.
            this.gridPortfolio.RootTable.Columns["remarks"].Selectable = true;
            this.gsPQ.RootTable.Columns["remarks"].Selectable = true;
            if (!new List<string> { "DEALER", "FO","RMT" }.Contains(userProfile))
            {                
                this.textBoxPortfolioRemark.ReadOnly = true;
                if(!new List<string> { "ACCOUNTANT", "SE" }.Contains(userProfile))
                {
                    this.gridPortfolio.RootTable.Columns["remarks"].Selectable = false;
                    this.gsPQ.RootTable.Columns["remarks"].Selectable = false;
                }
            }

            // The filter controls are shown only when manager_group is "%" or
            // auth_manager_group_ids is exactly "%". Wrapping the ids in pipes makes the "|%|"
            // test an exact match: "%|12" becomes "|%|12|" and hides them.
            this.buttonAddFilter.Visible = sheet.manager_group == "%" || "|" + sheet.auth_manager_group_ids + "|" == "|%|";
            this.listBoxProductFilter.Visible = sheet.manager_group == "%" || "|" + sheet.auth_manager_group_ids + "|" == "|%|";
            //[Portal -> Trading Sys -> client portfolio]-->for internal account executive
            if (Global.MTSUserProfile == "REPORTING" && Global.Global.product3 == "ANT PORTAL")
            {
                // For the REPORTING profile under this product3 setting, the currency, filter and
                // detail controls are all hidden.
                this.lblCcy.Visible = false;
                this.txtCcy.Visible = false;
                this.listBoxProductFilter.Visible = false;
                this.btnShowCashDetails.Visible = false;
                this.btnShowDetails.Visible = false;
                this.buttonAddFilter.Visible = false;
                this.buttonApplyFilter.Visible = false;
                this.buttonDeleteFilter.Visible = false;
                // When the package config sets the portal as the default page, the view is shown,
                // a portal balance query with an empty argument may be sent, debug output is
                // enabled, and the view is hidden again. The query is sent only when the update
                // info lists CLIENT_PORTFOLIO with the STOP flag.
                if (Global.Global.GetPkgConfigProperty("Default/isDefaultPagePortal/text()") == "Y")
                {
                    this.labelPortfolioDetails.Visible = false;
                    FromUI.UpdateInfoProperties info = new FromUI.UpdateInfoProperties();
                    this.Show();
                    if (info.types.Contains((int)GlobalDefines.UIInfoType.CLIENT_PORTFOLIO) && info.type == FromUI.UpdateFlag.STOP)
                    {
                        FromUI.PortalQueryAccountBalance("");
                    }
                    this.debugEnable = true;
                    this.Hide();
                }
            }
            debugOut("Exit [{0}]", this.form.ViewTitle.Text);
            // Disable drag out for columns
            this.gridPortfolio.AllowColumnDrag = false;
            this.gsPQ.AllowColumnDrag = false;

            }
            catch (Exception ex)
            {
                debugOut(ex.ToString());
            }
        }
        #endregion

        #region getCurrentCacc
        /// <summary>
        /// Holds a grouping interval for delayed trade messages, which the constructor sets to 500.
        /// </summary>
        public class Setting
        {
            public int GroupHandleDelayTradeMessageInMS;

            public Setting()
            {
                this.GroupHandleDelayTradeMessageInMS = 500;
            }
        };

        /// <summary>
        /// Treats the first row of multi_cacc_table as the current account even when the table
        /// holds several rows. It returns null when the table is null, when it is empty, or when
        /// any exception occurs. Callers must check for null before indexing the row.
        /// </summary>
        private DataRow getCurrentCacc()
        {
            try
            {

            return sheet.multi_cacc_table == null ? null : (sheet.multi_cacc_table.Rows.Count == 0 ? null : sheet.multi_cacc_table.Rows[0]);

            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region MultiCounterProductStrList
        /// <summary>
        /// This method is used to return the list of counter of a multi-counter product in string format
        /// </summary>
        /// <param name="a_product_id"></param>
        /// <returns></returns>
        public static string MultiCounterProductStrList(string a_product_id)
        {
            // Builds a quoted, comma-separated list of nine counters, suffixed .1 to .9. For
            // example, "ABC" gives "'ABC.1', 'ABC.2', … 'ABC.9'". If an exception occurs, it is
            // saved, an auto cycle is attempted, and the literal "Error" is returned instead of a
            // list.
            try
            {
                string pStrList = "";
                // The bound i < 10 gives exactly nine entries, and the "0" format prints each
                // index as a single digit.
                for (int i = 1; i < 10; i++)
                {
                    if (i > 1)
                        pStrList += ", ";
                    pStrList += string.Format("'{0}'", a_product_id + "." + i.ToString("0"));
                }
                return pStrList;
            }
            catch (Exception ex)
            {
                Global.SaveSysError(ex);
                Global.autoCycleExecutor.tryAutoCycle(ex);
                return "Error";
            }
         }
        #endregion

        #region getMaxSellPortfolioQty
        /// <summary>
        /// This method is used to return the max quantity for sell.
        /// </summary>
        /// <param name="a_cacc_id">Account Id</param>
        /// <param name="a_product_id">Product Id</param>
        /// <returns>Return Max Sell Quantity</returns>
        public static decimal getMaxSellPortfolioQty(string a_cacc_id, string a_product_id)
        {
            // The maximum sell quantity starts as a netting figure from FO_Connection: for a
            // single product, that product's figure; for a strategy, the smallest figure among its
            // legs. It is then capped by a short-position limit, and open-position buys are
            // subtracted. The result is the smaller of netting and limit, clamped at zero. Any
            // exception returns 0.
            try
            {

            DataRowView l_portfolioRow=null;
            SymbolParser symbol = new SymbolParser(a_product_id);
            decimal sell_qty_netting;
            decimal short_position_qty;

            if (symbol.count == 1)
            { // this is not a strategy
                // The loop does not stop at a match, so the last matching row wins. The index i is
                // reused on portfolioView, which relies on the view listing rows in the same order
                // as table_portfolio.
                for (int i = 0; i < sheet.table_portfolio.Rows.Count; i++)
                {
                    if (a_product_id == sheet.table_portfolio.Rows[i]["product_id"].ToString())
                        l_portfolioRow = sheet.portfolioView[i];
                }
                // An empty id returns 0, but only after the scan above has run.
                if (a_product_id == "")
                    return 0;

                // The closing-reference field is preferred as the product code. When it is blank,
                // product_code is used, and "" is used when no portfolio row was found.
                string temp_product_code = l_portfolioRow == null ? "" : l_portfolioRow[SystemControl.GS_CLOSING_REF_FIELD].ToString();

                if (temp_product_code.Trim() == "")
                    temp_product_code = l_portfolioRow == null ? "" : l_portfolioRow["product_code"].ToString();

                sell_qty_netting = FO_Connection.getSellingQtyAndPL(a_cacc_id, temp_product_code);
                // A negative netting figure from the connection is clamped to zero before the
                // later caps.
                if (sell_qty_netting < 0)
                    sell_qty_netting = 0;
            }
            else
            { // this is a strategy 
                DataTable l_productTable = new DataTable();

                FO_Connection.getSellingQtyAndPL(a_cacc_id, symbol, l_productTable);
                // 999999999 is a starting ceiling, so the first leg sets the minimum. A leg with
                // no row in l_productTable counts as 0 and pulls the whole strategy to 0. Example:
                // legs of 300 and 120 give 120.
                sell_qty_netting = 999999999;

                for (int i = 0; i < symbol.count; i++)
                {
                    decimal l_indiv_max_sell_qty = 0;

                    DataRow[] l_drs = l_productTable.Select(string.Format("product_code = '{0}'", symbol.getProductCode(i)));

                    if (l_drs.Length > 0)
                        l_indiv_max_sell_qty = Convert.ToDecimal(l_drs[0]["qty"]);

                    if (l_indiv_max_sell_qty < sell_qty_netting)
                        sell_qty_netting = l_indiv_max_sell_qty;
                }

                l_productTable.Dispose();
            }

            // l_portfolioRow is only set for single symbols. For a strategy it is null here, so
            // the product type and holdings checks below are skipped.
            DataRow l_producttype_table_row = (symbol.count > 1) ? null : ((sheet.auto_async_producttype_table != null) ?
                sheet.auto_async_producttype_table.Rows.Find(l_portfolioRow["product_type"]) : Global.dtProductType.Rows.Find(l_portfolioRow["product_type"]));
            // The limit is 0 when the product type is found and its stock_type is not "F". It is
            // 999999999, which in effect means no limit, when the type is missing or is "F".
            short_position_qty =  (l_producttype_table_row != null && !"F".Equals(l_producttype_table_row["stock_type"])) ? 0 : 999999999;
            #region Check if (!Global.OPEN_POSITION_SHORT_SELLING)
            // When open-position short selling is disabled, a positive holding caps the limit at
            // the holding minus pending sells. Example: holding 1000 with 300 pending gives a
            // limit of 700.
            if (symbol.count == 1 && ResourceConfigControl.Global_OPEN_POSITION_SHORT_SELLING == false)
            {
                decimal l_qty = Convert.ToDecimal(l_portfolioRow["qty"]);
                if (l_qty > 0)
                {
                    decimal l_pend_sell_qty = FO_Connection.getSellingQty1(l_portfolioRow["exchange_code"].ToString(), l_portfolioRow["product_code"].ToString(), "qty", "");
                    l_qty =
                        Convert.ToDecimal(l_portfolioRow["qty"])
                        - l_pend_sell_qty;

                    // The limit only ever goes down here: min(999999999, 700) is 700, and a limit
                    // of 0 stays 0.
                    short_position_qty = (short_position_qty > l_qty ? l_qty : short_position_qty);
                }
            }
            #endregion

            // To prevent qty that is in Open Position
            decimal l_openPosnBuyQty = 0;
            int l_openPosnBuyCount = 0;
            // Open-position buy quantity is subtracted only for ids without '-'. Example: netting
            // 700 with 200 in open buys leaves 500.
            if (a_product_id.IndexOf("-") < 0)
            {
                FO_Connection.getOpenPosnBuyQty(a_cacc_id, a_product_id, out l_openPosnBuyQty, out l_openPosnBuyCount);
                if (l_openPosnBuyQty > 0)
                    sell_qty_netting = sell_qty_netting - l_openPosnBuyQty;
            }

            // Final choice: a negative netting figure becomes 0; otherwise the smaller of netting
            // and limit wins. Example: netting 500 with a limit of 700 returns 500.
            if (sell_qty_netting < 0)
            {
                sell_qty_netting = 0;
            }
            else if (short_position_qty < sell_qty_netting)
            {
                sell_qty_netting = short_position_qty;
            }

            return sell_qty_netting;
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region GetSellQty
        /// <summary>
        /// Returns only the short-position limit for a product, without any netting. The portfolio
        /// row is found through table_portfolio's primary key. An empty code returns 0, and a
        /// missing row or any exception also returns 0 through the catch.
        /// </summary>
        private decimal GetSellQty(string a_product_code)
        {
            try
            {

            if (a_product_code == "")
                return 0;

            DataRow l_portfolioRow = sheet.table_portfolio.Rows.Find(a_product_code);

            DataRow l_producttype_table_row = (sheet.auto_async_producttype_table != null) ?
                sheet.auto_async_producttype_table.Rows.Find(l_portfolioRow["product_type"]) : Global.dtProductType.Rows.Find(l_portfolioRow["product_type"]);
            // Same rule as in getMaxSellPortfolioQty: 0 for a found stock type other than "F",
            // otherwise 999999999.
            decimal short_position_qty = (l_producttype_table_row != null && !"F".Equals(l_producttype_table_row["stock_type"])) ? 0 : 999999999;

            #region if (!Global.OPEN_POSITION_SHORT_SELLING)
            if (ResourceConfigControl.Global_OPEN_POSITION_SHORT_SELLING == false)
            {
                decimal l_qty = Convert.ToInt32(l_portfolioRow["qty"]);
                if (l_qty > 0)
                {
                    decimal l_pend_sell_qty = FO_Connection.getSellingQty1(l_portfolioRow["exchange_code"].ToString(), l_portfolioRow["product_code"].ToString(), "qty", "");
                    l_qty =
                        Convert.ToDecimal(l_portfolioRow["qty"])
                        - l_pend_sell_qty;

                    short_position_qty = (short_position_qty > l_qty ? l_qty : short_position_qty);
                }
            }
            #endregion

            // The computed limit is logged before it is returned.
            debugOut(string.Format("{0}: {1}", "ViewClientPortfolioSecurities.GetSellQty.short_position_qty", short_position_qty));
            
            return short_position_qty;

            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region sellProduct
        /// <summary>
        /// Works on the focused grid row and does nothing when no node has focus. Odd lots are
        /// refused with a message. A sell order is then started either through the second function
        /// control's order form or by popping an order page preset to sell.
        /// </summary>
        private void sellProduct()
        {
            debugOut("sellProduct 0");

            DataRow l_portfolioRow;
            if (this.gridPortfolio.FocusedNode != null)
                l_portfolioRow = ((DataRowView)((UIGridRowNode)gridPortfolio.FocusedNode).Row.DataRow).Row;
            else
                return;
            if (PortfolioHelper.IsOddLot(l_portfolioRow))
            {
                UIMessageBox.Show(MsgCode.GetErrorCode(SystemControl.MCODE_NO_ODDLOT_SELL));
                return;
            }
            if (this.form.fun.pSecond != null)
            {
                // The order function's transaction code comes from the second function control's
                // order app function.
                string l_tr_code = ((FunctionControl)this.form.fun.pSecond).getAppFun(AppInfo.FUN_ORDER).TransCode;
                UIFunctionForm l_form = Global.mainForm.useFunction(l_tr_code, "");
                // An open order form is activated. Otherwise the transaction is queued for pending
                // assignment, l_form stays null, and both the data hand-off and the button tagging
                // below are skipped.
                if (l_form != null)
                    Global.mainForm.prActivateForm(l_form);
                else
                    Global.GlobalTransManager.addTransToFormAssignPending(this.form, l_tr_code);
                // Sell from Client Position should be to the Selected Client.
                if (l_form != null)
                    l_form.setViewDataUI(((FunctionControl)this.form.fun.pSecond).pViewData, this.form.fun.pViewData["cacc_client_group_id"], new DataRow[] { this.form.fun.pViewData["cacc_row"] });
                Control p = null;
                if (l_form == null || l_form.ActiveControl == null)
                    p = null;
                else if (l_form.ActiveControl.Name == "UITabControl")
                {
                    p = ((UITabControl)(l_form.ActiveControl)).SelectedTab;
                }
                else
                    p = null;

                if (p != null)
                {
                    // Descends only through each control's first child until it reaches a UIButton
                    // or a control with no children. Example: tab page, then panel, then button.
                    while (p.HasChildren)
                    {
                        p = p.Controls[0];

                        if (p is UIButton)
                            break;
                    }

                    // The button's Tag becomes a two-element string array: this form's ID and the
                    // sell code.
                    if (p is UIButton)
                    {
                        ((UIButton)p).Tag = new string[] { this.form.FormID, SystemControl.ORD_BS_CODE_SELL };
                    }
                }
            }
            else
            {
                // Without a second function control, the order page is popped with the sell code
                // as its data.
                this.form.prPopFormPageWithData(
                    new FunctionControl.FormPagePopUpData(this.form,
                    AppInfo.FUN_ORDER,
                    SystemControl.ORD_BS_CODE_SELL
                    ));
            }
            debugOut("sellProduct 1");
        }
        #endregion

        #region debugOut
        /// <summary>
        /// Prefixes every message with a module tag and the view title. All exceptions, including a
        /// null form or a bad format string, are swallowed, so logging never throws into callers.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            try
            {

            Global.debugOut(String.Format("[Client_Position_S][{0}]{1} ", this.form.ViewTitle.Text, a_msg), a_param);

            }
            catch
            {
            }
        }
        #endregion

        #region debugOutByUserRemark
        /// <summary>
        /// Logs only when table_summary has at least one row, and reads user_remark from its first
        /// row. Messages containing any of three marker strings are prefixed and logged as
        /// all-users entries. For an exception, the remark is used as the message text. Other
        /// messages containing "PC" log "ALL USERS" with the message as an argument. Everything
        /// else is logged as given.
        /// </summary>
        private void debugOutByUserRemark(object a_msg, params object[] a_param)
        {
            try
            {


            if (sheet.table_summary.Rows.Count < 1)
                return;
            DataRow l_row = sheet.table_summary.Rows[0];
            string l_user_remarkToDebug;
            // When the column is absent, IndexOf returns -1, the indexer throws, and the catch
            // ends the method with nothing logged.
            if (l_row.Table.Columns.Contains("user_remark"))
            {
                l_user_remarkToDebug = l_row["user_remark"].ToString();
            }
            else
            {
                //By DataSet
                l_user_remarkToDebug = l_row[l_row.Table.Columns.IndexOf("user_remark")].ToString();
            }

            // The two branches below match except that only this one forwards a_param.
            if (a_param != null && a_param.Length > 0)
            {
                if (a_msg.ToString().Contains("DEVA:"))
                {
                    a_msg = "[CLIENT_POST_SECURITY]" + a_msg;
                    debugOut("[ALL USERS]" + a_msg, a_param);
                }
                else if (a_msg.ToString().Contains("BLP 20151005"))
                {
                    a_msg = "[CLIENT_POST_SECURITY]" + a_msg;
                    debugOut("[ALL USERS]" + a_msg, a_param);
                }
                else if (a_msg.ToString().Contains("DEMO_FULL"))
                {
                    a_msg = "[CLIENT_POST_SECURITY]" + a_msg;
                    debugOut("[ALL USERS]" + a_msg, a_param);
                }
                else if ((a_msg as Exception) != null)
                    debugOut(l_user_remarkToDebug, a_msg, a_param);
                else if (Convert.ToString(a_msg).Contains("PC"))
                    debugOut("ALL USERS", a_msg, a_param);
                else
                    debugOut(a_msg, a_param);
            }
            else
            {
                if (a_msg.ToString().Contains("DEVA:"))
                {
                    a_msg = "[CLIENT_POST_SECURITY]" + a_msg;
                    debugOut("[ALL USERS]" + a_msg);
                }
                else if (a_msg.ToString().Contains("BLP 20151005"))
                {
                    a_msg = "[CLIENT_POST_SECURITY]" + a_msg;
                    debugOut("[ALL USERS]" + a_msg);
                }
                else if (a_msg.ToString().Contains("DEMO_FULL"))
                {
                    a_msg = "[CLIENT_POST_SECURITY]" + a_msg;
                    debugOut("[ALL USERS]" + a_msg);
                }
                else if ((a_msg as Exception) != null)
                    debugOut(l_user_remarkToDebug, a_msg);
                else if (Convert.ToString(a_msg).Contains("PC"))
                    debugOut("ALL USERS", a_msg);
                else
                    debugOut(a_msg);
            }

            }
            catch
            {
            }
        }
        #endregion

        #region ViewClientPortfolioSecurities_Load
        /// <summary>
        /// Runs on form load right after init and currently does nothing.
        /// </summary>
        private void ViewClientPortfolioSecurities_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region initSummaryFields
        /// <summary>
        /// Lets the client group name column wrap to between one and ten lines, then hides fourteen
        /// summary fields by key. Any exception returns silently, so fields after the failing key
        /// keep their previous visibility.
        /// </summary>
        private void initSummaryFields()
        {
            try
            {
                JoinNode gssmClientGroupName = (JoinNode)gridSummary.RootTable.Columns["client_group_name"];
                gssmClientGroupName.MaxLinesCount = 10;
                gssmClientGroupName.MinLinesCount = 1;

                summaryFieldDefinitions["net_bal"].setVisible(false);
                summaryFieldDefinitions["uncleared_balance"].setVisible(false);
                summaryFieldDefinitions["available_power_for_purchase"].setVisible(false);
                summaryFieldDefinitions["credit_line"].setVisible(false);
                summaryFieldDefinitions["client_type"].setVisible(false);
                summaryFieldDefinitions["over_all_risk_ratio"].setVisible(false);
                summaryFieldDefinitions["pending_buy_amount"].setVisible(false);
                summaryFieldDefinitions["risk_ratio"].setVisible(false);
                summaryFieldDefinitions["sec_buy_amt"].setVisible(false);
                summaryFieldDefinitions["margin_percent"].setVisible(false);
                summaryFieldDefinitions["hkt_bal_a"].setVisible(false);
                summaryFieldDefinitions["current_margin_ratio"].setVisible(false);
                summaryFieldDefinitions["margin_ratio"].setVisible(false);
                summaryFieldDefinitions["collateral"].setVisible(false);

                switch (PortfolioHelper.TTL_COMPARISON_TYPE)
                {
                    case LibBSFin.COMPARISON_TYPE_TRADE:
                        this.summaryFieldDefinitions["net_bal"].setVisible(false);
                        break;
                }
            }
            catch (Exception ex)
            {
                return;
            }
            
        }
        #endregion

        #region getAvailPP
        /// <summary>
        /// Returns the available purchasing power label text. As a side effect, when that text is
        /// "N/A" and the comparison type is TRADE, the net balance label is also set to "N/A".
        /// </summary>
        public string getAvailPP()
        {
            if (lblAvailablePowerForPurchase.Text == "N/A")
            {
                switch (PortfolioHelper.TTL_COMPARISON_TYPE)
                {
                    case LibBSFin.COMPARISON_TYPE_TRADE:
                        lblNetBalance.Text = "N/A";
                        break;
                }
            }
			
            return lblAvailablePowerForPurchase.Text;
        }
        #endregion

        #region getMarginOutput
        /// <summary>
        /// Reads the cash row for the selected currency; without one, netBal, ufsBal and usBal are
        /// all 0. Example: balance 1000, ufs_bal 200 and uncleared_amount 50 give ufsBal 1200 and
        /// usBal 1050. The figures, pending amounts and the API_PORTFOLIO table go to the margin
        /// circuit breaker. Any exception returns null.
        /// </summary>
        private MarginOutputBase getMarginOutput(string a_clientAccId,bool a_calWithOutstandingBuyAmount)
        {
            try
            {

            debugOut("getMarginOutput 0");
            MarginOutputBase l_marginOutputBase = null;
            DataRow l_cash_row = sheet.cash_table.Rows.Find(this.txtCcy.SelectedValue);
            decimal netBal = l_cash_row == null ? 0 : Convert.ToDecimal(l_cash_row["net_bal"]);
            decimal ufsBal = l_cash_row == null ? 0 : Convert.ToDecimal(l_cash_row["balance"]) + Convert.ToDecimal(l_cash_row["ufs_bal"]);
            decimal pend_buy_amt = 0;
            decimal pend_sell_amt = 0;
            decimal usBal = l_cash_row == null ? 0 : Convert.ToDecimal(l_cash_row["balance"]) + Convert.ToDecimal(l_cash_row["uncleared_amount"]);


            decimal l_available_balance = 0;
            // Pending amounts are fetched only when requested. Pending buys use sheet.acc_id while
            // pending sells use a_clientAccId. The available balance is uncleared_amount plus
            // balance only when UseBalancePlusUFS is "N" (its default); otherwise it stays 0.
            if (a_calWithOutstandingBuyAmount)
            {
                pend_buy_amt = LibBookKeeping.prGetPendBuyAmt(sheet.acc_id, ViewBookKeeping.PRODUCT_TYPE_STOCK);
                pend_sell_amt = LibBookKeeping.prGetPendSellAmt(a_clientAccId, ViewBookKeeping.PRODUCT_TYPE_STOCK);
                if (l_cash_row != null && lib.client.lib.CustomConfig.getConfigValue("UseBalancePlusUFS", "GlobalConfigSetting", "UseBalancePlusUFS", "N").Trim().Equals("N"))
                {
                    l_available_balance = Convert.ToDecimal(l_cash_row["uncleared_amount"]) + Convert.ToDecimal(l_cash_row["balance"]);
                }
                
            }
            else
            {
                pend_buy_amt = 0;
                pend_sell_amt = 0;
            }
            l_marginOutputBase = MarginCircuitBreaker.prGetMarginOutput(sheet.mainData.ResultSet.Tables["API_PORTFOLIO"],
               a_clientAccId, Global.user.FirmID, netBal, ufsBal, usBal, pend_buy_amt, pend_sell_amt, l_available_balance, sheet.acc_id);

            debugOut("getMarginOutput 1");
            return l_marginOutputBase;

            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region txtCcy_SelectedValueChanged
        /// <summary>
        /// Empty handler: changing the currency triggers nothing here.
        /// </summary>
        private void txtCcy_SelectedValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region btnShowDetails_Click
        /// <summary>
        /// Allowed when the user holds either of the two details authorizations. The selected tab
        /// decides the action: portfolio opens product detail, cash opens cash detail, and any
        /// other tab does nothing. Errors are saved and an auto cycle is attempted.
        /// </summary>
        private void btnShowDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CommonInterface.GetFunctionAuthorization("CLIENT_POSITION", "ORD_SHOW_DETAILS_BUTTON") && !CommonInterface.GetFunctionAuthorization("CLIENT_POSITION", "ORD_SHOW_CASH_DETAILS_BUTTON"))
                {
                    MessageBox.Show(MsgCode.GetErrorCode(SystemControl.MCODE_NOT_AUTHORIZED_TO_SHOW_DETAILS));
                    return;
                }

                if (this.tabControlDetails.SelectedTab == this.tabPagePortfolio)
                    showProductDetail();
                else if (this.tabControlDetails.SelectedTab == this.tabPageCash)
                    showCashDetail();
            }
            catch (Exception ex)
            {
                Global.SaveSysError(ex);
                Global.autoCycleExecutor.tryAutoCycle(ex);
            }
        }
        #endregion

        #region btnShowCashDetails_Click
        /// <summary>
        /// Uses the same two-permission check as the details button but always opens cash detail.
        /// Exceptions are swallowed without logging.
        /// </summary>
        private void btnShowCashDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CommonInterface.GetFunctionAuthorization("CLIENT_POSITION", "ORD_SHOW_DETAILS_BUTTON") && !CommonInterface.GetFunctionAuthorization("CLIENT_POSITION", "ORD_SHOW_CASH_DETAILS_BUTTON"))
                {
                    MessageBox.Show(MsgCode.GetErrorCode(SystemControl.MCODE_NOT_AUTHORIZED_TO_SHOW_DETAILS));
                    return;
                }

                showCashDetail();
            }
            catch
            {
            }
        }
        #endregion

        #region showCashDetail
        /// <summary>
        /// When the global flag asks for a separate window, the cash function is popped with the
        /// current cash row, or with the view data when no row is selected. Otherwise the default
        /// currency must exist in cash_table. If it does, an open cash-balance form is reused, or a
        /// pending one is created and activated. If it does not, PNS and TRADE comparison types
        /// each show their own retrieve-first message, and other types show nothing.
        /// </summary>
        private void showCashDetail()
        {
            try
            {

            // open new window if cash details are shown in separate window
            if (Global.FG_CASH_BAL_DTL_OPEN_NEW_WIN)
            {
                this.form.prPopFormPageWithData(
                    new FunctionControl.FormPagePopUpData(this.form,
                    AppInfo.FUN_FG_CASH,
                    this.gsCash.CurrentRow == null ? this.form.fun.pViewData : this.gsCash.CurrentRow.DataRow));
            }
            else
            {
                object l_cash_data;
                l_cash_data = sheet.cash_table.Rows.Find(m_default_ccy);

                if (l_cash_data != null)
                {
                    string tr_code = getReferencedFunction("tr_code_cash_bal_detail").tr_code;
                    UIFunction fun = PortfolioHelper.getGlobalFunction(tr_code);
                    UIFunctionForm clCashBalSum = Global.mainForm.prGetFormByFunID(fun.pKey);
                    if (clCashBalSum != null)
                    {
                        // An existing form only receives the new view data here; it is not
                        // activated.
                        clCashBalSum.setViewDataUI(m_viewData);
                    }
                    else
                    {
                        clCashBalSum = Global.GlobalTransManager.addTransAssignPending(this.form, tr_code);
                        if (clCashBalSum != null)
                        {
                            clCashBalSum.setViewDataUI(m_viewData);
                            Global.mainForm.prActivateForm(clCashBalSum);
                        }
                    }
                }
                else
                {
                    if (m_comparison_type == LibBSFin.COMPARISON_TYPE_PNS)
                    {
                        UIMessageBox.Show(MsgCode.GetErrorCode(SystemControl.MCODE_RETRIEVE_PORTFOLIO_FIRST));
                    }
                    else if (m_comparison_type == LibBSFin.COMPARISON_TYPE_TRADE)
                    {
                        UIMessageBox.Show(MsgCode.GetErrorCode(SystemControl.MCODE_RETRIEVE_BALANCE_FIRST));
                    }
                }

            }

            }
            catch
            {
            }
        }
        #endregion

        #region showProductDetail
        /// <summary>
        /// Needs both a current row and a focused node. l_cborRow stays null, so the long-term and
        /// structured-product tests only see the programme type text. The chosen referenced
        /// function decides the detail form. An open form gets the row and is activated; otherwise
        /// a pending form is created. Exceptions are swallowed.
        /// </summary>
        private void showProductDetail()
        {
            try
            {
                DataRow l_row;
                DataRow l_cborRow = null;
                DataRowView l_prod_row = null;
                if (this.gridPortfolio.CurrentRow == null)//dealer open order form without select any product
                    return;
                else
                    l_prod_row = ((DataRowView)((UIGridRowNode)gridPortfolio.CurrentRow).Row.DataRow);
                if (this.gridPortfolio.FocusedNode != null)
                {
                    string tr_code;
                    UIFunction fun;
                    if (L7_Global.isLongTermProduct(this.textBoxProgrammeType.Text, l_cborRow))
                    {
                        tr_code = getReferencedFunction("tr_code_stock_detail_lt").tr_code;
                        fun = PortfolioHelper.getGlobalFunction(tr_code);
                    }
                    else if (L7_Global.isStructuredProduct(this.textBoxProgrammeType.Text, l_cborRow))
                    {
                        tr_code = getReferencedFunction("tr_code_stock_detail_sp").tr_code;
                        fun = PortfolioHelper.getGlobalFunction(tr_code);
                    }
                    else
                    {
                        tr_code = getReferencedFunction("tr_code_stock_detail").tr_code;
                        fun = PortfolioHelper.getGlobalFunction(tr_code);
                    }

                    UIFunctionForm childForm = Global.mainForm.prGetFormByFunID(fun.pKey);

                    // If child form is already exist, just active it. Otherwise, open new sub-form.
                    if (childForm != null)
                    {
                        this.form.useFunction(tr_code, "");
                        l_row = l_prod_row.Row;
                        childForm.setViewDataUI(m_viewData, new DataRow[] { l_row });
                        Global.mainForm.prActivateForm(childForm);
                    }
                    else
                    {
                        childForm = Global.GlobalTransManager.addTransAssignPending(this.form, tr_code);
                        l_row = l_prod_row.Row;
                        if (childForm != null)
                            childForm.setViewDataUI(m_viewData, new DataRow[] { l_row });
                        Global.mainForm.prActivateForm(childForm);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region menuShowCashDetail_Click
        /// <summary>
        /// The menu item uses its own FG_SHOW_CASH_DETAILS_MENU authorization instead of the button
        /// permissions.
        /// </summary>
        private void menuShowCashDetail_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CommonInterface.GetFunctionAuthorization("CLIENT_POSITION", "FG_SHOW_CASH_DETAILS_MENU"))
                {
                    MessageBox.Show(MsgCode.GetErrorCode(SystemControl.MCODE_NOT_AUTHORIZED_TO_SHOW_CASH_DETAILS));
                    return;
                }
                showCashDetail();
            }
            catch
            {
            }
        }
        #endregion

        #region menuShowProductDetail_Click
        /// <summary>
        /// The menu item checks ORD_SHOW_DETAILS_MENU only, which is separate from the two button
        /// authorizations.
        /// </summary>
        private void menuShowProductDetail_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CommonInterface.GetFunctionAuthorization("CLIENT_POSITION", "ORD_SHOW_DETAILS_MENU"))
                {
                    MessageBox.Show(MsgCode.GetErrorCode(SystemControl.MCODE_NOT_AUTHORIZED_TO_SHOW_DETAILS));
                    return;
                }
                showProductDetail();
            }
            catch
            {
            }
        }
        #endregion

        #region isCcyExclude
        /// <summary>
        /// True means the currency is excluded. It returns true when the code equals
        /// CombineArguments() called with no arguments, when the currency has no cash_table row, or
        /// on any exception. Otherwise a currency is kept only when fundable_account_bal or
        /// trading_limit_mgt_money_only_bal is "Y", and each column is checked for presence first.
        /// Example: fundable_account_bal "Y" returns false; "N" with the other column absent
        /// returns true.
        /// </summary>
        private bool isCcyExclude(string a_col)
        {
            try
            {

            DataRow l_cash_row = sheet.cash_table.Rows.Find(a_col);
            if (lib.util.Conversion.CombineArguments() == a_col)
                return true;    //block all currencies
            else if (l_cash_row == null)
                return true;    //block unknown currency
            else
                return !((l_cash_row.Table.Columns.Contains("fundable_account_bal") && l_cash_row["fundable_account_bal"].ToString() == "Y") ||
                    (l_cash_row.Table.Columns.Contains("trading_limit_mgt_money_only_bal") && l_cash_row["trading_limit_mgt_money_only_bal"].ToString() == "Y"));
            
            }
            catch
            {
                return true;
            }
        }
        #endregion
    }
}

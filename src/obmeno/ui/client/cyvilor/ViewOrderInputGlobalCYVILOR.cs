/*
 * Order-entry view built on ViewOrderInputAll. initializeUI wires the buy/sell buttons and the
 * exchange and product handlers, sets condition items and the stop-order lookup, applies the
 * validity and order-type rules, and extends the shared order description format. setValue loads
 * an existing order and then adjusts price, expiry, the warrant warning and the timestamp.
 * sendOrder posts the encrypted form text to inputnew.do, parses the JSON reply, and either copies
 * mapped reply fields onto the form and the first dataset row or shows a localized error. The
 * balance button, or Ctrl+A, queries checkAvlFund.do and shows purchase power in a dialog under
 * the button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json.Linq;
using lib.core;
using lib.ui;
using lib.util;
using lib.ui.events;
using lib.ui.buttons;

using obmeno.common;
using mts.connection;
using obmeno.order;
using Newtonsoft.Json;

namespace obmeno.ui.client.cyvilor
{
    /// <summary>
	/// ViewOrderInputGlobalCYVILOR 的摘要描述。
	/// </summary>
    public partial class ViewOrderInputGlobalCYVILOR : ViewOrderInputAll
    {
        #region 建構及解建構
        public ViewOrderInputGlobalCYVILOR()
        {
            // Windows Form 設計工具支援的
            InitializeComponent();
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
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
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        #region 實作 abstract 方法
        public override void initializeUI()
        {
            // Base setup runs first, so the handlers, lookups and items set below take effect
            // after it.
            base.initializeUI();

            // Temporary solution
            txtTimestamp.Visible  = false;

            // Both buttons only write the side field; the side shown afterwards comes from txtBS.
            btnBuy.Click += new EventHandler(btnBuy_Click);
            btnSell.Click += new EventHandler(btnSell_Click);

            txtStopOrder.RHSLookupID = LibSysCode.LookupId.OH_ORD_STP_CLT;
            txtCondition.setItems(LibSysText.ConditionVELTEVEL);//stop limit order and stop order
            
            txtExchange.LookupValueChanged += new LookupValueChangedEventHandler(txtExchange_LookupValueChanged);
            txtProduct.Validated += new EventHandler(txtProduct_Validated);

            // Calling the handlers with null arguments applies the current validity and order-type
            // rules to the fields before any user input.
            txtValidity_ValueChanged(null, null);
            txtOrderType_ValueChanged(null, null);
            // Appends to a shared static format only once, so later calls do not add the suffix again.
            if (OrderDescDetail.PUC_EXTRA_FMT == null || !OrderDescDetail.PUC_EXTRA_FMT.Contains("\n@ITV7@|@P0"))
                OrderDescDetail.PUC_EXTRA_FMT += "\n@ITV7@|@P0"; // enable price and order type change
        }//end initializeUI()

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // Buy/Sell set the side, whether or not a side was already chosen.
            this.txtBS.Value = lib.core.Constant.FIELD_LIST_VALUE_BS_BUY;
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            this.txtBS.Value = lib.core.Constant.FIELD_LIST_VALUE_BS_SELL;
        }

        #region resetScreen
        /// <summary>
        /// resetScreen
        /// </summary>
        public override void resetScreen()
        {
            // Uses the index of the selected tab, or 0 when none is selected. Only that page's
            // visibility changes: ADD shows it, UPD hides it, and any other mode leaves it as is.
            int displayModeIndex = (tabDisplayMode.SelectedTab != null) ? tabDisplayMode.TabPages.IndexOf(tabDisplayMode.SelectedTab) : 0;

            if (displayMode.CompareTo("ADD") == 0)//界面reset,增加模式
            {
                tabDisplayMode.TabPages[displayModeIndex].Visible = true; // 普通下盤還是一段式下盤, 視tab的visible而定
            }
            else if (displayMode.CompareTo("UPD") == 0)
            {
                tabDisplayMode.TabPages[displayModeIndex].Visible = false; // 修改盤不需要出現 1st leg 的 notepad control
            }
        }
        #endregion
        #endregion

        #region debug
        private void debugOut(object a_msg, params object[] a_param)
        {
            ModuleUtil.DebugOut(a_msg, a_param);
        }
        #endregion

        #region 實作 base class method

        public override void setValue(string a_bs, string a_exchange, string a_product_code,
            string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition,
            DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            // Change -> 8.41 [Problem when modify the order]

            this.txtType.enable();
            // Type, account and exchange are enabled before base.setValue fills the form.
            this.txtCacc.enable();
            this.txtExchange.enable();

            base.setValue(a_bs, a_exchange, a_product_code,
                a_client_acc_code, a_order_type, a_price, a_qty, a_condition,
                a_cacc_order_row, a_validity, a_expiry_date);

            // Works on the row passed in; a null row only affects the timestamp step below.
            DataRow cacc_order_row = a_cacc_order_row;
            
            // Market orders are routed through resetPriceField with their order type. Other order
            // types keep the price the base set.
            if (a_order_type.ToString().Equals(lib.core.Constant.FIELD_LIST_VALUE_ORDERTYPE_MARKET)) // 4.82.xxx 要 disable
                this.resetPriceField(a_order_type);

            // The expiry date is copied only when the validity now on the form is GTD and the
            // given date differs from DateTimeUtility.GetJavaMinDate(). Otherwise the field keeps
            // whatever the base left.
            if (this.txtValidity.Value != null && this.txtValidity.Value.Equals(IConstants.FIELD_LIST_VALUE_ORDER_VALIDITY_GTD))
            {
                if (a_expiry_date != DateTimeUtility.GetJavaMinDate())
                    this.txtExpiryDate.Value = a_expiry_date;
            }

            // Runs after the fields are filled, so the warrant warning reflects the loaded product
            // and order type.
            this.refreshPSCode();

            //設定Order Timestamp
            if (this.displayMode.Equals(Constant.SCREEN_DISPLAY_MODE_UPD) && cacc_order_row != null)
                this.txtTimestamp.Value = cacc_order_row.Field<Decimal?>(Constant.FIELD_CLIENT_ACC_ORDER_LAST_UPD_TIMESTAMP);
            else
                this.txtTimestamp.Value = "";
        }

        /// <summary>
        /// Gets the product's reference row from ACE0110, reads its exchange group code and asks
        /// BizUtil for the product type. If that type is one of the four warrant codes and the
        /// order type is market, it shows the ORDER_PRICE_ZERO message; nothing else changes.
        /// </summary>
        private void refreshPSCode()
        {
            // Returns at once if the product is empty or has no reference row.
            if (this.txtProduct.Value == null)
                return;
            DataRow productRow = ACE0110.get(this.txtProduct.Value);
            if (productRow == null)
                return;
            String a_exchange_code = productRow.Field<String>(LibSysCode.FIELD_EXCHANGE_GROUP_CODE);
            String a_product_code = (String)this.txtProduct.Value;
            String ps_code = BizUtil.getProductTypeByCode(a_exchange_code, a_product_code);

            if ((Constant.PSCODE_WAR_CBBC.Equals(ps_code) ||
                Constant.PSCODE_WAR_COVERED.Equals(ps_code) ||
                Constant.PSCODE_WAR_AUTO_CALL.Equals(ps_code) ||
                Constant.PSCODE_WAR_INLINE.Equals(ps_code)
                )
                && this.txtOrderType.Value != null
                && this.txtOrderType.Value.ToString().Equals(lib.core.Constant.FIELD_LIST_VALUE_ORDERTYPE_MARKET))
            {
                MessageBox.Show(ClientUtil.GetMessage("ORDER_PRICE_ZERO"));
            }
        }
        #endregion

        #region  private method

        private void ViewOrderInputGlobalCYVILOR1_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.FormKeyDown(sender, e);

            // Ctrl+A opens the balance query as if the button had been clicked, after the base key
            // handling has already run.
            if (e.Control && e.KeyCode == Keys.A)
                btQueryBalance_Click(btQueryBalance,null);
        }



        private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
            // Any change of the exchange lookup hides the first tab page and groupBoxEx2. Nothing
            // in this class shows the group box again.
            tabDisplayMode.TabPages[0].Visible = false; // 改盤時, 1st leg notepad按鈕消失
            groupBoxEx2.Visible = false; // 改盤時, 1st leg notepad group消失
        }

        #endregion

        private void txtProduct_Validated(object sender, EventArgs e)
        {
            // Re-checks the warrant warning each time the product field passes validation.
            this.refreshPSCode();
        }

        /* START - OrderType is 2SS */
        protected override void sendOrderBefore(obmeno.order.OrderInputInfo a_info)
        {
            // Prices are sent as text with 8 decimals, e.g. 12.5 becomes "12.50000000"; the F8
            // format adds no group separators.
            if (this.txtPrice.Value != null)
                this.txtPrice.Value = ((decimal)this.txtPrice.Value).ToString("F8");
            // The second-leg price is reformatted only when that product control exists and both
            // its product and price have values.
            if (this.txtMProduct != null && this.txtMProduct.Value != null && this.txtMPrice.Value != null)
                this.txtMPrice.Value = ((decimal)this.txtMPrice.Value).ToString("F8");
        }
        /* END - OrderType is 2SS */

        protected virtual bool isLocalMarket(String a_exchange_code)
        {
            // Always true here, so the condition handler treats every exchange as local unless a
            // subclass overrides this.
            return true;
        }

        /// <summary>
        /// Acts only when exchange, type and side are all set. A limit order counts as valid when
        /// the market is local, the order-type code is LIMIT and the condition is neither GD nor
        /// GTD. A valid limit order with condition DAY hides and disables the expiry date and its
        /// button; every other case shows and enables them.
        /// </summary>
        private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
        {
            // handling display message
            String a_exchange = this.txtExchange.Value as String;
            String a_type = this.txtType.Value as String;
            String a_bs = this.txtBS.Value as String;
            String a_condition = this.txtCondition.Value as String;

            try
            {
                //限价单 Day / Cancel Date 的Disable / Enable
                if (a_exchange != null && a_type != null && a_bs != null)
                {
                    bool isLimitValid = false;

                    if (this.isLocalMarket(a_exchange) && this.txtOrderType.Value != null && this.txtOrderTypeCode.Value.Equals(lib.core.Constant.FIELD_LIST_VALUE_ORDERTYPE_LIMIT)) //local market
                    {
                        if (a_condition != null && (a_condition.Equals(Constant.FIELD_LIST_VALUE_VELTEVEL_CONDITION_GD)
                            || a_condition.Equals(Constant.FIELD_LIST_VALUE_VELTEVEL_CONDITION_GTD)))
                            isLimitValid = false;
                        else
                            isLimitValid = true;
                    }

                    if (isLimitValid)
                    {
                        if (a_condition == Constant.FIELD_LIST_VALUE_VELTEVEL_CONDITION_DAY)
                        {
                            txtExpiryDate.Disabled = true;
                            txtExpiryDate.Visible = false;
                            cmdOrderExpDate.Visible = false;
                        }
                        else ///Else Not Day
                        {
                            txtExpiryDate.Disabled = false;
                            txtExpiryDate.Visible = true;
                            cmdOrderExpDate.Visible = true;
                        }
                    }
                    else
                    {
                        txtExpiryDate.Disabled = false;
                        txtExpiryDate.Visible = true;
                        cmdOrderExpDate.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is both shown and logged; fields keep whatever state they had
                // reached.
                MessageBox.Show(ex.Message);
                lib.util.ModuleUtil.ErrorLog("ViewOrderInputGlobalCYVILOR:viewOrderInputCondition_ConditionChanged", ex);
            }
        }

        protected override void sendOrder()
        {
            // Width the form is reset to whenever a reply is displayed.
            const int baseWidth = 500;
            TalrabexWebRequest request = new TalrabexWebRequest();
            request.Host = LibSysCodeConstants.HOST + "/main/inputnew.do";
            request.FormFields.Add("data", this.txtEncryptData.Text);
            request.showProcessGif();
            // The form field is sent with a GET; the progress image covers only the request
            // itself.
            String responseString = request.get();
            request.hideProcessGif();
            JObject jResult = JsonConvert.DeserializeObject<JObject>(responseString);

            DataRow rowMaintainInput = this.datasetControl.DataSet.Tables[0].Rows[0];

            // Status "Y" is the success path; an "N" status leads to the error branches. Any other
            // status shows nothing and goes straight to cleanup.
            if (jResult["status"].ToString().Equals("Y")) // 如果返回成功
            {
                lblMOevent.Text = ClientUtil.GetMessage("M_O_EVENT_" + jResult["event"].ToString());
                txtBroker.Value = jResult["broker"].ToString();

                string message = jResult.GetValue("msg").ToString();
                // Each reply property named in OH_RESP_FIELDS_MAP is shown on its mapped control.
                // It is also copied into the same-named column of the first dataset row when that
                // column exists. Unmapped properties are ignored.
                foreach (JProperty prop in jResult.Properties())
                {
                    if (lib.util.LoginUtility8.OH_RESP_FIELDS_MAP.ContainsKey(prop.Name))
                    {
                        ModuleUtil.showObjectValueByField(this, jResult, prop.Name, lib.util.LoginUtility8.OH_RESP_FIELDS_MAP[prop.Name]);
                        if (this.datasetControl.DataSet.Tables[0].Columns.Contains(prop.Name))
                            rowMaintainInput[prop.Name] = prop.Value;
                    }
                }

                // flag and ackMsg are written only when the table has those columns. ackMsg is
                // built by OrderUtil from the reply's event and msg.
                if (this.datasetControl.DataSet.Tables[0].Columns.Contains("flag"))
                    rowMaintainInput["flag"] = "Y";

                if (this.datasetControl.DataSet.Tables[0].Columns.Contains("ackMsg"))
                    rowMaintainInput["ackMsg"] = OrderUtil.getOH_ord_reason(jResult["event"].ToString(), message);

                setBSColor(">");
                this.Width = baseWidth;

                if (lib.util.NotepadUtil.API_LOG_LEVELS.Equals(NotepadUtil.API_LOG_LEVEL_DEBUG))
                {
                    ModuleUtil.DebugOut("OH_EVENT_CODE=" + this.datasetControl.DataSet.Tables[0].Rows[0]["OH_EVENT_CODE"] + ", MO_EVENT_CODE=" + this.datasetControl.DataSet.Tables[0].Rows[0]["MO_EVENT_CODE"]);
                }

                bool bResult = false;

                // In NEW send mode bResult stays false. Otherwise it is false only when event
                // equals OH_EVENT_EVENT_201 and broker equals MO_EVENT_EVENT_201, and true in
                // every other combination.
                if (this.SendMode != null && this.SendMode.Equals(Constant.FIELD_LIST_VALUE_ENQUIRY_TYPE_NEW))
                {

                }
                else
                {
                    // if o_handling_code & m_handling_code == order received, new input
                    bResult = !(jResult["event"].ToString().Equals(lib.core.Constant.OH_EVENT_EVENT_201)
                                && jResult["broker"].ToString().Equals(Constant.MO_EVENT_EVENT_201));
                }

                // After clearing, confirm is always disabled. Clear is enabled only when bResult
                // is true, so in NEW send mode it stays disabled.
                this.clearScreen();
                this.btnConfirm.Enabled = false;

                if (!bResult) // 下盤失敗
                    this.btnClear.Enabled = false;
                else // 下盤成功
                    this.btnClear.Enabled = true;
            }
            else
            {
                // 發生相當於 CAS Exception 的情況, 雖然都是 Error status at app 2.0, 但是內容不同思路也不同
                if (jResult["status"].ToString().Equals(IConstants.FLAG_NO))
                {
                    // Error codes starting "S:" show a message box built from the reply's event
                    // and msg; all others build a label from an order or transaction reference.
                    if (jResult["errcode"].ToString().StartsWith("S:"))
                    {
                        String m_event = jResult.GetValue("event").ToString();
                        String m_msg = jResult.GetValue("msg").ToString();

                        lblMOevent.Text = "";
                        // Equivalent to the event being AB1 or AB2. Only then does the box start
                        // with the localized event text and a newline; otherwise it shows just the
                        // resource string for msg.
                        if (!(!m_event.Equals("AB1") && !m_event.Equals("AB2")))
                            lblMOevent.Text = ClientUtil.GetMessage("M_O_EVENT_" + m_event) + "\n";

                        MessageBox.Show(lblMOevent.Text + rmInstance.GetString(m_msg));
                    }
                    else
                    {
                        String lblMessage;

                        //如果是Atp1,Atp2返回的失敗原因
                        if (jResult["orderRef"] != null && jResult["errcode"].ToString().Contains("_454_"))
                        {
                            string orderRef = jResult["orderRef"] != null ? jResult["orderRef"].ToString() : String.Empty;
                            string errCode = jResult["errcode"] != null ? jResult["errcode"].ToString() : String.Empty;
                            this.txtBroker.Value = "";
                            lblMessage = orderRef;
                            if ("N" == jResult["status"].ToString())
                            {
                                // With orderRef "R1" and errcode E, the label reads "R1:" followed
                                // by the localized message for E. In debug mode the raw errcode
                                // and orderRef are added on new lines.
                                lblMessage += ":" + ClientUtil.GetMessage(errCode);
                                lblMessage += GlobalVariable.debug ? "\n errcode: " + errCode + "\n orderRef: " + orderRef : "";
                            }
                            setBSColor(">");
                            this.Width = baseWidth;
                            this.lblMOevent.Text = lblMessage;

                            // The label text goes through CAS and then COB localization, and only
                            // the result is shown.
                            string errorMessage = ModuleUtil.getLocalizedCASOutput(lblMOevent.Text);

                            errorMessage = ModuleUtil.getLocalizedCOBOutput(errorMessage);
                            MessageBox.Show(errorMessage);
                        }

                        //如果是Validator返回的失敗原因
                        else
                        {
                            string orderRef = jResult["txnId"] != null ? jResult["txnId"].ToString() : String.Empty;
                            string errCode = jResult["errcode"] != null ? jResult["errcode"].ToString() : String.Empty;
                            this.txtBroker.Value = "";
                            lblMessage = orderRef;
                            if ("N" == jResult["status"].ToString())
                            {
                                lblMessage += ":" + ClientUtil.GetMessage(errCode);
                                lblMessage += GlobalVariable.debug ? "\n errcode: " + errCode + "\n txnId: " + orderRef : "";
                            }
                            setBSColor(">");
                            this.Width = baseWidth;
                            this.lblMOevent.Text = lblMessage;

                            string errorMessage = ModuleUtil.getLocalizedCASOutput(lblMOevent.Text);

                            errorMessage = ModuleUtil.getLocalizedCOBOutput(errorMessage);
                            MessageBox.Show(errorMessage);
                        }
                    }

                    // For any "N" status, an account-list error also opens the add-account grid
                    // popup for side "BS" with the current account.
                    if (this.isCaccListError)
                    {
                        displayGridViewAddCaccPopUp("BS", this.txtCacc.Value);
                    }
                }
            }

            // Disposes the request after both the success and the error paths.
            request.dispose();

            // log
           if (GlobalVariable.debug)
           {
                // The whole parsed reply is logged only in debug mode.
                ModuleUtil.DebugOut("json-result: " + jResult);
           }
        }

        protected void forceSetBSColor(string a_bs)
        {
            // Gives subclasses a way to call setBSColor, including this class's lookup refresh.
            setBSColor(a_bs);
        }

        /*  handling display message  */
        protected override void setBSColor(string a_bs)
        {
            // After the base colouring, the stop-order and trigger-price lookups are reset through
            // OrderUtil on every call.
            base.setBSColor(a_bs);

            OrderUtil.setHangSengStopOrderLookup(txtStopOrder);
            OrderUtil.setHangSengTriggerPriceLookup(txtCTlLmtPrice);
        }

        private void txtProduct_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
        {
            // When the product is about to change, both Atp values and their valid states are
            // cleared so choices made for the old product do not carry over.
            this.txtAtp1.Value = null;
            this.txtAtp2.Value = null;
            this.txtAtp1.resetValidState();
            this.txtAtp2.resetValidState();
        }
        protected override void txtOrderType_ValueChanged(object sender, EventArgs e)
        {            
            // With no condition or a DAY condition, both Atp lookups follow the order type. With
            // any other condition only Atp2 is updated, and Atp1 keeps its earlier lookup.
            String condition = (String)txtCondition.Value;

            //stop order to down
            if (condition == null || condition.ToString().Equals(lib.core.Constant.FIELD_LIST_VALUE_VELTEVEL_CONDITION_DAY) )
            {
                this.txtAtp1.RHSLookupID = getOrderConditionHangSengLookupByOrderType(txtOrderType);
                this.txtAtp2.RHSLookupID = getOrderConditionHangSengLookupByOrderType(txtOrderType);
            }
            else
            {
                this.txtAtp2.RHSLookupID = getOrderConditionHangSengLookupByOrderType(txtOrderType);
            }

            if (this.txtOrderType.Value != null)
            {
                // The code comes from the OrderTypeCode column of the lookup's current row. The
                // condition handler compares this value with LIMIT.
                this.txtOrderTypeCode.Value = this.txtOrderType.LookupReader.GetValue("OrderTypeCode");

                // 強制操作港股條件單的限制
                if (this.txtOrderType.Value.Equals(lib.core.Constant.FIELD_LIST_VALUE_ORDERTYPE_STOPLIMIT))
                {
                    // A stop-limit order enables the time-in-force and stop-order fields and
                    // applies the default stop settings; any other order type disables
                    // time-in-force and applies the default disabled stop settings.
                    txtTif.enable();
                    this.txtStopOrder.enable();
                    this.stopordEnableDefault();
                }
                else
                {
                    txtTif.disable();

                    this.stopordDisableDefault();
                }
            }
        }
        /// <summary>
        /// 冻结余额
        /// </summary>
        private void btQueryBalance_Click(object sender, EventArgs e)
        {
           
                // Runs only when both account and product are set; otherwise nothing happens.
                if (this.txtCacc.Value != null && this.txtProduct.Value != null)
                {
                    ViewPurchasePowerInfo purchasePowerpop = new ViewPurchasePowerInfo();
                    TalrabexWebRequest request = new TalrabexWebRequest();
                    request.Host = lib.core.LibSysCodeConstants.HOST + "/refqry/checkAvlFund.do";
                    request.FormFields.Add("clientAccId", (String)this.txtCacc.Value);
                    request.FormFields.Add("productCode", (String)this.txtProduct.Value);
                    request.showProcessGif();
                    String responseString = request.post();
                    request.hideProcessGif();
                    JObject jResult = JsonConvert.DeserializeObject<JObject>(responseString);

                    // Decimal.Parse uses the current culture, and a reply value that is not a
                    // number throws a FormatException.
                    purchasePowerpop.setValue(
                        this.txtCacc.Value as String,
                        this.txtProduct.Value as String,
                         Decimal.Parse(jResult.GetValue("equityPwrStr").ToString()),
                        Decimal.Parse(jResult.GetValue("bankPwr").ToString()),
                         Decimal.Parse(jResult.GetValue("totalPwr").ToString()));

                    // Places the dialog at the button's left edge, just below it. A button at
                    // screen point (300, 200) with height 25 gives (300, 225).
                    purchasePowerpop.X_Pos = btQueryBalance.PointToScreen(new System.Drawing.Point(0, 0)).X;
                    purchasePowerpop.Y_Pos = btQueryBalance.PointToScreen(new System.Drawing.Point(0, 0)).Y + btQueryBalance.Height;
                    // ShowDialog is modal, so the order form waits until the dialog closes.
                    purchasePowerpop.ShowDialog();
                }
           
        }

    }


}

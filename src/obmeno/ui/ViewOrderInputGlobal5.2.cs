/*
 * An order-entry view built on ViewOrderInputAll, mainly for global closing orders. A menu link or
 * an exchange change updates the buy/sell side and the _ps_code, and setValue reloads the exchange
 * order support when the exchange differs. sendOrder clears keyPassPriceInvalid and runs
 * sendOrderBefore on one makeInfo() result, which may rewrite the stop price, quantity, key pass
 * fields and override fields after the user confirms. It then checks the quantity, the NVM case
 * and the automatic control-order path, builds a second makeInfo() result with overrides and an
 * optional closing-price check, and sends it. The product lookup handler checks US product changes
 * against a configured list.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.util;
using lib.ui;
using lib.ui.events;
using lib.util.io;
using lib.common;

using mts.util;
using obmeno.ui.popup;
using obmeno.order;
using obmeno.common.control;
using obmeno.common;

namespace obmeno.ui
{
    /// <summary>
    /// Used chiefly for global closing order input 
    /// </summary>
    public partial class ViewOrderInputGlobal5 : ViewOrderInputAll
    {
        public ViewOrderInputGlobal5()
        {
            // InitializeComponent, in the designer part, attaches this class's product
            // lookup-changing, exchange lookup-changed and form key-down handlers, so those events
            // reach this class only after this call.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // On a managed dispose, each slot of cacc_order is set to null and then the array
            // reference itself, before base.Dispose runs. A call with disposing false skips this
            // and goes straight to the base.
            if (disposing)
            {
                if (cacc_order != null)
                {
                    for (int i = 0; i < cacc_order.Length; i++)
                    {
                        cacc_order[i] = null;
                    }

                    cacc_order = null;
                }
            }
            base.Dispose(disposing);
        }

        public override void initializeUI()
        {
            lib.ui.canvas.BaseUIView view = this;

            /// 조회 버튼 
            {
                // The menu labelled lbl_sub_bet_order gets two links that switch the side:
                // lbl_sub_net_order runs btnBuy_Click and lbl_sub_at_order runs btnSell_Click.
                BaseMenu _bm = new BaseMenu("lbl_sub_bet_order");
                _bm.addLinkButton("lbl_sub_net_order", new MenuClickListener(btnBuy_Click));
                _bm.addLinkButton("lbl_sub_at_order", new MenuClickListener(btnSell_Click));

                view.lblMenu.setMenu(_bm);
            }

            // Restricts the product lookup to the code group keyed by
            // ViewOrderJournal1.KEY_WEEK_PRODUCT.
            MainBase.main.setLookupCodeGroup(txtProduct, ViewOrderJournal1.KEY_WEEK_PRODUCT);

        }

        #region Control events
        /// <summary>
        /// Handles btnBuy press event
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            // setBSColor below returns at once for "B", so on the buy path only the side selector
            // moves to index 0 and no base colouring is applied.
            this.setBSColor("B");
            txtBSFlag.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles btnSell press event
        /// </summary>
        private void btnSell_Click(object sender, EventArgs e)
        {

            // "S" passes the filter in setBSColor and reaches base.setBSColor, and then the side
            // selector moves to index 1.
            this.setBSColor("S");
            txtBSFlag.SelectedIndex = 1;
        }

        public override void resetScreen()
        {
            base.resetScreen();
        }

        /// <summary>
        /// Handles keydown event
        /// </summary>
        private void ViewOrderInputGlobal1_FormKeyDown(object sender, KeyEventArgs e)
        {
            // F1 and F2 only show a notice that names a shortcut. No order action is taken here,
            // and other keys are ignored.
            if (e.KeyCode == Keys.F1)
            {
                form.notice("재매수 : CTRL + 7");
            }
            else if (e.KeyCode == Keys.F2)
            {
                form.notice("재매도 : CTRL + 8");
            }
        }

        private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
            // A new exchange changes the code that _ps_code is derived from, so it is recomputed
            // on every exchange change.
            refreshPSCode();
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            // Returns at once unless debugging is on. A non-string message is turned into its
            // ToString text and passed through once more, so the formatting below always works on
            // a string.
            if (App.Config.isDebug == false) return;

            string msg = a_msg as string;
            if (msg == null)
            {
                debugOut(a_msg.ToString(), a_param);
                return;
            }
            // The same formatted text goes to the form's internal debug output, and the raw
            // message and parameters go to sys.println.
            form.internalDebugErrOut(app.format(msg, a_param));
            sys.println(msg, a_param);
        }

        public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            // The comparison is taken against the current txtExchange value before base.setValue
            // runs. For example, passing the exchange already shown leaves need_refresh_product
            // false, and no order support is reloaded.
            bool need_refresh_product = (this.txtExchange.value != a_exchange);

            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);

            // Runs on every call, whether or not the exchange changed, so _ps_code follows the
            // client account and exchange that were just set.
            this.refreshPSCode();

            if (need_refresh_product)
            {
                // For global product lookups, the basket_order_flag of the exchange row is passed
                // on, or null when ExchangeLookupUtil finds no row. Any other lookup type always
                // passes "Y".
                if (this.txtProduct.lookupType == "GLOBAL_PRODUCT_CODE")
                {
                    DataRow row = lib.common.ExchangeLookupUtil.findRow(a_exchange);
                    MainBase.main.loadExchangeOrderSupport(a_cacc_order_row, (row == null) ? null : DbUtil.format(row["basket_order_flag"]));
                    return;
                }
                MainBase.main.loadExchangeOrderSupport(a_cacc_order_row, "Y");
            }
        }

        /// <summary>
        /// 거래소를 변경할 경우 ps_code를 refresh 한다. 
        /// </summary>
        private void refreshPSCode()
        {
            // Combines the current exchange code with _client_acc_code. It is called from the
            // exchange lookup-changed handler and from setValue.
            _ps_code = app.getPSCode(txtExchange.code, _client_acc_code);

        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
            lookupValidated();
        }
        #endregion


        // Set by sendOrderBefore when it reports a price of zero or less, so that sendOrder stops.
        private bool keyPassPriceInvalid = false;

        /// <summary>
        /// 주문 전송 전 key pass 량과 실제 qty 량의 차이를 보정하기 위해 기존 qty 량보다 적을 경우
        /// diff 한 량으로 pass를 구해 qty 량보다 많도록 한다. 
        /// 
        /// 공제주문 : 매수 : net, loss, 재매수 : net, near
        /// 일반     : 매수 : at
        /// </summary>
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            // qty is read once here and reassigned to 1 when the stop-order adjustment is
            // confirmed, so the net key-pass test below sees the adjusted value.
            var qty = numeric_qty.value;
            string ot = cboOrderType.code;

            // stop order는 gap 1이면 공제 
            if (lib.md.md.TR_CLOSING_BET_KEY_PASS_STOP_ORDER)
            {
                // The stop key pass is parsed from the stop price lookup's code, not from its
                // price value. A non-numeric code makes Convert.ToInt64 throw.
                long stop_key_pass = System.Convert.ToInt64(txtStopPrice.code);
                if (qty <= stop_key_pass)
                {
                    decimal price = txtStopPrice.value;
                    long gap = LongUtil.parseLong(this.marketInfo["tick_gap"]);
                    long ncc = gap;
                    // The quantity is counted in whole gaps and taken off the key pass. For
                    // example, stop_key_pass 10, qty 6 and gap 4 give (6-1)/4 = 1.25, truncated to
                    // 1, so gap_count is 9.
                    long gap_count = stop_key_pass - (long)((qty - 1) / gap);
                    decimal ctr_qty = 1;

                    // A sell moves the target price down gap_count ticks from the stop price, and
                    // a buy moves it up.
                    IntegerCoordinate coor = txtBSFlag.isSell ? txtStopPrice.coor.decrease(gap_count) : txtStopPrice.coor.increase(gap_count);


                    // In this branch ncc is simply the gap. The price pair and the quantity pair
                    // are added only when they differ from the target, so equal values print as
                    // empty.
                    string stop_key_pass_message = app.format("stop order not available, ncc({0}) {1}:{2}, {3}:{4}, {5}, {6}",
                                                              ncc,
                                                              "target price", coor.value, "target qty", gap_count,
                                                              (price == coor.value) ? "" : this.format("{0}-{1}", price, coor.value),
                                                              (ctr_qty == qty) ? "" : this.format("{0}-{1}", qty, ctr_qty)
                                                                );
                    debugOut(stop_key_pass_message);

                    // The stop price and quantity controls are rewritten only when the user
                    // confirms. Declining leaves both unchanged, and the send continues with the
                    // original values.
                    if (ctrl.confirm(this.form.capt("wrn_key_pass"), app.captf("msg_key_pass_confirm", appendWarn(stop_key_pass_message), ctr_qty)))
                    {
                        price = coor.value;
                        qty = ctr_qty; // +-gap의 수량

                        this.txtStopPrice.value = price; // 틱가격 의도적으로 setting 
                        this.numeric_qty.value = qty;    // key pass 략 의도적으로 setting

                        // Conditional orders fail further along when the price is zero or less, so
                        // that case is reported here and the send stopped.
                        if (price <= 0) // 기존에 0보다 작은지를 체크하지 않고 전송했는데 조건부는 단가가 작으면 error 가 나도록 backbone 이 되어 있다
                        {
                            m.err(EC.MTS_ERR_INVALID_PRICE);
                            keyPassPriceInvalid = true;
                        }
                    }
                }
            }


            // This check runs on every send, after any stop adjustment, with whatever is keyed
            // into the net key pass field.
            decimal keypass_net = numKeyPassNet.value;

            // 키인한 공제 양으로 공제(net, near) 여부를 확인
            if (qty < keypass_net)
            {
                decimal price = txtPrice.value;
                // The first altered other price is compared with the entered price below to count
                // gap steps.
                decimal other_price = a_info.altered_other_prices[0];
                long gap = LongUtil.parseLong(this.marketInfo["tick_gap"]);

                long stock = LongUtil.parseLong(this.marketInfo["stock"]);
                // stock and gap are longs, so ncc truncates. For example, stock 100 and gap 30
                // give 3. It is used only in the debug message.
                long ncc = stock / gap;  // no_of_ctrl_counter

                string msg = app.format("gap:{0}, ncc:{1} OT:{2} Cond:{3},  {4} -> {5}", gap, ncc, ot, a_info.altered_cond, keypass_net, qty);
                debugOut(msg);

                bool isFixed = false;
                long ctrl_qty = 0;

                if (ot == "3" /*지정가*/ && (a_info.altered_cond == "NH" || a_info.altered_cond == "NQ" || a_info.altered_cond == "NM")) //일반
                {
                    // KeyPass.getValue(gap) is doubled. ctrl_qty keeps this value only for the
                    // debug line printed when no branch confirms.
                    long tick_value = lib.mnemonic.KeyPass.getValue(gap) * 2; //1 tick의 가치는 목록에서 gap의 2배. (gap 10은 위 목록의 경우 5이지만 1margin의 가치는 50)
                    // Counts whole gaps below the quantity. For example, qty 7 and gap 3 give
                    // (7-1)/3 = 2 steps.
                    long count = (long)((qty - 1) / gap);
                    ctrl_qty = tick_value;

                    // Counts the gaps between the two prices in the direction of the side. For
                    // example, a sell at 105 against 100 with gap 2 gives 2.5, truncated to 2.
                    long count_gap3 = (long)((a_info.bs == "S" ? price - other_price : other_price - price) / gap);

                    // With no other price, the order price steps down count ticks. Otherwise it
                    // steps up. The other-price target always steps up by count_gap3.
                    IntegerCoordinate coor = other_price == 0 ? txtPrice.coor.decrease(count) : txtPrice.coor.increase(count);
                    IntegerCoordinate coor3 = txtPrice.coor.increase(count_gap3);

                    string msg2 = app.format("실제 주문 공제가격 계산 : ({0}) {1}-{2}", count, price, coor.value);
                    string msg3 = app.format("original 옵션 가격 계산 : ({0}) {1}-{2}", count_gap3, price, coor3.value);

                    // Each calculation appears as a warning in the confirmation only when
                    // keypass_net differs from it: msg2 against the entered price, msg3 against
                    // the coor3 target.
                    if (ctrl.confirm(app.captf("msg_net_key_pass_confirm", keypass_net, (keypass_net == price ? "" : appendWarn(msg2)), (keypass_net == coor3.value ? "" : appendWarn(msg3)))))
                    {
                        // The override is used only when the target is positive and differs from
                        // what was keyed. For NM, the order price is subtracted from the
                        // overridden quantity. The matching key pass field then takes coor.value:
                        // NH goes to net, NQ to loss, and NM to near.
                        if (coor3.value > 0 && keypass_net != coor3.value)
                        {
                            a_info.override_lookup_code = true;
                            a_info.overrided_price = coor3.value;
                            a_info.overrided_qty = coor.value - (a_info.altered_cond == "NM" ? price : 0); // at/net/near로 구분되속 주문 가격 오버라이드

                            if (a_info.altered_cond == "NH")
                                this.numKeyPassNet.value = coor.value;
                            else if (a_info.altered_cond == "NQ")
                                this.numKeyPassLoss.value = coor.value;
                            else
                                this.numKeyPassNear.value = coor.value;
                        }
                        else
                        {
                            a_info.override_lookup_code = false;
                            a_info.overrided_price = 0;
                            a_info.overrided_qty = 0;
                        }

                        // A negative quantity reports an error and returns without setting
                        // keyPassPriceInvalid. sendOrder then goes on to its own quantity check.
                        if (qty >= 0)
                            this.numeric_qty.value = qty;
                        else
                        {
                            m.err(EC.MTS_ERR_INVALID_QTY);
                            return;
                        }
                        isFixed = true;
                    }
                }
                else if (ot == "P" && (a_info.altered_cond == "NH" || a_info.altered_cond == "NQ" || a_info.altered_cond == "NM")) //일반 조건부
                {
                    // The conditional branch uses the same count of whole gaps, but ctrl_qty is
                    // the gap itself.
                    long count = (long)((qty - 1) / gap);
                    ctrl_qty = gap;

                    long stop_count = (long)((a_info.bs == "S" ? price - other_price : other_price - price) / gap);

                    // This zeroes stop_count exactly when the difference is positive. For example,
                    // a buy at 100 with gap 2 keeps -2 when the other price is 96, but gets 0
                    // instead of 2 when it is 104.
                    if ((a_info.bs == "B" && other_price > price) || (a_info.bs == "S" && other_price < price))
                    {
                        stop_count = 0;
                    }

                    // The order price always steps down here. The stop target steps up from the
                    // stop price by stop_count.
                    IntegerCoordinate coor = txtPrice.coor.decrease(count);
                    IntegerCoordinate coorStop = txtStopPrice.coor.increase(stop_count);

                    // The same calculations go to the debug output whether or not the user later
                    // confirms.
                    debugOut(app.format("실제 주문 공제가격 계산 : {0}-{1} ", price, coor.value));
                    debugOut(app.format("original 옵션 가격 계산 : {0}-{1} ", price, coorStop.value));

                    string msg2 = app.format("실제 주문 공제가격 계산 : ({0}) {1}-{2} ", count, price, coor.value);
                    string msg3 = app.format("original 옵션 가격 계산 : ({0}) {1}-{2} ", stop_count, price, coorStop.value);

                    if (ctrl.confirm(app.captf("msg_net_key_pass_confirm", keypass_net, keypass_net == price ? "" : appendWarn(msg2), keypass_net == coorStop.value ? "" : appendWarn(msg3))))
                    {
                        // The override is used only when the stop target is positive and differs
                        // from keypass_net. Here the quantity override takes the stop target and
                        // the price override takes the stepped order price, the reverse of the
                        // limit branch. The key pass field is picked by condition as before.
                        if (coorStop.value > 0 && keypass_net != coorStop.value)
                        {
                            a_info.override_lookup_code = true;
                            a_info.overrided_qty = coorStop.value;
                            a_info.overrided_price = coor.value;

                            if (a_info.altered_cond == "NH")
                                this.numKeyPassNet.value = coor.value;
                            else if (a_info.altered_cond == "NQ")
                                this.numKeyPassLoss.value = coor.value;
                            else
                                this.numKeyPassNear.value = coor.value;
                        }
                        else
                        {
                            a_info.override_lookup_code = false;
                            a_info.overrided_price = 0;
                            a_info.overrided_qty = 0;
                        }

                        if (qty >= 0)
                            this.numeric_qty.value = qty;
                        else
                        {
                            m.err(EC.MTS_ERR_INVALID_QTY);
                            return;
                        }
                        isFixed = true;
                    }
                }

                // A price of zero or less is only reported, and the send stopped, when neither
                // branch confirmed an adjustment.
                if (!isFixed)
                {
                    // ctrl_qty stays 0 when neither branch matched the order type and condition.
                    // For example, order type "3" with another condition logs 0 here.
                    if (price <= 0)
                    {
                        debugOut("가격 : {0}, 세팅할 최소 수량 : {1} ", price, ctrl_qty);
                        m.err(EC.MTS_ERR_INVALID_PRICE);
                        keyPassPriceInvalid = true;
                    }
                }
            }
        }

        /// <summary>
        /// 국내는 SELL일때만 센드 버튼을 막는다. nonlocal일때는 sendorder가 오버라이드 되므로 여기서 막을 필요가 없다
        /// </summary>
        protected virtual bool isLocalMarket(string a_exchange_code)
        {
            //국내(exchange:NA; exchange:KR; equals:NA-KR)
            if (MainBase.main.nonlocal_exchange_list.equalsNameWhiteSpace(a_exchange_code, "NA", "KR"))
            {
                // True only when the exchange list matches the code against NA and KR. It is
                // virtual, and sendOrder uses it to choose the holiday check over the closed-time
                // check.
                return true;
            }

            return false;
        }

        private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
        {
            // Only sell orders are handled. A buy leaves isBasketSupport as it was.
            if (txtBSFlag.toBS != "S") return;

            //sending_option["n_s"], sell, basket disable
            string s = MainBase.main.getChildFormProperty(lib.code.MTSMDICode.PFANY_CLT01021ViewOrderInput, "N_S");
            
            // When the child form's N_S property is "Y", basket support follows the condition: it
            // is off for NM and on otherwise. Any other value leaves isBasketSupport unchanged.
            if (s == "Y")
            {
                isBasketSupport = this.viewOrderInputCondition.nc != "NM";            
            }
        }

        override protected void sendOrder()
        {
            // The flag is cleared before each attempt so that a price rejected on an earlier send
            // does not block this one.
            keyPassPriceInvalid = false;
            sendOrderBefore(makeInfo());
            if (keyPassPriceInvalid) return;

            int qty;
            // The decimal quantity must print as an int. For example, 5 passes, while 2.5 or a
            // value above int.MaxValue fails TryParse, and 0 fails the positivity check. Both give
            // the invalid-quantity error.
            if (!int.TryParse(numeric_qty.value.ToString(), out qty) || qty <= 0)
            {
                m.err(EC.MTS_ERR_INVALID_QTY);
                return;
            }

            // Only buys write this trace to the debug output.
            if (txtBSFlag.isBuy)
            {
                form.internalDebugErrOut("sendOrder : ", this.txtOrderCode, iTrnCode, nomBox.value, numeric_qty.value, txtPrice.value);
            }

            // NVM 은 공통화
            if (MainBase.main.nvmInfo.isNvmOrder(this.txtBSFlag.code, this.viewOrderInputCondition.nc,
                                             this.viewOrderInputCondition.na, LongUtil.tryParseInt(nomBox.value, 0),
                                             LongUtil.tryDecParseInt(txtPrice.value, 0), this.txtOrderCode, System.Convert.ToInt64(numeric_qty.value)))
                return;

            // The automatic control-order path can stop the send to ask for a pass phrase or an
            // OTP. The user's input must then be followed by a new sendOrder call.
            if (a_ctrl_order_auto)
            {
                loopPrint("AUTO ConnectStatus:{0}", orderClient.connected);
                // Leaving the order-complete tab is redirected to order input before the
                // connection is checked.
                if (currentTabPage == MTSTabPage.ORDER_COMPLETE) OrderCompleteTabPage = MTSTabPage.ORDER_INPUT;

                loopPrint("    ConnectStatus:{0}", orderClient.connected);

                if (!orderClient.connected) orderClient.connect();

                if (!orderClient.hasPassPhrase)
                {
                    loopPrint("    INPUTPasswordDialog PopUp!!!");
                    getPassPhrase();
                    return;
                }
                if (lib.config.CustConfig.useOtp() && orderOTP.length <= 0)
                {
                    loopPrint("    INPUTOTPasswordDialog PopUp!!!");
                    TryGetOtpValue();
                    return;
                }

                // 호가체크
                if ((MainBase.main.currentTabPage == MTSTabPage.NATION_ORDER_INPUT ||
                     MainBase.main.currentTabPage == MTSTabPage.GLOBAL_ORDER_INPUT) && (MainBase.main.sending_option.getValue("SND3", "") == "Y") && (MainBase.main.sending_option.getValue("RAD1", "") == "Y"))
                {
                    // The quote check applies only on the nation or global order-input tab when
                    // sending options SND3 and RAD1 are both "Y". Both outcomes clear the auto
                    // flag and return. If disabling the button throws, the exception is only
                    // logged and the send carries on below.
                    if (!orderClient.controlNonOrderValidated(MainBase.main.authProgram))
                    {
                        a_ctrl_order_auto = false;

                        // Invoke runs the view switch on the control's UI thread and waits for it
                        // before the button is disabled.
                        this.Invoke((lib.common.MethodDelegate)delegate
                        {
                            MainBase.main.showView(MTSTabPage.GLOBAL_ORDER_INPUT);
                        }, null);

                        try
                        {
                            //주문 재전송을 막기 위해 SendOrder버튼 비활성화(ViewOrderInputAll.updateUIByCurrentStatus에서 이전화면갔다가 현재화면표시할때 재활성화
                            this.btnSend.Enabled = false;

                            return;
                        }
                        catch (System.Exception e)
                        {
                            loopPrint("[error] " + e.ToString());
                        }
                    }
                    else
                    {
                        a_ctrl_order_auto = false;
                        return;
                    }
                }
            }


            // Informs the user of the request with the key pass rendered together with the OTP
            // token.
            m.infof("mts_info_trans_request", keyPass.getHtmlValueWithToken(orderOTP));
            
            // Joins the program and menu ids around a literal marker. For example, program P1 and
            // menu M2 give "P1<ID>M2".
            orderClient.RequestProgram = u.format("{0}<ID>{1}", MainBase.main.authProgram, MainBase.main.authMenuID);

            OrderCommunicator communicator = OrderCommunicator.getOrderCommunicator(iTrnCode, 1);

            // A new info is built here, separate from the one passed to sendOrderBefore.
            OrderInputInfo info = makeInfo();

            // 현지에서 rebuy, resell시 갱신하지 않음. 옛날 것을 사용하게 조건 체크 추가함
            if (keyPass.getValue (SettingUtil.Key_OrderTypeCode) == "J")
            {
            }
            // 공제 주문 반대로 할 경우에 기존 유동주문선읜 오버라이드 하지 않음
            else if (  (txtBSFlag.SelectedIndex == 0 && this.txtAltBS.Text == "S") ||
                      (txtBSFlag.SelectedIndex == 1 && this.txtAltBS.Text == "B") ||
                       lib.config.CustConfig.uses("USE_DIFF_NET_NEAR_PRICE") == "N" )
            {                
                // Overrides are applied when the selected side disagrees with txtAltBS, or when
                // USE_DIFF_NET_NEAR_PRICE is "N". An order type code of "J" skips them entirely.
                info.override_bs = true;
                info.overrided_bs = this.txtAltBS.Text;
                info.override_cond = true;
                info.overrided_cond = this.txtAltCond.Text;
                info.override_price_type = true;
                info.overrided_price_type = this.txtAltPT.Text;
                info.override_seq = true;

                long nom = LongUtil.parseLong(nomBox.value);
                long qty2 = LongUtil.parseLong(numeric_qty.value);
                // With indirect orders on, the control count and control quantity also depend on
                // ordType.
                if (lib.config.CustConfig.uses("USE_INDIRECT_ORDER") == "Y")
                {
                    info.num_ctrl = SettingUtil.getNCC(nom, qty2, ordType);
                    info.ctrl_qty = SettingUtil.getQty(nom, qty2, ordType);
                }
                else
                {
                    info.num_ctrl = SettingUtil.getNCC(nom, qty2);
                    info.ctrl_qty = SettingUtil.getQty(nom, qty2);
                }

            }

            // Every send that reaches this point runs the closing price kind check, whichever
            // override path was taken.
            info.checkClosingPriceKind();


            if (lib.config.CustConfig.uses("USE_CHECK_CLOSING_ORDER") == "Y")
            {
                object[] ret = null;
                // "국내거래소는 오후 1시부터 익일 9시까지는 종가가 없음으로 T-day(D-day)로 종가주문이 생성됨".
                if (isLocalMarket(this.txtExchange.code))
                {
                    // Local markets get the exchange holiday check, and other markets the
                    // closed-time check with the investment date. Both use condition kind "Z".
                    ret = lib.common.CommonUtil.checkExchangeHoliday(this.exchangeCode, info.cond, "Z");
                }
                else
                {
                    ret = lib.common.CommonUtil.checkCurentClosedTime(this.seeMarketCode, info.invest_date, info.cond, "Z");
                }


                // ret[1] holds a message key. Only the two no-closing keys lead to a confirmation
                // that shows ret[0], and declining it cancels the send. Any other non-null key
                // lets the order go through.
                if (ret[1] != null)
                {
                    if ((string)ret[1] == "msg_no_close_price_and_confirm_order_order_www" || (string)ret[1] == "msg_no_closing_today_and_confirm_order")
                    {
                        if (ctrl.confirm(app.captf("msg_no_close_price_and_confirm_order", ret[0])))
                        {
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }

            // Hands the built info and communicator to the inherited two-argument sendOrder.
            sendOrder(info, communicator);
        }


        protected void forceSetBSColor(string a_bs)
        {
            // Sets the side directly, bypassing the "B" filter in setBSColor, so a buy also
            // updates the selector and the price label.
            txtBSFlag.setValue(a_bs);

            setCrtPriceLabelText();
        }

        protected override void setBSColor(string a_bs)
        {
            // Null and "B" are ignored, so only other codes, such as "S", reach the base
            // colouring.
            if (a_bs == null || a_bs == "B") return;

            base.setBSColor(a_bs);
        }




        /// <summary>
        /// 미국 상품확인. mts_flag=21:US세션재개 진입 --> 21:US세션진입으로 변경
        /// </summary>
        private void txtProduct_LookupValueChanging(object sender, lib.ui.events.LookupValueChangingEventArgs e)
        {
            // An order without CTR cancels the change and warns, but the method does not return,
            // so the US checks below can warn again.
            if (lib.mnemonic.KeyPass.isNoCTROrder(this.keyPass))
            {
                e.Cancel = true;
                form.warning("msg_invalid_noctr_order", true);
            }

            // Only products on the US exchange are checked against the stop ticker list.
            if (this.txtExchange.code != "US")
                return;


            lib.portal.MessageInfo msg_info = lib.portal.MessageInfo.createMessageInfo("/Config/UNCode/UNCode.xml");

            lib.portal.MessageItem item = msg_info.getMessageItem(lib.code.Code.UN_US_STOP_TICKER_URL_TITLE, true);

            // A "none" title returns unless USE_US_SESSION_CHECK is "Y". With the check on, a
            // cached country holiday logs and returns, and no holiday falls through to the list
            // check. Any other title goes straight to the list.
            if (item.title == "none")
            {
                if (form.config.uses("USE_US_SESSION_CHECK") == "Y")
                {
                    bool isHoliday = lib.cache.CacheStore.getBoolean("countryHoliday", 1);
                    if (isHoliday)
                    {
                        form.internalDebugErrOut("[value:" + item.value + "] [url:" + item.url + "] [msg_title:" + msg_info.getMessageItem("msg_title") + "]" + "DFeeder will do nothing!! and USHoliday td is true");
                        return;
                    }
                }
                else
                    return;
            }

            // Each CRLF-separated line of the item value is read as a product code and a price.
            // Lines with fewer than two comma fields are skipped.
            string[] mtss = item.value.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // At most one line decides. A matching line returns or breaks, and a line for another
            // code breaks unless the current code appears later in the list. An empty list changes
            // nothing.
            for (int i = 0; i < mtss.Length; i++)
            {
                string[] tmp = mtss[i].Trim().Split(',');
                if (tmp.Length >= 2)
                {
                    if (tmp[0] == txtProduct.code)
                    {
                        // Convert.ToDecimal parses with the current culture. For example, a line
                        // whose code is the current product and whose price equals txtPrice.value
                        // returns and lets the change go ahead.
                        decimal trgt_price = System.Convert.ToDecimal(tmp[1]);
                        if (trgt_price == txtPrice.value)  //해당 종목코드와 타켓주문 price 에 해당되는 value 가 매칭 된다면 타켓팅 주문 가능.
                        {
                            return;
                        }
                        else if (item.value == "10000")
                        {
                            // Here the whole item value, not the line's price, is compared with
                            // "10000". In that case the grid is cleared and the lookup change is
                            // still allowed.
                            form.warning("msg_invalid_invest_time", false, "PG_ORD");
                            Cancel_gridView();
                            break;
                        }
                        else
                        {
                            form.warning("msg_invalid_invest_time", false, "PG_ORD");
                            e.Cancel = true;
                            break;
                        }
                    }
                    else
                    {
                        // For a code that does not match, the handling is the reverse of the
                        // matching branch: any value other than "10000" clears the grid, and
                        // "10000" cancels the lookup. A code listed on another line is left to
                        // that line.
                        if (Array.Exists(mtss, line => { string[] f = line.Trim().Split(','); return f.Length >= 2 && f[0] == txtProduct.code; }))
                            continue;
                        if (item.value != "10000")
                        {
                            form.warning("msg_invalid_invest_time", false, "PG_ORD");
                            Cancel_gridView();
                            break;
                        }
                        else
                        {
                            form.warning("msg_invalid_invest_time", false, "PG_ORD");
                            e.Cancel = true;
                            break;
                        }
                    }
                }
            }

        }
    }
}

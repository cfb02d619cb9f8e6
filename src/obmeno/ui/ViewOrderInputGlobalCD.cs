/*
 * An order entry screen built on ViewOrderInputAll that adjusts the inherited controls for
 * exchange-aware orders. initializeUI hides the force-sell box, sets delegate fields for client
 * users and shows routing only for exchanges that isLocalMarket does not count as local. Changes
 * to exchange, product and routing re-derive the trade condition, the product's P/S code and the
 * trade-type reference table. sendOrderBefore copies that P/S code and the force-sell choice into
 * the outgoing order. setValue fills the form from outside and then locks it, and buy/sell
 * colouring goes through forceSetBSColor and setBSColor.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using lib.core;
using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.util;
using lib.client;
using obmeno.std;
using obmeno.ui;
using obmeno.control;
using obmeno.core;
using obmeno.order;
using lib.dal;
using obmeno.dynamic;
using obmeno.price;
using obmeno.dde;
using System.Drawing.Imaging;
using System.Drawing;
using lib.util.alerts;
using lib.net.conn;
using lib.net.protocols;
using System.Collections.Generic;

namespace obmeno.ui
{
    public class ViewOrderInputGlobalCD : ViewOrderInputAll
    {
        #region designer
        public ViewOrderInputGlobalCD()
            : base()
		{
            this.InitializeComponent();
		}


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Diealignr generated code
        /// <summary>
        /// Only changes the position, visibility and appearance of controls laid out by the base
        /// class and wires this class's handlers; layout is suspended around the changes so they
        /// apply in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiCondition.SuspendLayout();
            this.panelOrderType.SuspendLayout();
            this.uiPanelBuySell.SuspendLayout();
            this.groupBoxTradeType.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiPanelBottom.SuspendLayout();
            this.groupOther.SuspendLayout();
            this.panel3.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.uiPanelInputLeft.SuspendLayout();
            this.uiPanelMiddle2.SuspendLayout();
            this.uiPanel6.SuspendLayout();
            this.uiPanelAutoTrading.SuspendLayout();
            this.panelCombi.SuspendLayout();
            this.panelOption.SuspendLayout();
            this.panelStockOption.SuspendLayout();
            this.panelExpiryDate.SuspendLayout();
            this.panelQty.SuspendLayout();
            this.uiPanel9.SuspendLayout();
            this.uiPanelMiddle1.SuspendLayout();
            this.panelOrderTypeBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBuy
            // 
            this.btnBuy.Appearance = obmeno.ui.ButtonAppearance.BuyIcon;
            this.btnBuy.Location = new System.Drawing.Point(0, 5);
            this.btnBuy.Size = new System.Drawing.Size(118, 30);
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Appearance = obmeno.ui.ButtonAppearance.SellIcon;
            this.btnSell.Location = new System.Drawing.Point(138, 5);
            this.btnSell.Size = new System.Drawing.Size(118, 30);
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // txtChangeSize
            // 
            this.txtChangeSize.Visible = false;
            // 
            // label24
            // 
            this.label24.Visible = false;
            // 
            // uiCondition
            // 
            this.uiCondition.Location = new System.Drawing.Point(0, 0);
            // 
            // viewOrderInputCondition
            // 
            this.viewOrderInputCondition.Location = new System.Drawing.Point(4, 5);
            this.viewOrderInputCondition.Size = new System.Drawing.Size(231, 20);
            this.viewOrderInputCondition.ConditionChanged += new System.EventHandler(this.viewOrderInputCondition_ConditionChanged);
            // 
            // btnTradeType0
            // 
            this.btnTradeType0.Appearance = obmeno.ui.ButtonAppearance.Tradingcode;
            // 
            // uiDividerHorizontal2
            // 
            this.uiDividerHorizontal2.Dock = System.Windows.Forms.DockStyle.None;
            // 
            // uiPanel6
            // 
            this.uiPanel6.Size = new System.Drawing.Size(281, 396);
            // 
            // btnTradeType5
            // 
            this.btnTradeType5.Appearance = obmeno.ui.ButtonAppearance.Tradingcode;
            // 
            // btnTradeType3
            // 
            this.btnTradeType3.Appearance = obmeno.ui.ButtonAppearance.Tradingcode;
            // 
            // txtRouting
            // 
            this.txtRouting.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.txtRouting_LookupValueChanged);
            // 
            // txtProduct
            // 
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
            // 
            // txtExchange
            // 
            this.txtExchange.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.txtExchange_LookupValueChanged);
            // 
            // label28
            // 
            this.label28.Visible = false;
            // 
            // cbForceSell
            // 
            this.cbForceSell.CheckedChanged += new System.EventHandler(this.cbForceSell_CheckedChanged);
            // 
            // uiPanelOtherNon
            // 
            this.uiPanelOtherNon.Visible = false;
            // 
            // checkBoxSingleUse
            // 
            this.checkBoxSingleUse.Location = new System.Drawing.Point(8, 65);
            // 
            // ViewOrderInputGlobalCD
            // 
            this.Name = "ViewOrderInputGlobalCD";
            this.Size = new System.Drawing.Size(704, 502);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputGlobalCD1_FormKeyDown);
            this.uiCondition.ResumeLayout(false);
            this.panelOrderType.ResumeLayout(false);
            this.uiPanelBuySell.ResumeLayout(false);
            this.groupBoxTradeType.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiPanelBottom.ResumeLayout(false);
            this.groupOther.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanelInputLeft.ResumeLayout(false);
            this.uiPanelMiddle2.ResumeLayout(false);
            this.uiPanel6.ResumeLayout(false);
            this.uiPanelAutoTrading.ResumeLayout(false);
            this.panelCombi.ResumeLayout(false);
            this.panelOption.ResumeLayout(false);
            this.panelStockOption.ResumeLayout(false);
            this.panelExpiryDate.ResumeLayout(false);
            this.panelExpiryDate.PerformLayout();
            this.panelQty.ResumeLayout(false);
            this.panelQty.PerformLayout();
            this.uiPanel9.ResumeLayout(false);
            this.uiPanelMiddle1.ResumeLayout(false);
            this.panelOrderTypeBottom.ResumeLayout(false);
            this.panelOrderTypeBottom.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        #endregion

        #region UserEvents

        public override void initializeUI()
        {
            base.initializeUI();

            // The force-sell box is hidden and cleared, so orderStyle is "0" unless the box is
            // checked later.
            this.cbForceSell.Visible = false;
            this.cbForceSell.Checked = false;

            this.portfolioName = UIPortfolioName;
            this.balanceValue = UIBalanceValue;

            // For users in the Client category, the read-only state of the delegate fields follows
            // Client.SP_WRITE; other categories leave these fields as the base set them.
            if( Client.getInstance().getCategoryName().Equals("Client", StringComparison.OrdinalIgnoreCase ) )
            {
                this.uiTxtDelegateName.ReadOnly = Client.SP_WRITE;
                this.txtDelegateTel.ReadOnly = Client.SP_WRITE;
                this.txtDelegateCitizenID.ReadOnly = Client.SP_WRITE;
            }

            // Local exchanges, including unknown ones, hide single-use and routing; other
            // exchanges show them and restrict the three trade-type lookups to the Cash and T+0
            // types.
            if (this.isLocalMarket(this.txtExchange.UIStringTrimValue) == true)
            {
                this.checkBoxSingleUse.Visible = false;
                this.lblRouting.Visible = false;
                this.txtRouting.Visible = false;
            }
            else
            {
                this.checkBoxSingleUse.Visible = true;
                this.lblRouting.Visible = true;
                this.txtRouting.Visible = true;

                BizDALHelper.addTargetTradeTypeFilter(this.txtTradeType0.btnLookUpBase, new string[2] { "Cash", "T+0" });
                BizDALHelper.addTargetTradeTypeFilter(this.txtTradeType3.btnLookUpBase, new string[2] { "Cash", "T+0" });
                BizDALHelper.addTargetTradeTypeFilter(this.txtTradeType5.btnLookUpBase, new string[2] { "Cash", "T+0" });

            }

            #region condition 초기화

            // Condition controls are reloaded last, after visibility and filters are in place.
            reload(com.renbelix.kospi.ls.Order.CURRENT);

            #endregion
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            try
            {
                forceSetBSColor("B");
            }
            catch (Exception ex)
            {
                // Errors are shown with the form as owner instead of escaping the click.
                BizHelper.showErrorMsgBox(ex, this.FindForm());
            }
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            try
            {
                forceSetBSColor("S");
            }
            catch (Exception ex)
            {
                BizHelper.showErrorMsgBox(ex, this.FindForm());
            }
        }

        public override void resetScreen()
        {
            // The lookups are fetched before the base reset, and both controls must be UILookup,
            // because the as-cast results are used without a null check.
            UILookup productLookup = (this.txtProduct.control as UILookup);
            UILookup exchangeLookup = (this.txtExchange.control as UILookup);
            base.resetScreen();
            // Removing fixedRow lifts any pin to a single row; then the exchange goes back to the
            // current culture's default and input is unlocked.
            productLookup.m_fixedFilters.Remove("fixedRow");
            exchangeLookup.m_fixedFilters.Remove("fixedRow");
            this.txtExchange.setLookupRows(null);
            this.txtExchange.setLookupValue(StringResources.CurrentCulture.Exchange);
            this.readOnlyOrderInput(false);
            setInputMethod("WARRANT");
        }

        private void ViewOrderInputGlobalCD1_FormKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+B and Ctrl+S choose the side, but only when the client reports isLocal.
            if (e.Control == true && Client.getInstance().isLocal)
            {
                switch(e.KeyCode)
                {
                    case Keys.B:
                        this.forceSetBSColor("B");
                        break;
                    case Keys.S:
                        this.forceSetBSColor("S");
                        break;
                }
            }
        }

        private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
            // A new exchange can change the trade condition and the P/S code, so both are
            // recomputed before the misc section is refreshed for that exchange.
            this.refreshTradeCond();
            this.refreshPSCode();
            this.refreshMiscSection(this.txtExchange.UIStringTrimValue);
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
            BizHelper.debugOut(string.Format(a_msg.ToString(), a_param), "ViewOrderInputGlobal");
        }

        public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code,
            string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            debugOut(" setValue 시작 : {0}", a_product_code);

            // Each lookup value is set and then read back; if the box does not end up showing
            // exactly the given code, the call throws before anything is locked.
            if ( string.IsNullOrEmpty(a_product_code) == false )
            {
                txtProduct.setLookupValue(a_product_code);
                if (txtProduct.UIStringTrimValue != a_product_code)
                    throw new Exception(a_product_code + " is invalid product code.");
            }

            // a_bs must equal one of the current culture's six side strings. Credit is cleared
            // first, so plain Buy and Sell end uncredited while BuyShort and SellShort set it; for
            // example, SellShort clicks Sell and checks credit. Any other value throws.
            rbCredit.Checked = false;
            if (a_bs.Equals(StringResources.CurrentCulture.Buy))
                this.btnBuy.PerformClick();
            else if (a_bs.Equals(StringResources.CurrentCulture.BuyLong))
                this.btnBuy.PerformClick();
            else if (a_bs.Equals(StringResources.CurrentCulture.BuyShort ))
            {
                this.btnBuy.PerformClick();
                rbCredit.Checked = true;
            }
            else if (a_bs.Equals(StringResources.CurrentCulture.Sell))
                this.btnSell.PerformClick();
            else if (a_bs.Equals(StringResources.CurrentCulture.SellLong ))
            {
                this.btnSell.PerformClick();
                rbCredit.Checked = false;
            }
            else if (a_bs.Equals(StringResources.CurrentCulture.SellShort ))
            {
                this.btnSell.PerformClick();
                rbCredit.Checked = true;
            }
            else
                throw new Exception(a_bs + " is invalid B/S.");

           
            // A non-empty account code for which getClientAccCode then returns null is rejected.
            setInputClientAccCode(null, a_client_acc_code);
            if (string.IsNullOrEmpty(a_client_acc_code) == false && this.getClientAccCode() == null)
                throw new Exception(a_client_acc_code + " is invalid client account code.");

            // When no exchange is given, the exchange already on screen determines the order-type
            // choice set in the combo.
            string exchange = null;
            if (string.IsNullOrEmpty(a_exchange) == false)
            {
                this.txtExchange.setLookupValue(a_exchange);
                debugOut(string.Format("{0}, {1}", this.txtExchange.UIStringTrimValue, a_exchange));
                if (this.txtExchange.UIStringTrimValue != a_exchange)
                    throw new Exception(a_exchange + " is invalid exchnage code.");

                exchange = a_exchange;
            }
            else
                exchange = this.txtExchange.UIStringTrimValue;

            this.uiPartComboSetValue(this.uiOrderCombo2, exchange, a_order_type);
            this.txtQty.Text = Convert.ToString(a_qty);
            this.txtPrice1.Text = Convert.ToString(a_price);

            debugOut(" setValue 직전 : {0}", a_product_code);

            // With a chased-order row, a given product code must match one of its
            // t_cacc_order_product child rows, ignoring case; with no product code the check is
            // skipped and the row is applied as it is.
            if( a_cacc_order_row != null )
            {
                if (string.IsNullOrEmpty(a_product_code) == false)
                {
                    bool foundProduct = false;
                    DataRow[] products = a_cacc_order_row.GetChildRows("t_cacc_order_product");
                    for (int i = 0; i < products.Length; ++i)
                    {
                        if (DataSetHelper.getStringFieldData(products[i], "product_code").Equals(a_product_code, StringComparison.OrdinalIgnoreCase) == false)
                            continue;
                        foundProduct = true;
                        break;
                    }
                    if (foundProduct == false)
                        throw new Exception(string.Format("Order setting for {0} doesn't contain {1} product.", a_cacc_order_row["cacc_id"], a_product_code));
                }
                setChasedOrder(a_cacc_order_row);
            }

            debugOut(" setValue 직후 : {0}", a_product_code);

            // Once the values are in, price, quantity, order type, exchange, account and product
            // are locked and reset and close are disabled, so the filled order cannot be edited on
            // screen.
            viewOrderInputCondition.setCondition(a_condition);
            this.kcbPriceControl.Enabled = false;
            btnPriceCheck.Enabled = false;
            txtQty.EditTextMode = EditTextMode.ReadOnly;
            txtPrice1.EditTextMode = EditTextMode.ReadOnly;

            this.uiOrderCombo2.Enabled = false;
            this.uiOrderCombo2.ReadOnly = true;
            this.txtExchange.EditTextMode = EditTextMode.ReadOnly;
            this.txtClientAccCode.EditTextMode = EditTextMode.ReadOnly;
            this.txtProduct.EditTextMode = EditTextMode.ReadOnly;
            this.panelProFile.Visible = false;
            this.panel1.Visible = false;
            this.btnReset.Enabled = false;
            this.btnClose.Enabled = false;

            setLkPriceValue();

            debugOut(" setValue 끝 : {0}", a_product_code);
        }

        /// <summary>
        /// Derives psCodeApply, which sendOrderBefore sends with the order; with no product
        /// selected it returns early and keeps the previous value.
        /// </summary>
        private void refreshPSCode()
        {
            string exchange = this.txtExchange.UIStringTrimValue;
            DataRow product = this.txtProduct.getLookupRow();
            if (product == null)
                return;

            // A temporary master row holding the product code and exchange lets the global
            // condition produce a row filter for those values; the row is removed again at the
            // end.
            DataRow dr = DataSetHelper.createMasterRow(this.viewOrderInput_32040.m_dataSetName);
            dr["p_s_code"] = DataSetHelper.getStringFieldData(product, "product_code");
            dr["exchange_code"] = exchange;
            ConditionNode node = this.viewOrderInput_32040.m_globalCondition.toRowConditionNode();
            string cond = node.calcSubCondition(dr);

            DataView product_ps_code_dv = new DataView(this.viewOrderInput_32040.m_dataSetDs.Tables["p_s_code"]);
            product_ps_code_dv.RowFilter = cond;

            Debug.WriteLine("xxxxx1");
            foreach (DataRow row in product_ps_code_dv.Table.Rows)
            {
                Debug.WriteLine("yyyyyy: GP::" + "P_S::" + DataSetHelper.getStringFieldData(row, "p_s_code") + "::* to '" + DataSetHelper.getStringFieldData(DataSetHelper.getParentRow(row), "p_s_code"));
            }

            Debug.WriteLine("xxxxx2");

            // The parent of the first matching row supplies the P/S code; no match clears it, and
            // sendOrderBefore then sends full composition.
            if ( product_ps_code_dv.Count > 0 )
            {
                this.psCodeApply = DataSetHelper.getStringFieldData(DataSetHelper.getParentRow(product_ps_code_dv[0].Row), "p_s_code");

            }
            else
            {
                this.psCodeApply = null;
            }

            dr.Table.Rows.Remove(dr);
        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
            // Validated fires after the product box passes validation, so the P/S code follows the
            // product that was entered.
            this.refreshPSCode();
        }

        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            base.sendOrderBefore(a_info);

            // Only orders with tradingForm above zero carry a composition: "F" when no P/S code
            // applies, or "P" together with the code when one does.
            if (a_info.tradingForm > 0)
            {
                if (this.psCodeApply == null)
                {
                    debugOut("XXX PSCODE FULL");
                    a_info.composition = "F";   // show full field
                }
                else
                {
                    debugOut("XXX PSCODE REDUCE");
                    a_info.pscode = this.psCodeApply;
                    a_info.composition = "P";
                }
            }

            // orderStyle is "1" for a forced sell and "0" otherwise.
            a_info.orderStyle = this.cbForceSell.Checked == false ? "0" : "1";
        }

        protected virtual bool isLocalMarket(string a_exchange_code)
        {
            // An exchange missing from the feed manager counts as local, as does exchange_type L
            // in any case; every other exchange is treated as foreign.
            DataRow exchange_row = Client.getInstance().feedManager.getExchange(a_exchange_code);

            if (exchange_row == null)
                return true;

            if (DataSetHelper.getStringFieldData(exchange_row, "exchange_type").Equals("L", StringComparison.OrdinalIgnoreCase) == true)
                return true;

            return false;
        }

        private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
        {
            debugOut("Condition changed : {0}", this.viewOrderInputCondition.getPrimaryCondition());
            // Maps the primary condition onto the order-type combo: IOC becomes IO, FOK becomes
            // FO, and anything else becomes OO.
            if (this.viewOrderInputCondition.getPrimaryCondition().Equals("IOC"))
            {
                this.uiOrderCombo2.setValue("IO");
            }
            else if (this.viewOrderInputCondition.getPrimaryCondition().Equals("FOK"))
            {
                this.uiOrderCombo2.setValue("FO");
            }
            else
            {
                this.uiOrderCombo2.setValue("OO");
            }
        }

        protected override void sendOrder()
        {
            base.sendOrder();
        }

        protected void forceSetBSColor(string a_bs)
        {
            // Acts only when btnBuy is disabled or in design mode. Any side string starting with S
            // selects SELL_LONG and all others select BUY_LONG, and the colours follow.
            if (this.btnBuy.Enabled == false || this.DesignMode == true)
            {
                selectTab(sender_price2_qty1);
                if (a_bs.StartsWith("S"))
                    viewOrderInput_32040.changeOrderSide(OrderInputSide.SELL_LONG);
                else
                    viewOrderInput_32040.changeOrderSide(OrderInputSide.BUY_LONG);
                this.setBSColor(a_bs);
            }
        }

        protected override void setBSColor(string a_bs)
        {
            // For sell, btnSell's colour is copied to the panels before the button colours change;
            // for buy, the button colours change first and then btnBuy's new colour is copied, so
            // the order of assignments decides each panel's colour.
            if (a_bs.StartsWith("S"))
            {
                this.uiPanelBuySell.BackColor = this.btnSell.BackColor;
                this.groupBoxTradeType.BackColor = this.btnSell.BackColor;
                this.btnBuy.BackColor = SystemColors.Control;
                this.btnSell.BackColor = SystemColors.ButtonFace;
                this.uiColorAbleSection.BackColor = SystemColors.Highlight;
                this.uiPanel6.BackColor = SystemColors.Highlight;
            }
            else
            {
                this.btnBuy.BackColor = SystemColors.ButtonFace;
                this.btnSell.BackColor = SystemColors.Control;
                this.uiPanelBuySell.BackColor = this.btnBuy.BackColor;
                this.groupBoxTradeType.BackColor = this.btnBuy.BackColor;
                this.uiColorAbleSection.BackColor = Color.FromArgb(255, 204, 242);
                this.uiPanel6.BackColor = Color.FromArgb(255, 204, 242);
            }
            // Refresh repaints at once instead of waiting for the next paint cycle.
            this.Refresh();
        }
        #endregion

        #region designer Component
        private void txtProduct_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
        {
        }

        protected override void txtOrderType_ValueChanged(object sender, EventArgs e)
        {
            // A disabled btnBuy gives "S"; when btnBuy is enabled this passes "B", which
            // forceSetBSColor ignores outside design mode.
            forceSetBSColor(this.btnBuy.Enabled == false ? "S" : "B");
        }

        private void txtRouting_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
            // The routing's tradeRefTable value becomes the reference table of all three
            // trade-type inputs before the trading-type radios are toggled.
            txtTradeType0.setRefTable(this.txtRouting.getValue("tradeRefTable"));
            txtTradeType3.setRefTable(this.txtRouting.getValue("tradeRefTable"));
            txtTradeType5.setRefTable(this.txtRouting.getValue("tradeRefTable"));

            this.toggleRadioTradingType();
        }

        private void cbForceSell_CheckedChanged(object sender, EventArgs e)
        {
            this.toggleRadioTradingType();
        }
        #endregion
    }
}

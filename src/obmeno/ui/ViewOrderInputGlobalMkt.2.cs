/*
 * Places one-click market-style orders. The buy and sell handlers fill the order row being edited
 * with the side, a price built from the live ask or bid shifted by the spread box, and the user's
 * default order type for the exchange. They then commit the edit and call sendOrder. resetValue
 * refills the account, product and quantity from lockInfo when their lock boxes are ticked, and
 * the lock handlers disable the matching inputs. The spread box holds a whole step count that buys
 * add and sells subtract, and the minus button never takes it below zero.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using lib.client;
using lib.exception;
using lib.util;
using lib.core;
using lib.service;
using lib.ui;
using lib.ui.control;
using lib.common;
using lib.info;

using obmeno.order;
using obmeno.control;
using obmeno.pricefeed;
using obmeno.info;
using obmeno.ui;


namespace obmeno.ui
{
    public partial class ViewOrderInputGlobalMkt : ViewOrderInputAll
    {
        /// <summary>
        /// Both click handlers use this checker to turn the product's decimal denominator, ps_code,
        /// sub type, reference price and signed spread into the order price.
        /// </summary>
        private PriceSpreadChecker priceChecker = new ClientPriceSpreadChecker();

        #region Private UI Control
        private UIButton btnSpreadAdd1;
        private UIButton btnSpreadMinus1;
        private UIButton btnBuy;
        private UIButton btnSell;
        private UILabel uiLabel11;
        private UINumericTextBox txtSpread;
        private UILabel uiLabel9;
        private Container components;
        #endregion

        public ViewOrderInputGlobalMkt()
        {
            this.InitializeComponent();
        }

        public override void initializeUI()
        {
            base.initializeUI();
            btnBuy.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
            btnSell.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);

            btnBuy.Text = ClientInfo.msg("Btn.BuyMkt");
            btnSell.Text = ClientInfo.msg("Btn.SellMkt");
        }

        protected override void resetValue()
        {
            base.resetValue();

            // The row is taken before the first endCurrentEdit so the locked quantity below lands
            // in that row; the closing endCurrentEdit commits it.
            DataRow dr = currentEditingRow(dsOrder.orders);
            endCurrentEdit(dsOrder.orders);

            // 延展客戶戶口
            if (this.cbLockCacc.Checked && !Library.isEmpty(lockInfo.client_acc_code))
            {
                txtCacc.setClientAccCode(lockInfo.client_acc_code);
            }
            if (this.cbLockProduct.Checked && !Library.isEmpty(lockInfo.product_code))
            {
                // The exchange code is set on both boxes before setProductCode, so the product box
                // holds the locked exchange ahead of the product code.
                txtExchange.Value = lockInfo.exchange_code;
                txtProduct.exchangeCode = lockInfo.exchange_code;
                txtProduct.setProductCode(lockInfo.product_code);
            }
            // A zero or negative locked quantity counts as no lock value, so the reset quantity
            // stays.
            if (this.cbLockQty.Checked && lockInfo.qty > 0)
            {
                dr["qty"] = lockInfo.qty;
            }
            endCurrentEdit(dsOrder.orders);
        }

        #region Event Handle

        private void changePrice(int a_diff)
        {
            txtPrice.changePrice(a_diff);
            ClientLib.setFocus(this, txtPrice);
        }

        private void changeQty(int a_diff)
        {
            txtQty.changeQty(a_diff);
            ClientLib.setFocus(this, txtQty);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            DataRow drOrder = currentEditingRow(dsOrder.orders);
            drOrder["bs_flag"] = BSFlag.Buy;
            DataRow drProd = txtProduct.productInfo;

            string exchangeCode = drProd["exchange_code"].ToString();

            // Auto Set Priec
            PriceFeedData opv = MTSClientInfo.getPriceFeedData(exchangeCode, drProd["product_code"].ToString());
            // A zero effective ask means there is no usable quote, so the order stops here with an
            // error before a price is written; bs_flag has already been set on the row.
            if (opv.getEffectiveAsk() == 0)
            {
                throw new AppException("Error.NoNominalPrice");
            }
            // Buys add the spread to the ask: with an ask of 100 and a spread of 5, getPrice
            // receives 100 and +5 and applies the product's price-step rules.
            int spread = Library.toInt(this.txtSpread.Value);
            drOrder["price"] = priceChecker.getPrice(Library.toDecimal(drProd["decimal_denom"]), 
                drProd["ps_code"].ToString(), drProd["product_sub_type"].ToString(), opv.getEffectiveAsk(), spread);

            // The order type comes from the user's per-exchange default, and the edit is committed
            // so sendOrder reads the filled row.
            drOrder["order_type"] = MTSClientInfo.getUserExchangeDefaultOrderType(exchangeCode);
            endCurrentEdit(dsOrder.orders);
            sendOrder();
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            DataRow drOrder = currentEditingRow(dsOrder.orders);
            drOrder["bs_flag"] = BSFlag.Sell;
            DataRow drProd = txtProduct.productInfo;
            string exchangeCode = drProd["exchange_code"].ToString();

            // Auto Set Priec
            PriceFeedData opv = MTSClientInfo.getPriceFeedData(exchangeCode, drProd["product_code"].ToString());
            // Sells check the bid instead of the ask and fail the same way when it is zero.
            if (opv.getEffectiveBid() == 0)
            {
                throw new AppException("Error.NoNominalPrice");
            }
            // The spread is negated for sells: with a bid of 100 and a spread of 5, getPrice
            // receives 100 and -5, pricing on the low side of the bid.
            int spread = -Library.toInt(this.txtSpread.Value);
            drOrder["price"] = priceChecker.getPrice(Library.toDecimal(drProd["decimal_denom"]), 
                drProd["ps_code"].ToString(), drProd["product_sub_type"].ToString(), opv.getEffectiveBid(), spread);

            drOrder["order_type"] = MTSClientInfo.getUserExchangeDefaultOrderType(exchangeCode);
            endCurrentEdit(dsOrder.orders);
            sendOrder();
        }

        public override void resetScreen()
        {
            base.resetScreen();
            ClientLib.setFocus(this, txtCacc);
        }

        private void ViewOrderInputGlobal2_FormKeyDown(object sender, KeyEventArgs e)
        {
            // Keys already handled elsewhere are skipped; the buy and sell shortcuts click the
            // buttons, so keyboard orders run the same handlers.
            if (!e.Handled)
            {
                if (e.KeyCode == shortcutKeys.Buy)
                {
                    e.Handled = true;
                    btnBuy.PerformClick();
                }
                else if (e.KeyCode == shortcutKeys.Sell)
                {
                    e.Handled = true;
                    btnSell.PerformClick();
                }
            }
        }

        #endregion

        #region Event

        private void cbLockCacc_CheckedChanged(object sender, EventArgs e)
        {
            lockCheckedChanged(this.txtCacc, cbLockCacc);
        }

        private void cbLockProduct_CheckedChanged(object sender, EventArgs e)
        {
            lockCheckedChanged(this.txtExchange, cbLockProduct);
            lockCheckedChanged(this.txtProduct, cbLockProduct);
        }

        private void cbLockQty_CheckedChanged(object sender, EventArgs e)
        {
            lockCheckedChanged(this.txtQty, cbLockQty);
        }

        private void lockCheckedChanged(Control a_input, CheckBox a_lock)
        {
            // Ticking a lock disables its input so the locked value cannot be edited; unticking
            // enables it again and moves focus there.
            a_input.Enabled = !a_lock.Checked;
            if (a_input.Enabled)
            {
                ClientLib.setFocus(this, a_input);
            }
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
            // findProductInfo returns null when no product matches, and then nothing is logged.
            DataRow dr = this.txtProduct.findProductInfo();
            if (dr != null)
            {
                debugOut("set ps code = " + dr["ps_code"].ToString());
            }
        }

        /** 取得可用MAX Qty */
        private void btnMaxQty_Click(object sender, EventArgs e)
        {
            // Asks the server trading engine for the largest buy quantity for this account, input
            // channel, product and the row's current price, and writes it into qty.
            ITradingEngine te = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
            // Committing first makes the row hold any value still being typed before price is
            // read.
            endCurrentEdit(dsOrder.orders);
            DataRow dr = currentEditingRow(dsOrder.orders);
            DataRow drProd = txtProduct.productInfo;
            decimal qty = te.getMaxBuyQty(txtCacc.clientInfo["client_acc_id"].ToString(), this.getInputChannel(),
                drProd["exchange_code"].ToString(), drProd["product_code"].ToString(),
                Library.toDecimal(dr["price"]));
            dr["qty"] = qty;
            endCurrentEdit(dsOrder.orders);
        }

        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            // Unless the feature flag allows it, these two exchange codes are refused with an
            // error carrying the code; other codes go on to the base checks.
            if (!MTSClientInfo.CurrentFeature.AllowLocalMarketOnGlobalOrderInput)
            {
                if (a_info.exchange_code == "VELTEVEL" || a_info.exchange_code == "HKF")
                {
                    throw new AppException("Error.NotAllowLocalMarket", a_info.exchange_code);
                }
            }

            base.sendOrderBefore(a_info);
        }

        private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
        {
        }

        private void ViewOrderInputGlobal2_SaveBefore(object sender, CancelEventArgs e)
        {
        }

        private void ViewOrderInputGlobal2_Load(object sender, EventArgs e)
        {
        }

        #endregion

        private void btnSpreadMinus1_Click(object sender, EventArgs e)
        {
            // Math.Max keeps the spread at zero or above: 0 minus 1 stays 0. SelectAll and focus
            // leave the new value ready to overtype.
            this.txtSpread.Value = Math.Max(Library.toInt(this.txtSpread.Value) - 1, 0);
            this.txtSpread.SelectAll();
            ClientLib.setFocus(this, this.txtSpread);
        }

        private void btnSpreadAdd1_Click(object sender, EventArgs e)
        {
            // Adding has no upper bound; the value is read back with Library.toInt wherever it is
            // used.
            this.txtSpread.Value = Library.toInt(this.txtSpread.Value) + 1;
            this.txtSpread.SelectAll();
            ClientLib.setFocus(this, this.txtSpread);
        }
    }
}

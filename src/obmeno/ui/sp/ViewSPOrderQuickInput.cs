/*
 * A quick order-entry form built on ViewOrderInput. resetValue and subscribeProduct resolve the
 * product from the exchange, product-group and product pickers. They look it up in static data or
 * in a price-feed quote and fill the last-trade labels and the price. The Buy and Sell buttons set
 * orderInfo.bs and then call sendOrder. setBSColor paints the buy, sell and join controls from
 * their checked state. A change in the join tick text compares the buy and sell join counts with
 * threshold and clicks a join button, which forwards to Buy or Sell. Keyboard shortcuts from the
 * shared setting route to the same actions. The locked property always reads true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using Dapfor.Net.Data;
using obmeno.order;
using lib.auth.station;
using Dapfor.Net.Core;
using mts.core;
using System.Drawing.Drawing2D;
using lib.ui.dataview;
using obmeno.pricefeed;

namespace obmeno.ui.sp
{
    public partial class ViewSPOrderQuickInput : ViewOrderInput, IViewSP
    {
        public class SPSetting {
        }

        public ViewSPOrderQuickInput()
            : base()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
            //下面程式不宜放在 initializeUIForm(), 會造成 tab key moving 順序錯誤
            base.initializeUI();

            // Both error codes are stored by their string names in _ignoreErrors, after
            // base.initializeUI has run.
            _ignoreErrors.Add(ORDER_ERROR.InvalidPriceCCYIsLocked.ToString());
            _ignoreErrors.Add(ORDER_ERROR.PriceOutOfBuySellRange.ToString());

            // The hook is virtual and empty here; subclasses can override it to add caption
            // buttons.
            addCaptionButton();
        }

        public virtual void addCaptionButton()
        {
        }

        /// <summary>
        /// The getter always returns true and the setter discards the value, so the form always
        /// reports itself locked and assigning locked has no effect.
        /// </summary>
        [DefaultValue(false)]
        public override bool locked
        {
            get
            {
                return true;
            }
            set { }
        }

        public override void initializeUIForm()
        {
            this.Load += new EventHandler(ViewSPOrderQuickInput_Load);
            this.SaveBefore += new CancelEventHandler(ViewSPOrderQuickInput_SaveBefore);


            txtProduct.Validated += txtProduct_Validated;
            
            btnBuy.Click += btnBuy_Click;
            btnSell.Click += btnSell_Click;

            txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);

            txtJoinTick.TextChanged += txtJoinTick_TextChanged;

            btnBuyJoin.Click += btnBuyJoin_Click;
            btnSellJoin.Click += btnSellJoin_Click;

            refreshScreenSetting();

            // The initial colours follow btnBuy. If neither side is checked, the sell colours are
            // used.
            if (btnBuy.Checked) 
                setBSColor(BS.B.ToString());
            else 
                setBSColor(BS.S.ToString());
        }

        void ViewSPOrderQuickInput_Load(object sender, EventArgs e)
        {
            subscribeProduct();
        }
        /// <summary>
        /// The first branch paints the buy or the sell side. An a_bs other than "B" or "S" leaves
        /// those controls as they were, and only the neutral reset and the join colouring below
        /// apply.
        /// </summary>
        protected override void setBSColor(string a_bs)
        {
            System.Diagnostics.Debug.WriteLine("###ViewOrderInput.setBSColor=" + a_bs);

            if (BS.B.ToString().Equals(a_bs))
            {
                btnBuy.BackColor = Color.IndianRed;
                btnBuy.ForeColor = Color.Black;
                jLabel3.ForeColor = Color.White;
                btnBuy.Text = TextNew;
                btnBuy.Checked = true;

                jLabel5.BackColor = Color.BurlyWood;
                jLabel5.ForeColor = Color.Gray;
                btnSell.BackColor = Color.Gainsboro;
                btnSell.ForeColor = Color.Black ;
                btnSell.Checked = false;
                jLabel4.ForeColor = Color.FromArgb(116, 116, 116);
            }
            else if (BS.S.ToString().Equals(a_bs))
            {
                btnBuy.BackColor = Color.Gainsboro;
                btnBuy.ForeColor = Color.Black;
                jLabel3.ForeColor = Color.FromArgb(116, 116, 116);
                btnBuy.Text = Button1New;
                btnBuy.Checked = false;

                jLabel5.BackColor = Color.LightBlue;
                btnSell.BackColor = Color.DodgerBlue;
                btnSell.ForeColor = Color.Black;
                btnSell.Checked = true;
                jLabel4.ForeColor = Color.White;
            }

            jLabel5.ForeColor = Color.Gray;
            jLabel3.ForeColor = Color.FromArgb(116, 116, 116);

            jLabel4.ForeColor = Color.FromArgb(116, 116, 116);
            jLabel5.ForeColor = Color.FromArgb(116, 116, 116);

            // The join-side controls are reset to neutral first, so that only the join button that
            // is checked, if any, is repainted in its side's colour.
            jButtonBuy.BackColor = Color.Gainsboro;
            jButtonBuy.ForeColor = Color.Black;
            jButtonSell.BackColor = Color.Gainsboro;
            jButtonSell.ForeColor = Color.Black;
            jLabelBuy.ForeColor = Color.FromArgb(116, 116, 116);
            jLabelSell.ForeColor = Color.FromArgb(116, 116, 116);


            // Sell join is tested first, so if both join buttons are checked the sell colours win.
            if (btnSellJoin.Checked) //SELL
            {
                jButtonBuy.BackColor = Color.Gainsboro;
                jButtonBuy.ForeColor = Color.Black;
                jLabelBuy.ForeColor = Color.FromArgb(116, 116, 116);
                jButtonSell.BackColor = Color.DodgerBlue;
                jButtonSell.ForeColor = Color.Black;

                btnSellJoin.ForeColor = Color.Black;                
                btnSellJoin.BackColor = Color.DodgerBlue;

                jLabelSell.ForeColor = Color.White;

                btnBuyJoin.BackColor = Color.BurlyWood;
                btnBuyJoin.ForeColor = Color.Gray;



            }
            else if (btnBuyJoin.Checked) //BUY
            {
                jButtonBuy.BackColor = Color.IndianRed;
                jButtonBuy.ForeColor = Color.Black;
                jLabelBuy.ForeColor = Color.White;
                jButtonSell.BackColor = Color.Gainsboro;
                jButtonSell.ForeColor = Color.Black;
                jLabelSell.ForeColor = Color.FromArgb(116, 116, 116);

                btnSellJoin.ForeColor = Color.Gray;
                btnSellJoin.BackColor = Color.BurlyWood;

                btnBuyJoin.BackColor = Color.IndianRed;
                btnBuyJoin.ForeColor = Color.Black;
            }

            
        }

        void txtProduct_Validated(object sender, EventArgs e)
        {
            this.locked = locked;//強制說sending error, 收lock
            // After a product is validated, the field is highlighted and resetValue resolves the
            // product row again.
            this.txtProduct.BackColor = Color.Yellow;
            this.resetValue();
        }

        void btnBuy_Click(object sender, EventArgs e)
        {
            // The side is written into the shared orderInfo before sendOrder. btnBuyJoin and the
            // buy shortcut reach this handler through PerformClick.
            OrderInputInfo info = this.orderInfo;
            info.bs = BS.B.ToString();
            
            this.sendOrder();
        }

        void btnSell_Click(object sender, EventArgs e)
        {
            OrderInputInfo info = this.orderInfo;
            info.bs = BS.S.ToString();

            this.sendOrder();
        }

        /// <summary>
        /// for quick selling
        /// </summary>
        protected override void resetValue()
        {
            System.Diagnostics.Debug.WriteLine("###ViewSPOrderQuickInput.resetValue()");
            base.resetValue();


            // The exchange and the product group are read from each combo's tags, keyed by the
            // displayed text, so a text with no tag yields null.
            DataRow exchange = this.cbExchange.tags[this.cbExchange.getText()] as DataRow;
            DataRow productgroup = null;
            if (cbProductGroup != null)
            {
                productgroup = this.cbProductGroup.tags[this.cbProductGroup.getText()] as DataRow;
            }

            // The method returns early when no exchange is picked, or when product grouping is on
            // and no group is picked.
            if (exchange == null)
                return;

            if (productgroup == null && statics.useProductGrouping)
                return;

            DataRow product = null;
            DataRow exch = null;

            if (exchange != null)
                exch = staticdata.Tables[TABLE.EXCHANGE].Find(se => string.Equals(se["id"], exchange["id"]));

            if (productgroup != null)
            {
                // The product group is matched on both product_group_code and the exchange's
                // exch_code, because a group code alone can exist under several exchanges.
                var pg = staticdata.Tables[TABLE.PRODUCT_GROUP].Find(se => se["product_group_code"].Equals(productgroup["product_group_code"]) && se["exch_code"].Equals(exchange["exch_code"]));

                // With a group, the product is looked up in the price feed by the group's
                // exch_code, sub_exch_id, prod_type and product_code, and only when cbPC holds a
                // value.
                if (cbPC.getValue() == null)
                    return;
                else
                {
                    product = PriceFeeder.getInstance().findProduct((string)pg["exch_code"], (int)pg["sub_exch_id"], (string)pg["prod_type"], (string)pg["product_code"]);
                    this.productRow = product;
                }
            }
            else if (productgroup == null && exch.Get<String>("show_product") == "Y")
            {
                // Without a group, on an exchange whose show_product is "Y", the product is taken
                // straight from cbPC, which must hold a DataRow.
                var o = this.cbPC.getValue();
                if (o == null || !(o is DataRow))
                    return;
                product = (DataRow)o;
                this.productRow = product;
            }

            string clientaccount = (string)cbAccount.getSelectedId();
            if (string.IsNullOrEmpty(clientaccount))
                return;
        }
        public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
        }


        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            //HK Custom Policies:
            //拋空不可用市價盤
            if (obmeno.env.local_settings.assert(obmeno.env.local_settings.MM_POLICY.hk))
            {
                String str_bs = this.orderInfo.bs;
                // Under the HK policy a sell at market is refused by throwing. The side comes from
                // this.orderInfo, not from a_info.
                if (str_bs.Equals(BS.S.ToString()) && a_info.order_type.Equals(OrderType.MARKET_ORDER))
                    throw new Exception(core.ApplicationErrors.SPOrder_SellShort_Unable_Market_Order);
            }
        }
        protected override void sendOrder()
        {
            base.sendOrder();
            // productRowSelected is cleared only after the base send has returned.
            productRowSelected = null;
        }

        public override void shortcutFuncBuy(bool a_move_cursor)
        {
            base.shortcutFuncBuy(a_move_cursor);

            // The base handles the side switch, and the focus then moves to the quantity only when
            // a_move_cursor is set.
            if (a_move_cursor)
                this.txtQty.Focus();
        }

        public override void shortcutFuncSell(bool a_move_cursor)
        {
            base.shortcutFuncSell(a_move_cursor);

            if (a_move_cursor)
                this.txtQty.Focus();
        }

        public void resetBS()
        {
            this.btnBuy.Checked = false;
            this.btnSell.Checked = false;
        }

        protected override void getMiscSettings(ViewOrderInput.Setting a_setting)
        {
            base.getMiscSettings(a_setting);
        }

        protected override void setMiscSettings(ViewOrderInput.Setting a_setting)
        {
            base.setMiscSettings(a_setting);
        }

        private void refreshShortCutKeys()
        {
        }

        protected override void onFormKeyDown(KeyEventArgs e)
        {
            // Keys are handled only while shortcut processing or hot keys are on. G always sends.
            // Each configured shortcut is checked independently, so a key that matches several
            // shortcuts triggers all of their actions.
            if (this.ShortcutProcessing || this.hotKeys)
            {
                if (KeyboardKeyService.checkKey(e.KeyValue, (int)Keys.G))
                {
                    e.Handled = true;
                    sendOrder();
                }
                if (setting.buy_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, setting.buy_shortcut.keyValue))
                {
                    e.Handled = true;
                    btnBuy.PerformClick();
                }
                if (setting.sell_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, setting.sell_shortcut.keyValue))
                {
                    e.Handled = true;
                    btnSell.PerformClick();
                }
                if (ViewOrderInput.setting.save_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, ViewOrderInput.setting.save_shortcut.keyValue))
                {
                    e.Handled = true;
                    base.CallSave();
                }
                if (setting.aoflag_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, setting.aoflag_shortcut.keyValue))
                {
                    // The aoflag shortcut only marks the key as handled and triggers no action.
                    e.Handled = true;
                }
                if (setting.ao_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, setting.ao_shortcut.keyValue))
                {
                    e.Handled = true;
                    this.cbAO_ActionPerformed(null, null);
                }
                if (setting.offbook_ao_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, setting.offbook_ao_shortcut.keyValue))
                {
                    e.Handled = true;
                    this.cbOffbookAO_ActionPerformed(null, null);
                }
                if (setting.settle_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, setting.settle_shortcut.keyValue))
                {
                    e.Handled = true;
                    this.cbSettle_ActionPerformed(null, null);
                }
                if (setting.offbook_settle_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, setting.offbook_settle_shortcut.keyValue))
                {
                    e.Handled = true;
                    this.cbOffbookSettle_ActionPerformed(null, null);
                }
                if (ViewOrderInput.setting.input_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, ViewOrderInput.setting.input_shortcut.keyValue))
                {
                    e.Handled = true;
                    this.showQuickInput();
                }
                if (ViewOrderInput.setting.search_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, ViewOrderInput.setting.search_shortcut.keyValue))
                {
                    e.Handled = true;
                    this.showSearchOrder();
                }
                if (ViewOrderInput.setting.help_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, ViewOrderInput.setting.help_shortcut.keyValue))
                {
                    e.Handled = true;
                    this.showHelp();
                }
                if (ViewOrderInput.setting.refresh_shortcut != null && KeyboardKeyService.checkKey(e.KeyValue, ViewOrderInput.setting.refresh_shortcut.keyValue))
                {
                    e.Handled = true;
                    this.showRefreshSetting();
                }
            }

        }

        public void refreshScreenSetting()
        {
            if (this.OrderComboBox != null)
            {
                // The order-type combo takes the account combo's background colour and gets the
                // shared Combo_KeyDown handler.
                OrderComboBox.BackColor = this.AccountComboBox.BackColor;
                OrderComboBox.KeyDown += Combo_KeyDown;
            }
        }

        void ViewSPOrderQuickInput_SaveBefore(object sender, CancelEventArgs e)
        {
            this.saveBefore(e);
        }

        internal void setPriceLocked(bool a_locked)
        {
            if (a_locked)
            {
                // Locking and unlocking the price are both delegated to the base class; this is
                // the entry point for internal callers.
                base.lockPrice();
            }
            else
            {
                base.unlockPrice();
            }
        }

        internal void setAO(bool a_enabled)
        {
            this.tbAO.Checked = a_enabled;
        }

        internal void setOrderPrice(decimal a_price)
        {
            this.txtPrice.setValue(a_price);
        }

        internal void setOrderQty(decimal a_qty)
        {
            this.txtQty.setValue(a_qty);
        }

        internal decimal getOrderPrice()
        {
            return this.txtPrice.getValue();
        }

        internal void setOrderValidity(string a_validity)
        {
            this.txtValidity.setValue(a_validity);
        }

        /// <summary>
        /// Quick Product
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
        }
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // When AO is checked, the total and value labels are hidden. Otherwise lblValue
                // shows price × quantity; for example, "12.5" and "4" give "50.0".
                if (tbAO.Checked == true)
                {
                    lblTotal.Visible = false;
                    jLabel192.Visible = false;
                    lblValue.Visible = false;
                    jLabel194.Visible = false;
                }
                else
                {
                    // Convert.ToDecimal parses with the current culture. Empty or non-numeric text
                    // throws, and the throw is swallowed, so the label keeps its last value.
                    lblValue.Text = (Convert.ToDecimal(txtPrice.getText()) * Convert.ToDecimal(txtQty.getText())).ToString();
                }
            }
            catch (Exception q)
            {
            }
        }
        private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
            // A quote is used only when its first element is a DataRow that has an exch_code
            // column.
            if (txtProduct.getText() == null || cbExchange.getText() == null)
                return;
            string exchange = (String)cbExchange.getSelectedId();
            if (e.quote.ElementAt(0) == null || e.quote.ElementAt(0) is string)
                return;
            DataRow quote = (DataRow)e.quote.ElementAt(0);
            if (!quote.Table.Columns.Contains("exch_code"))
                return;
            // The product must match exactly, but the exchange matches when the selected exchange
            // id contains the quote's exch_code as a substring.
            if (txtProduct.getText().Equals((String)quote["product_code"]) && this.cbExchange.getSelectedId().ToString().Contains((String)quote["exch_code"]))
            {
                System.Diagnostics.Debug.WriteLine("### Received Quote: {0}", quote["product_code"]);
            }
        }
        private void subscribeProduct()
        {
            if (txtProduct.getText() == null || cbExchange.getText() == null)
                return;

            DataRow exch = null;
            DataRow ccy = null;
            DataRow tmp;

            String productCode;

            String exchangeCode;

            List<DataRow> filters = new List<DataRow>();

            productCode = this.txtProduct.getText();
            // The displayed exchange text must map to a DataRow tag whose sub_exch_id is an Int64,
            // or this cast throws.
            Int64 subExchID = (Int64)((DataRow)this.cbExchange.tags[this.cbExchange.getText()])["sub_exch_id"];

            exchangeCode = (String)((DataRow)this.cbExchange.tags[this.cbExchange.getText()])["exch_code"];
            if (exchangeCode == null || subExchID == null)
                return;

            // One filter row is built from product_code, exch_code and sub_exch_id, and it is the
            // only filter sent to getQuote2.
            tmp = new DataRow();
            tmp.Set("product_code", productCode);
            tmp.Set("exch_code", exchangeCode);
            tmp.Set("sub_exch_id", subExchID);

            filters.Add(tmp);

            DataRow prod = null;

            List<DataRow> quote;

            // When the price feed is disconnected, the method returns before the labels, the price
            // or the order type are touched.
            if (!PriceFeeder.getInstance().isConnected())
                return;
            IList IlistQuote;
            quote = PriceFeeder.getInstance().getQuote2(filters, out IlistQuote);

            // The first entry of IlistQuote is read as a status. Only a status of 0 takes quote[0]
            // as the product.
            if ((int)IlistQuote[0] == 0)
            {
                prod = quote[0];
            }

            if (prod == null)
            {
                exch = staticdata.Tables[TABLE.EXCHANGE].Select(XDFIELD.FIELD_FIELDNAME_EXCHANGE_ID + " = '" + cbExchange.getSelectedId() + "'").FirstOrDefault();
                if (exch == null)
                    return;
                ccy = staticdata.Tables[TABLE.CURRENCY].Select(XDFIELD.FIELD_FIELDNAME_CURRENCY_ID + " = '" + exch.Get<int>("ccy_id") + "'").FirstOrDefault();
            }


            if (prod != null)
            {
                lblBuy.Text = cnvrt_num(prod.Get<String>("ltd"));


                // When chg is non-empty, tb1 also gets the "change" field, and jLabel186 and
                // lblTotal are hidden. In both cases the labels show ltd, ltq and ms.
                if (!(prod.Get<String>("chg") == null || prod.Get<String>("chg") == ""))
                {
                    label19.Text = "LTD\n" + prod.Get<String>("ltd");
                    label22.Text = "LTQ\n" + prod.Get<String>("ltq");
                    lblLs.Text = "LS\n" + prod.Get<String>("ms");
                    tb1.Text = prod.Get<String>("change");
                    jLabel186.Visible = false;
                    lblTotal.Visible = false;
                }
                else
                {
                    label19.Text = "LTD\n" + prod.Get<String>("ltd");
                    label22.Text = "LTQ\n" + prod.Get<String>("ltq");
                    lblLs.Text = "LS\n" + prod.Get<String>("ms");
                }


                // The price box is pre-filled with the last traded value, ltd.
                txtPrice.setText(prod.Get<String>("ltd"));
            }

            try
            {
                // setOrderType(MARKET_ON_OPEN) runs only when the combo does not list that type.
                // Any error is just logged.
                if (!this.OrderComboBox.Items.Contains(ORDER_TYPE.MARKET_ON_OPEN))
                {
                    this.setOrderType(ORDER_TYPE.MARKET_ON_OPEN);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("error when setting MARKET_ON_OPEN");
            }
        }
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbAO.Checked == true)
                {
                    lblTotal.Visible = false;
                    jLabel192.Visible = false;
                    lblValue.Visible = false;
                    jLabel194.Visible = false;
                }
                else
                {
                    // This mirrors txtQty_TextChanged but writes lblTotal instead of lblValue;
                    // parse errors are swallowed the same way.
                    lblTotal.Text = (Convert.ToDecimal(txtPrice.getText()) * Convert.ToDecimal(txtQty.getText())).ToString();
                }
            }
            catch (Exception q)
            {
            }
        }

        private void txtJoinTick_TextChanged(object sender, EventArgs e)
        {
            // Both labels must hold integer text, because int.Parse throws otherwise and nothing
            // here catches it.
            int buyJoinTick = int.Parse(lblBuyJoinTick.Text);
            int sellJoinTick = int.Parse(lblSellJoinTick.Text);

            // Buy join is tested first. For example, with threshold 5, buy 3 and sell 6, only sell
            // join is clicked; with buy 6 and sell 6, only buy join is clicked.
            if (buyJoinTick >= this.threshold)
            {
                btnBuyJoin.PerformClick();
            }
            else if (sellJoinTick >= this.threshold)
            {
                btnSellJoin.PerformClick();
            }
            else
                toggleHitJoin();

        }

        private void btnBuyJoin_Click(object sender, EventArgs e)
        {
            try {
                // The join button forwards to Buy. An ArgumentNullException from that path is
                // swallowed.
                btnBuy.PerformClick();
            }
            catch(ArgumentNullException ex)
            {
                return;
            }
        }

        private void btnSellJoin_Click(object sender, EventArgs e)
        {
            try
            {
                btnSell.PerformClick();
            }
            catch(ArgumentNullException ex)
            {
                return;
            }
        }

        private void toggleHitJoin()
        {
            int buyJoinTick = int.Parse(lblBuyJoinTick.Text);
            int sellJoinTick = int.Parse(lblSellJoinTick.Text);

            // Both join buttons start inactive, and at most one is marked active. Called from
            // txtJoinTick_TextChanged, neither count reaches threshold, so both stay inactive.
            btnBuyJoin.BackColor = this.INACTIVE_COLOR;
            btnSellJoin.BackColor = this.INACTIVE_COLOR;

            if (buyJoinTick >= this.threshold)
            {
                btnBuyJoin.BackColor = this.ACTIVE_COLOR;
            }
            else if (sellJoinTick >= this.threshold)
            {
                btnSellJoin.BackColor = this.ACTIVE_COLOR;
            }
        }

        private void cbHotKeys_CheckedChanged(object sender, EventArgs e)
        {
            // This flag, together with ShortcutProcessing, gates all key handling in
            // onFormKeyDown.
            this.hotKeys = cbHotKeys.Checked;
        }


        #region Order Checker Essentials
        private void cbJ_ActionPerformed(object sender, EventArgs e)
        {
            new obmeno.ui.ViewOrderJournal().showUI(null);
        }

        private void cbHelp_ActionPerformed(object sender, EventArgs e)
        {
            showHelp();
        }

        private void cbInputProduct_ActionPerformed(object sender, EventArgs e)
        {
            ViewOrderProducts view = new ViewOrderProducts();

            view.showUI(null);

            // After the product view's showUI returns, the product is subscribed again only if
            // updateQuoteFeedbyUser reports true.
            if (updateQuoteFeedbyUser())
            {
                this.subscribeProduct();
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The quantity is set to 3, and an order is sent only when buy join is checked.
            setOrderQty(3);

            if (btnBuyJoin.Checked)
                sendOrder();
            else
                btnBuyJoin.Checked = false;
        }

        /// <summary>
        /// Event handler to configure shortcut keys
        /// </summary>
        private void menuChangeShortcut_Click(object sender, EventArgs e)
        {
            ViewShortCutConfigurationForm shortcutFrm = new ViewShortCutConfigurationForm();

            // The handler is assigned, not added, so it replaces any handler already set on the
            // new form.
            shortcutFrm.ApplyShortcutClicked = new System.EventHandler(this.ApplyShortcut);

            shortcutFrm.setDataOrderInput(this.shortCuts);

            shortcutFrm.showUI(null);
        }
        #endregion
    }
}

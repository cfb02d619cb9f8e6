/*
 * Shows a click-to-trade price ladder for one product and sends, replaces and cancels orders from
 * it. When the product changes, txtProduct_Validated rebuilds the shared state in a fixed order.
 * pricelist, keyed by ladder price and holding each row's display text, is filled by
 * populatePriceList. updatePriceDepth then writes bid and ask values into the grid rows those
 * texts name. popluateOsOrder sorts the order book's outstanding orders into four maps, by side
 * and by whether their price is on the ladder. Quote messages are queued onto the UI thread with
 * BeginInvoke and handled by processCallback, and clicks on the ladder move txtPrice, recentre the
 * ladder or send orders through the order book view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using mts.constant;
using mts.logger;
using obmeno.order;
using obmeno.pricefeed;
using obmeno.ui;
using obmeno.ui.sp;

namespace obmeno.ui.sp
{
    public partial class ViewSPOrderInputClickTrade2 : ViewOrderInput, IViewSP
    {
        //This is an instance of SP order input that supports click to trade function. It's also called OrderInputClickTrade2
        //Supports stop limit, trailing stop, bull and bear and OCO

        public ViewSPOrderInputClickTrade2() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base initialization has to resolve product_id from the configured product first; if
        /// it cannot, the view stops with an exception naming m_config_product_id. The exchange
        /// code cached here is what txtProduct_Validated later passes to isHistoricalPriceQuote to
        /// decide whether today's price exists.
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();

            if (this.product_id == null)
            {
                throw new Exception("Configuration error: Product '" + this.m_config_product_id + "' not found");
            }

            this.exchange_code = this.product_id.GetData().getExchange();
            setProductToUI(m_config_product_id);
        }

        /// <summary>
        /// The getter returns true in this class and the setter discards the value, so the locked
        /// == false branch in txtProduct_Validated is skipped for this view.
        /// </summary>
        [DefaultValue(false)]
        public override bool locked
        {
            get
            {
                return true;
            }
            set
            {
                //block it
            }
        }

        /// <summary>
        /// Sets the form up from scratch in this order: base helpers via initBase, sorted combos,
        /// default screen settings, the client-account lookup, the quote handler, grid layout, the
        /// two cancel buttons and the ladder columns. The quote handler is attached here, so quotes
        /// delivered before this method runs never reach processCallback.
        /// </summary>
        public override void initializeUIForm()
        {
            //It doesn't call the base's initializeUIForm, no need to
            this.initBase();

            cbCacc.Sorted = true;
            cbValidityLimit.Sorted = true;
            cbValidityStop.Sorted = true;

            //Set screen setting defaults
            this.setSetting(new obmeno.ui.ViewOrderInput.Setting());

            //Targeted client account
            txtCacc.DataSource = this.m_seat_dsclientHelper.getDS().Tables[0];
            // The account field's key and display columns are both read from the
            // data_sources.client config node, so the field stores and searches by whatever
            // columns that node names.
            txtCacc.KeyMember = this.config.getChild("data_sources.client").getChild("key_field").Value;
            txtCacc.DisplayMember = this.config.getChild("data_sources.client").getChild("search_field").Value;
            txtCacc.Text = "";
            txtCacc.ValidateField();

            // The handler attached here does no grid work itself; it posts each message on to
            // processCallback on the UI thread.
            this.quoteReceiver.MessageReceived +=
                new obmeno.pricefeed.PriceQuoteReceiverEventHandler(quoteReceiver_MessageReceived);

            gridOpenSell.Layout = LayoutMode.NoAutoSize;
            gridOpenBuy.Layout = LayoutMode.NoAutoSize;
            gridMarketDepth.Layout = LayoutMode.NoAutoSize;

            // Both cancel buttons take their images from config nodes under
            // gui.controls.data_rows.cacc; the first cancels the account's CO_PEN and CO_QUE buy
            // orders, the second its sell orders.
            getConfigImageButton(this.config.getChild("gui.controls.data_rows.cacc.enabled"), btnCancelQBuy.Image, new EventHandler(btnCancelQBuy_Click));
            getConfigImageButton(this.config.getChild("gui.controls.data_rows.cacc.disabled"), btnCancelQSell.Image, new EventHandler(btnCancelQSell_Click));

            // Ladder columns have to exist before updatePriceDepth, resetPriceIndicators or the
            // queue updates write to BID_COL, ASK_COL or the order columns.
            gridMarketDepth_AddColumns();

            // toggleSizeMode has an empty body in this class, so the checkbox only decides which
            // argument is passed and neither branch changes the form.
            if (cbSizeMode.Checked)
            {
                toggleSizeMode(false);
            }
            else
            {
                toggleSizeMode(true);
            }
        }

        private void ViewSPOrderInputClickTrade2_Load(object sender, EventArgs e)
        {
            cbCacc.Focus();
        }

        /// <summary>
        /// Tints panel14 by side: BUY light sky blue, SELL misty rose, BE_BA the default control
        /// colour. Any side other than BE_BA, including null or an unknown value, also resets the
        /// Buy and Sell buttons to their side colours, while null or unknown values leave panel14's
        /// colour as it was.
        /// </summary>
        protected override void setBSColor(string a_bs)
        {
            bool be_ba = false;
            if (a_bs != null)
            {
                if (a_bs == constant._bs.BUY)
                {
                    panel14.BackColor = Color.LightSkyBlue;
                }
                else if (a_bs == constant._bs.SELL)
                {
                    panel14.BackColor = Color.MistyRose;
                }
                else if (a_bs == constant._bs.BE_BA)
                {
                    be_ba = true;
                    panel14.BackColor = SystemColors.Control;
                }
            }
            if (!be_ba)
            {
                btnBuy.BackColor = Color.LightSkyBlue;
                btnSell.BackColor = Color.MistyRose;
            }
        }

        /// <summary>
        /// The order of steps matters: pricelist is refilled by populatePriceList before
        /// updatePriceDepth and updateOsOrder run, because both look prices up in it.
        /// subscribeProduct comes last, so the first quotes for the product, which processCallback
        /// handles on this same UI thread, meet a finished ladder.
        /// </summary>
        private void txtProduct_Validated(object sender, EventArgs e)
        {
            refreshScreenSetting();

            //Performing "initQuote" and "PriceQuoteData.create(..)" causes the Price Grid to update twice (duplicated) on SP Screen
            //To avoid this duplication, need to manually clear the Price Grid first then update the Price if today's Price is available
            //Such duplicate update problem will not occur if today's Price is not found.
            initQuote();
            updateListData();

            // pqd only decides whether today's quote is available. resetPriceIndicators reads
            // pricelist's keys to find grid rows, so it has to run before pricelist.Clear; once
            // the rows and both maps are empty, the rows rebuilt below are not added on top of the
            // old ones.
            PriceQuoteData pqd = PriceQuoteData.create(txtProduct.Value.ToString());
            if (pqd.isHistoricalPriceQuote(this.exchange_code) == false)//Found Today Price
            {
                //Manually reset the Price Grid on SP screen to avoid Duplication Price entry issue
                resetPriceIndicators();
                resetGrid();
                pricelist.Clear();
                pricequote.Clear();
            }

            if (locked == false)
            {
                // txtPrice_TextChanged unsubscribes, resubscribes and repopulates, so it is
                // detached while populatePriceDepth runs and reattached afterwards.
                txtPrice.TextChanged -= new EventHandler(txtPrice_TextChanged);
                populatePriceDepth();
                txtPrice.TextChanged += new EventHandler(txtPrice_TextChanged);
            }

            PriceQuoteData pq = PriceQuoteData.create(txtProduct.Value);
            // getCenterPrice gives the opening price, or the close when the open is 0, so the
            // ladder is centred there; the depth rows are then matched against the prices just
            // added.
            populatePriceList(getCenterPrice());
            updatePriceDepth(pq.pricedepth.getRows(), true, true);
            adjustGridSize();
            updateOsOrder();

            // Focus stays on Send when Send already has it; otherwise it moves to the price field.
            if (btnSend.Focused)
            {
                btnSend.Focus();
            }
            else
            {
                txtPrice.Focus();
            }

            subscribeProduct();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches the form to the buy side in a fixed order: button text with the B accelerator,
        /// colours, the buy template, the recent-products list and the side buttons, then focus on
        /// Send.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            IbtnBs.Text = "&Buy";
            setBSColor(constant._bs.BUY);
            loadTemplate(constant._bs.BUY);
            addRecent(txtProduct.Value, constant._bs.BUY);
            // refresh button
            refreshBsButton(constant._bs.BUY);
            btnSend.Focus();
        }
        private void btnSell_Click(object sender, EventArgs e)
        {
            IbtnBs.Text = "&Sell";
            setBSColor(constant._bs.SELL);
            loadTemplate(constant._bs.SELL);
            addRecent(txtProduct.Value, constant._bs.SELL);
            // refresh button
            refreshBsButton(constant._bs.SELL);
            btnSend.Focus();
        }


        //To reset other info as well
        protected override void resetValue()
        {
            // A disabled Send means the reset is skipped and only logged. Otherwise the base reset
            // runs, and refreshScreenSetting then rereads the current screen settings and writes
            // them back over the result.
            if (btnSend.Enabled == false)//still disabled, skip the reset
            {
                //If Send is still disabled, reset() is being called accidentally i.e. no trigger locking from Aog/Reject event
                Logger.info("Skip the reset() method in ViewSPOrderInputClickTrade2");
            }
            else
            {
                base.resetValue();//Will do the initvalue(this.config) as well

                refreshScreenSetting();//set it back to previous user's setting
            }
        }

        public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code,
            string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row,
            string a_validity, DateTime a_expiry_date)
        {
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition,
                a_cacc_order_row, a_validity, a_expiry_date);
        }

        /// <summary>
        /// Only logs a warning when the price field is zero or negative; the order still goes out,
        /// and the OrderInputInfo argument is not inspected.
        /// </summary>
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            if (this.txtPrice.doubleValue <= 0)
            {
                Logger.warn("Price 0 !!!! ");
            }
        }


        /// <summary>
        /// getInputInfo is called once for the price check and again for the send. The wait cursor
        /// set here is not restored in this method.
        /// </summary>
        protected override void sendOrder()
        {
            Cursor.Current = Cursors.WaitCursor;
            sendOrderBefore(getInputInfo());
            getOrderView().sendOrder(getInputInfo());
        }

        public bool isProductA()
        {
            return true;
        }

        public void resetBS()
        {

        }

        protected override void getMiscSettings(Setting a_setting)
        {
        }

        protected override void setMiscSettings(Setting a_setting)
        {
        }

        /// <summary>
        /// Keys are handed to the main form's onFormKeyDown; the base handler is not called from
        /// here.
        /// </summary>
        protected override void onFormKeyDown(KeyEventArgs e)
        {
            //also throw it to base.
            mtsMain.getMainForm().onFormKeyDown(e);
        }

        /// <summary>
        /// Reads the current settings into a new Setting and applies it at once, so controls driven
        /// by the settings are refreshed from their present values without changing them.
        /// </summary>
        public void refreshScreenSetting()
        {
            Setting tmpSetting = new Setting();
            getSetting(tmpSetting);
            setSetting(tmpSetting);
        }


        private void ViewSPOrderInputClickTrade2_SaveBefore(object sender, CancelEventArgs e)
        {
        }

        //Wrapper method for accessing from another class
        internal void setPriceLocked(bool a_locked)
        {
            txtPrice.Locked = a_locked;
        }

        //Wrapper method for accessing from another class
        internal void setAO(bool a_enabled)
        {
            cbAAEOCO.Checked = a_enabled;
        }

        //Wrapper method for accessing from another class
        internal void setOrderPrice(decimal a_price)
        {
            this.txtPrice.Value = a_price;
        }

        //Wrapper method for accessing from another class
        internal void setOrderQty(decimal a_qty)
        {
            this.txtQty.Value = a_qty;
        }

        //Wrapper method for accessing from another class
        internal decimal getOrderPrice()
        {
            return this.txtPrice.decimalValue;
        }

        //Wrapper method for accessing from another class
        internal void setOrderValidity(string a_validity)
        {
            cbValidityLimit.Text = a_validity;
        }

        //Wrapper method for accessing from another class
        public void setProduct(string a_product)
        {
            // ValidateField runs straight after the text is set, so the product goes through the
            // field's validation instead of staying as unvalidated text.
            this.txtProduct.Text = a_product;
            this.txtProduct.ValidateField();
        }

        //Wrapper method for accessing from another class
        public void setClientAcc(string a_cacc)
        {
            this.txtCacc.Text = a_cacc;
            this.txtCacc.ValidateField();
        }

        /// <summary>
        /// Quote handling is posted to the UI thread, where processCallback updates the grid
        /// controls.
        /// </summary>
        private void quoteReceiver_MessageReceived(
            object sender,
            obmeno.pricefeed.PriceQuoteReceiverEventArgs e)
        {
            try
            {
                // BeginInvoke queues processCallback with the message data and returns at once. It
                // throws when the control's window handle does not exist, for example before the
                // view is shown or after it is disposed; that exception is only logged at debug
                // level and the quote is dropped.
                this.BeginInvoke(new WaitCallback(processCallback), e.Data);
            }
            catch (Exception error)
            {
                Logger.debug("Error occurs in quoteReceiver_MessageReceived:" + error.Message);
            }
        }

        // ----------------------------- PriceDepth -----------------------------//

        private void processCallback(Object obj)
        {
            // A quote is applied only when its product is the one on screen, or when it is an ABP
            // instrument whose ABP.productType plus '.' plus optionProduct equals the on-screen
            // product. Either way the ladder is extended around the on-screen product's centre
            // price, not the quote's, and then the quote's depth rows are written. Quotes for
            // anything else are ignored.
            PriceQuoteData pq = (PriceQuoteData)obj;
            if (this.txtProduct.Value == pq.ProductCode)
            {
                populatePriceList(getCenterPrice());
                updatePriceDepth(pq.pricedepth.getRows(), true, true);
            } //Handle Preload ABP product subscription to populate the price and Mkt Depth, hence O.S can be matched and displayed as well
            else
            {
                ProductHandler h_abp = ProductHandler.getProductHandler(ABP.productType);
                ABPTradable abp = (ABPTradable)h_abp.getInstrument(ABP.productType, pq.ProductCode);

                if (abp != null && txtProduct.Value == ABP.productType + "." + abp.optionProduct)
                {
                    populatePriceList(getCenterPrice());
                    updatePriceDepth(pq.pricedepth.getRows(), true, true);
                }
            }

            //Populate Pricing and Market Depth only when the price received is for the active product only
        }

        private void handlePriceDepth(Object list)
        {
            IDictionary d = (IDictionary)list;
            updatePriceDepth(d, true, true); //since the price depth is only created at initLoad, so need to do this
        }
        //Also Subscribe Product A once user changed / manually entered new product, regardless of SP is Product A/B
        private void subscribeProduct()
        {
            // Quote data is created for the on-screen product and then for the ProductCode it
            // reports, and only that second object is subscribed; when both codes are the same
            // this subscribes the product itself.
            PriceQuoteData pqd = PriceQuoteData.create(txtProduct.Value);//In case some Product is not recorded, then manually subscribe it as well. e.g. Stock options
            PriceQuoteData pqdA = PriceQuoteData.create(pqd.ProductCode);
            subscribeRequired(pqdA);

        }

        private void unsubscribeProduct(string product)
        {
            PriceQuoteData pqd = (PriceQuoteData)pricequote[product];
            subscribe(pqd, false);
        }

        private void populatePriceList(decimal centerPrice)
        {
            populatePriceList(centerPrice, false, 0, null, null);
        }

        /// <summary>
        /// Adds ladder rows from just below centre minus the movement parameter up to centre plus
        /// it. Prices are scaled by the decimal denominator, snapped down to a multiple of the
        /// configured tick, then stepped by that tick. Example with denominator 1, parameter 0.5,
        /// tick 0.2 and centre 10: 9.5 / 0.2 = 47.5 snaps to 47, giving 9.4, and rows 9.4, 9.6,
        /// 9.8, 10.0, 10.2 and 10.4 are added before 10.6 passes 10.5.
        /// </summary>
        private void populatePriceList(
            decimal centerPrice,
            bool reset,
            decimal decimalDenom,
            string psCode,
            string subType)
        {
            PriceQuoteData pq = PriceQuoteData.create(txtProduct.Value);
            // With reset true the caller's denominator, ps code and sub type replace the quote
            // data's; the movement parameter always comes from the quote data.
            decimal decimalDenomPQD = reset == true ? decimalDenom : pq.getDecimalDenom();
            string psCodePQD = reset == true ? psCode : pq.PsCode;
            string subtypePQD = reset == true ? subType : pq.SubType;
            decimal pricemovementParamPQD = pq.pricemovementparam.getParam(centerPrice);
            // Multiplying and dividing by ONE_THOUSAND cancel out, so the bounds are the centre
            // plus and minus the movement parameter that applies at the centre.
            decimal priceUpperBound = centerPrice + (pricemovementParamPQD * this.ONE_THOUSAND / this.ONE_THOUSAND);
            decimal priceLowerBound = centerPrice - (pricemovementParamPQD * this.ONE_THOUSAND / this.ONE_THOUSAND);

            // For IS codes that are not CBBC, the upper bound is extended by the AddBelowTick
            // result.
            if (psCodePQD == (CONSTANT.IS) && subtypePQD != (CONSTANT.CBBC))
            {
                decimal nearestTickSize = this.AddBelowTick(this.ONE_THOUSAND, pq.pricemovementparam.getParam(this.ONE_THOUSAND * 100));
                priceUpperBound = priceUpperBound + nearestTickSize * this.ONE_THOUSAND / this.ONE_THOUSAND;
            }

            decimal priceFeedPrice = priceLowerBound;
            decimal originalPriceFeedPrice = priceFeedPrice * decimalDenomPQD;
            decimal priceIncrementFloat = 0;

            decimal fakeSpecialTick = 1000M;
            // The step is read from the server config key 'TICK_' followed by the denominator, an
            // underscore and fakeSpecialTick. It is in scaled units, since it is added to the
            // scaled price below.
            decimal priceIncrement = Convert.ToDecimal(Session.ServerConfig.general.Child("base").Child("list").Child("class").Child("priceFeedClass").getParameter("TICK_" + decimalDenomPQD + "_" + fakeSpecialTick));


            if (priceIncrementFloat == 0)
            {
                priceIncrementFloat = Convert.ToDecimal(priceIncrement);
            } // Fix for the double round off error


            // A zero step makes this division throw DivideByZeroException. The (int) cast throws
            // OverflowException when the quotient is outside int range; otherwise it truncates
            // toward zero, so 47.5 steps become 47 and the first row can lie below the lower
            // bound.
            originalPriceFeedPrice = (originalPriceFeedPrice / priceIncrementFloat);

            if (((int)originalPriceFeedPrice) != originalPriceFeedPrice)
            {
                originalPriceFeedPrice = ((int)originalPriceFeedPrice);
                originalPriceFeedPrice = originalPriceFeedPrice * priceIncrementFloat;
            }
            else
            {
                originalPriceFeedPrice = originalPriceFeedPrice * priceIncrementFloat;
            }

            int PriceLength = 0;

            // The loop always adds at least one row and stops only after the scaled price passes
            // the scaled upper bound, so it depends on the step being positive.
            while (true)
            {
                priceFeedPrice = originalPriceFeedPrice / decimalDenomPQD;

                decimal priceFeedPricePercent = pq.getFloatPercentPrice(priceFeedPrice);
                if (priceFeedPricePercent > 0)
                {
                    priceFeedPricePercent /= decimalDenomPQD;
                }

                string originalPriceFeedPriceString = originalPriceFeedPrice.ToString("#,###,###,###,##0.##########");
                string priceFeedPricePercentString = priceFeedPricePercent.ToString("#,###,###,###,##0.#####");

                // A price whose display text is already a value in pricelist is not added again,
                // so repeated calls only add the rows that are absent. The key is the unscaled
                // price; the text is the scaled price alone when the percentage text has the same
                // length, otherwise price/percent.
                if (!(pricelist.ContainsValue(originalPriceFeedPriceString)))
                {
                    if (originalPriceFeedPriceString.Length == priceFeedPricePercentString.Length)
                    {
                        pricelist[priceFeedPrice] = originalPriceFeedPriceString;
                    }
                    else
                    {
                        pricelist[priceFeedPrice] = originalPriceFeedPriceString + "/" + priceFeedPricePercentString;
                    }
                }

                originalPriceFeedPrice += priceIncrement;

                if (originalPriceFeedPrice > (priceUpperBound * decimalDenomPQD))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// For each non-null depth row, looks its price up in pricelist. A hit gives the display
        /// text, which is also the grid row key: side 'B' fills the bid cell and any other side the
        /// ask cell, after that side's queue cell is updated from QUEUE_LISTS. A miss only adds the
        /// price to pricelist with the row's DP_PRICE text, and no grid cell changes until a later
        /// pass.
        /// </summary>
        private void updatePriceDepth(System.Collections.IDictionary list, bool updateBid, bool updateAsk)
        {
            // Which depth-row column is shown comes from the id attribute of the component
            // config's type element.
            string onType = m_componentData.getChild("type").getAttribute("id");


            IEnumerator arrayList = list.Keys.GetEnumerator();
            arrayList.Reset();

            while (arrayList.MoveNext())
            {
                DataRow row = (DataRow)list[arrayList.Current];

                if (row == null)
                {
                    continue;
                }

                string side = row[CONSTANT.DP_BORS].ToString();
                decimal price = Convert.ToDecimal(row["price"]);
                object column_index = pricelist[price];
                int onRowFocus = 0;

                if (column_index != null)
                {
                    if (side == "B")
                    {
                        if (updateBid)
                        {
                            onRowFocus = BID_COL;
                            updateBidQueue((String)QUEUE_LISTS[price]);
                        }
                        else
                        {
                            continue; // busy, will be updated later
                        }
                    }
                    else
                    {
                        if (updateAsk)
                        {
                            onRowFocus = ASK_COL;
                            updateAskQueue((String)QUEUE_LISTS[price]);
                        }
                        else
                        {
                            continue; // busy, will be updated later
                        }
                    }
                    gridMarketDepth[gridMarketDepth[column_index.ToString()]][onRowFocus] = row[onType];
                    // Refreshing after every written cell means one depth update redraws the grid
                    // once per matching row.
                    gridMarketDepth.Refresh(true, true);
                }
                else
                {
                    pricelist[price] = row[CONSTANT.DP_PRICE].ToString(); // add a new row
                }

            }
        }


        private void populatePriceDepth()
        {
            // Reads the cached entry in pricequote rather than creating quote data, so nothing
            // happens when the product has not been cached.
            PriceQuoteData pd = (PriceQuoteData)pricequote[txtProduct.Value];
            if (pd != null)
            {
                updatePriceDepth(pd.pricedepth.getRows(), true, true);
            }
        }

        private void updateOsOrder()
        {
            popluateOsOrder();
            populatePriceDepth();
        }


        /// <summary>
        /// Keeps only orders whose code matches the on-screen product on the first PRODUCT_CODE_LEN
        /// characters. Statuses CO_RJD, CO_AOG, CO_OOS and CO_FLL are dropped, and so is an order
        /// listed in outDatedOrder unless its status is CO_FUL. BUY and BE orders go to the buy
        /// maps, BL and CLAIM orders to the sell maps; within each side, an order goes to the
        /// on-ladder map when pricelist has its price as a key, otherwise to the market map. All
        /// four maps are keyed by order ID.
        /// </summary>
        private void popluateOsOrder()
        {
            // Clearing first means orders that have left the book disappear from all four maps.
            orderDetailBuyItem.Clear();
            orderDetailSellItem.Clear();
            orderDetailMarketBuyItem.Clear();
            orderDetailMarketSellItem.Clear();

            ViewOrderBook orderview = (ViewOrderBook)view(SubSystem.ORDER_BOOK);
            System.Collections.IDictionaryEnumerator orderlist = orderview.dsOrders.Data.GetDictionary().GetEnumerator();

            while (orderlist.MoveNext())
            {
                DataRow order = (DataRow)orderlist.Value;

                // Get 4 digits out in Product Code
                int trim_len = constant.CACC_ORDER.PRODUCT_CODE_LEN;
                String new_prod_code = order[CACC_ORDER.PRODUCT_CODE].ToString();
                // Codes are compared only up to PRODUCT_CODE_LEN characters, so related warrants
                // and CBBC with the same prefix are matched together. A shorter txtProduct.Value
                // is compared whole.
                if (new_prod_code.Length > trim_len)
                {
                    new_prod_code = new_prod_code.Substring(0, trim_len);
                }

                //Only populate Price List and Order Book with Product selected (Limit to 4 digit to cover warrants/CBBC)
                if (new_prod_code != (txtProduct.Value.Length > trim_len ? txtProduct.Value.Substring(0, trim_len) : txtProduct.Value)) { continue; }


                if (order[CACC_ORDER.STATUS].ToString() != CONSTANT.CO_FUL && outDatedOrder.ContainsKey(order[CACC_ORDER.ORDER_ID].ToString()) == true)
                {
                    continue;
                }

                string bs_string = order[CACC_ORDER.BS].ToString();
                string order_status = order[CACC_ORDER.STATUS].ToString();


                if (order_status == CONSTANT.CO_RJD || order_status == CONSTANT.CO_AOG
                     || order_status == CONSTANT.CO_OOS || order_status == CONSTANT.CO_FLL)
                {
                    continue;
                }

                //Mixed Buy (Q + RemainO.S) into orderDetailBuy and Sell (Q + RemainO.S) into orderDetailSell
                //Need to check back previously saved order quantity and price, because it will not broadcast when order is completely filled. So display them as well
                if (bs_string == constant._bs.BUY || bs_string == _bs.BE || bs_string == _bs.BL || bs_string == _bs.CLAIM)
                {
                    // Orders whose side is not BUY, BE, BL or CLAIM, including SELL, never reach a
                    // map. For statuses other than CO_PEN, CO_QUE and CO_FUL all four quantities
                    // stay 0, so such an order lands in a sell map with zero quantities.
                    OSOrderDetail item = new OSOrderDetail();
                    item.order_id = order[CACC_ORDER.ORDER_ID].ToString();

                    // BUY and BE orders fill the buy fields. BL and CLAIM orders fill the sell
                    // fields, so they are sorted into the sell maps below.
                    if (order_status == CONSTANT.CO_PEN || order_status == CONSTANT.CO_QUE)
                    {
                        if (bs_string == constant._bs.BUY || bs_string == _bs.BE)
                        {
                            item.m_order_q_buy = Convert.ToDecimal(order[CACC_ORDER.QTY]);
                            item.m_order_os_buy = Convert.ToDecimal(order[CACC_ORDER.REMAIN_O_S]);
                        }
                        else
                        {
                            item.m_order_q_sell = Convert.ToDecimal(order[CACC_ORDER.QTY]);
                            item.m_order_os_sell = Convert.ToDecimal(order[CACC_ORDER.REMAIN_O_S]);
                        }
                    }
                    else if (order_status == CONSTANT.CO_FUL)
                    {
                        // For CO_FUL, the quantity comes from the saved outDatedOrder entry, and
                        // ABP codes take element [1] of it. Fully filled orders are not skipped
                        // above for being in outDatedOrder, so their saved entry is read here.
                        if (bs_string == constant._bs.BUY || bs_string == _bs.BE)
                        {
                            item.m_order_q_buy = Convert.ToDecimal(new_prod_code.StartsWith(CONSTANT.ABP) == true ? outDatedOrder[item.order_id][1] : outDatedOrder[item.order_id]);
                        }
                        else
                        {
                            item.m_order_q_sell = Convert.ToDecimal(new_prod_code.StartsWith(CONSTANT.ABP) == true ? outDatedOrder[item.order_id][1] : outDatedOrder[item.order_id]);
                        }
                    }
                    item.price = Convert.ToDecimal(order[CACC_ORDER.PRICE]);
                    item.status = order_status;
                    item.m_side = order[CACC_ORDER.BS].ToString(); // build a dictionary for quote update


                    // An item carrying both buy and sell quantities is split. A buy-only copy goes
                    // straight into orderDetailBuyItem whatever its price, and the item keeps only
                    // the sell part for the placement below.
                    if ((item.order_q_buy > 0 || item.order_os_buy > 0) && (item.order_q_sell > 0 || item.order_os_sell > 0))
                    {
                        OSOrderDetail clone = new OSOrderDetail(item.m_side);
                        clone.order_id = item.order_id;
                        clone.price = item.price;
                        clone.status = item.status;

                        clone.m_order_q_buy = item.order_q_buy;
                        clone.m_order_os_buy = item.order_os_buy;
                        clone.m_order_q_sell = 0;
                        clone.m_order_os_sell = 0;

                        orderDetailBuyItem.Add(clone.order_id, clone);

                        item.m_order_q_buy = 0;
                        item.m_order_os_buy = 0;
                    }
                    // Any non-zero buy quantity puts the item on the buy side, otherwise the sell
                    // side. Add throws if the same order ID reaches one map twice. Example: with
                    // ladder keys 10.4 and 10.6, an order at 10.5 goes to a market map.
                    if (item.order_q_buy != 0 || item.order_os_buy != 0)
                    {
                        // Lookup is by the ladder's decimal price key. A price not on the ladder
                        // is treated as off-ladder.
                        if (pricelist.ContainsKey(item.price) == true)
                        {
                            orderDetailBuyItem.Add(item.order_id, item);
                        }
                        else
                        {
                            orderDetailMarketBuyItem.Add(item.order_id, item);
                        }
                    }
                    else
                    {
                        if (pricelist.ContainsKey(item.price) == true)
                        {
                            orderDetailSellItem.Add(item.order_id, item);
                        }
                        else
                        {
                            orderDetailMarketSellItem.Add(item.order_id, item);
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Looks up the on-ladder buy and sell maps by the price's ToString text, swallowing lookup
        /// exceptions. Each entry found has its qty formatted with myFormatNumeric and the last
        /// myFormatNumericHelper.Length characters cut off. The buy text comes first, then the sell
        /// text, and null is returned when neither is found. Example: a 12-character formatted qty
        /// with a 3-character helper keeps the first 9 characters.
        /// </summary>
        private String buildIndicator(decimal price)
        {
            string price_key = price.ToString();
            string buyQtySum = null;
            string sellQtySum = null;

            try
            {
                if (orderDetailBuyItem[price_key] != null)
                {

                    buyQtySum = ((OSOrderDetail)orderDetailBuyItem[price_key]).qty.ToString(myFormatNumeric);
                }
            }
            catch (SystemException)
            {
            }

            try
            {
                if (orderDetailSellItem[price_key] != null)
                {
                    sellQtySum = ((OSOrderDetail)orderDetailSellItem[price_key]).qty.ToString(myFormatNumeric);
                }

            }
            catch (SystemException)
            {
            }

            // The trim expects each formatted qty to be at least as long as the helper; a shorter
            // one makes Substring throw outside the try blocks.
            int myFormatNumericHelperLength = myFormatNumericHelper.Length;
            string indicate = null;
            if (buyQtySum != null)
            {
                int buyQtySumLength = buyQtySum.Length;
                indicate += buyQtySum.Substring(0, buyQtySumLength - myFormatNumericHelperLength);
            }
            if (sellQtySum != null)
            {
                int sellQtySumLength = sellQtySum.Length;
                indicate += sellQtySum.Substring(0, sellQtySumLength - myFormatNumericHelperLength);
            }
            return indicate;
        }

        // ----------------------------- Order -----------------------------//


        private void orderReceiver_MessageReceived(object sender, lib.streaming.BroadcastReceiverEventArgs e)
        {
            // An order broadcast only rebuilds the outstanding-order maps; no grid cell is redrawn
            // here. The log line includes the login id and the message data.
            popluateOsOrder();
            Logger.debug("OS Order updated from Echo Order Login user{" + Session.ServerConfig.security.Child("loginid").Value + "} user{" + e.Data + "}");
        }

        // ----------------------------- Orderbook grid related events -----------------------------//



        private void resetPriceIndicators()
        {

            // For each ladder price, clears the buy and sell order cells on the row keyed by the
            // price's text, and the bid and ask cells on the row at the same index. Both refer to
            // one row only when the grid rows follow pricelist's key order. The 5 ms sleep per
            // price runs on the UI thread, so 40 prices block it for at least 200 ms.
            Object[] priceLists = pricelist.Keys.Cast<Object>().ToArray();

            for (var MarketRow = 0; MarketRow < priceLists.Length; MarketRow++)
            {
                System.Threading.Thread.Sleep(5); // For smooth Refresh

                gridMarketDepth[gridMarketDepth[priceLists[MarketRow].ToString()]][BUY_ORDER_COL] = DBNull.Value;
                gridMarketDepth[gridMarketDepth[priceLists[MarketRow].ToString()]][SELL_ORDER_COL] = DBNull.Value;

                gridMarketDepth[MarketRow][BID_COL] = DBNull.Value;
                gridMarketDepth[MarketRow][ASK_COL] = DBNull.Value;
            }

        }


        private void resetGrid()
        {

            // Removes every ladder row; txtProduct_Validated calls this after the indicators are
            // cleared, since clearing needs the rows to exist.
            gridMarketDepth.RemoveRows();
        }


        private void cbSizeMode_ActionPerformed(object sender, System.EventArgs e)
        {
            toggleSizeMode(true);
        }

        private void toggleSizeMode(bool a_change_form_size)
        {
        }

        private void txtPrice_TextChanged(object sender, System.EventArgs e)
        {
            // Every price edit unsubscribes the product, subscribes again through
            // subscribeProduct, reapplies cached depth and clears the current row of both
            // open-order grids. The outstanding-order maps are rebuilt only when the new price is
            // not zero.
            unsubscribe(txtProduct.Value); //Handle when neighbour price's Bid Ask is selected, and new subscription is required
            subscribeProduct();

            populatePriceDepth();
            gridOpenSell.CurrentRow = null;
            gridOpenBuy.CurrentRow = null;

            if (txtPrice.doubleValue != 0)
            {
                popluateOsOrder();
            }

        }

        private void cbHelp_ActionPerformed(object sender, System.EventArgs e)
        {
            //Alt tab disables the buttons after making a selection from the help dropdown box
            btnSend.Enabled = true;
            btnCopy.Enabled = true;
            btnReset.Enabled = true;
            btnBuy.Enabled = true;
            btnSell.Enabled = true;
        }

        // ------------------------------------ Others ------------------------------------ //

        private void gridMarketDepth_PaintCell(object sender, PaintCellEventArgs e)
        {
            // Rows with no ladder text are not painted. The cell in txtPrice_COL is filled dark
            // gray when pricelist's entry for the row's text equals the current price text.
            // Clearing MGLog before logging limits the diagnostics to one paint until the flag is
            // set true again, even when the logging throws.
            if (gridMarketDepth[e.Row][CONSTANT.BID_ASK_COL] == null)
            {
                return;
            }

            string price = pricelist[gridMarketDepth[e.Row][CONSTANT.BID_ASK_COL].ToString()].ToString();

            // check the current price = current row
            if (price == txtPrice.Value.ToString() && e.ColIndex == txtPrice_COL)
            {
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.DarkGray), e.CellBounds);

                if ( MGLog == true)
                {
                    MGLog = false;
                    try
                    {

                        Logger.debug("CTT_Mac-txtPrice_COL Price displayed in the middle of price ladder: " + price + "; Number of rows: " + ROW_DISPLAY * 2);
                        if (QUEUE_LISTS.ContainsKey(price) && QUEUE_LISTS[price] != null)
                        {
                                Logger.debug("CTT_Mac-txtPrice_COL Q index: " + QUEUE_LISTS[price]);
                        }
                        else
                        {
                            Logger.debug("CTT_Mac-txtPrice_COL expected QUEUE_LISTS for is missed for price: " + price);
                        }
                    }
                    catch (SystemException ex)
                    {
                        Logger.debug("CTT_Mac-txtPrice_COL Error printing log for SP GridMasterPriceQuote: " + ex.ToString());
                    }
                }

            }
        }

        private void gridMarketDepth_PaintIcon(PaintCellEventArgs e, int idx)
        {
            // Draws the image at the cell's top-left corner at the image's own size, without
            // scaling it to the cell.
            Image image = getImageFromList(idx);
            Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, image.Width, image.Height);
            e.Graphics.DrawImage(image, rect);
        }

        private Image getImageFromList(int a_index)
        {
            return imageList.Images[a_index];
        }

        /// <summary>
        /// In the OPENING_PMPR phase, a zero count or volume on the requested side is replaced by
        /// the matching OPENING_ figure, and the other side is left as read. Example: buy true,
        /// BUY_VOLUME 0 and OPENING_VOLUME 5000 give vol_cnt_buy 5000. A DBNull in any of the four
        /// main columns makes Convert.ToDecimal throw.
        /// </summary>
        private PQDetail getPQDetail(PriceQuoteData pqd, bool buy)
        {
            decimal order_cnt_buy = Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.BUY_ORDER_COUNT]);
            decimal vol_cnt_buy = Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.BUY_VOLUME]);

            decimal order_cnt_sell = Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.SELL_ORDER_COUNT]);
            decimal vol_cnt_sell = Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.SELL_VOLUME]);

            if (CONSTANT.OPENING_PMPR.Equals(pqd.PhaseDesc))
            {
                if (buy)
                {
                    if (Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.BUY_ORDER_COUNT]) == 0) // display only when it's non-zero
                    {
                        order_cnt_buy = Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.OPENING_ORDER_COUNT]);
                    }
                    if (Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.BUY_VOLUME]) == 0)
                    {
                        vol_cnt_buy = Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.OPENING_VOLUME]);
                    }
                }
                else
                {
                    if (Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.SELL_ORDER_COUNT]) == 0)
                    {
                        order_cnt_sell = Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.OPENING_ORDER_COUNT]);
                    }
                    if (Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.SELL_VOLUME]) == 0)
                    {
                        vol_cnt_sell = Convert.ToDecimal(pqd.pricequote.getRow()[CONSTANT.OPENING_VOLUME]);
                    }
                }
            }
            PQDetail item = new PQDetail(order_cnt_buy, vol_cnt_buy, order_cnt_sell, vol_cnt_sell);

            return item;
        }

        /// <summary>
        /// The centre is the opening price, or the close when the open is 0: open 0 and close 12.3
        /// give 12.3. In the HK_FH domain, W codes that are not CBBC and E codes instead use the
        /// FRIDAY_CLOSE_PRICE or OPTION_FRIDAY_CLOSE_PRICE setting, parsed as a double. The close
        /// is unboxed with a direct cast, so it has to be stored as a decimal; DBNull or any other
        /// type throws.
        /// </summary>
        private decimal getCenterPrice()
        {
            PriceQuoteData pd = PriceQuoteData.create(txtProduct.Value);
            DataRow row = pd.pricequote.getRow();
            string psCode = pd.PsCode;
            string subType = pd.SubType;
            decimal close = (Decimal)row["close"];
            decimal openingPrice = Convert.ToDecimal(row["open"]);
            decimal price = openingPrice == 0 ? close : openingPrice;
            if (Session.ServerConfig.general.Child("domain").Child("name").Value == Session.HK_FH &&
                ((psCode.StartsWith(CONSTANT.W) && subType != "CBBC") || psCode.StartsWith(CONSTANT.E)))
            {
                string styleString = psCode.StartsWith(CONSTANT.W) ? "FRIDAY_CLOSE_PRICE" : "OPTION_FRIDAY_CLOSE_PRICE";
                return Convert.ToDecimal(Double.Parse(pd.SPSetting.getChild(styleString).Value));
            }
            return price;
        }
        private void updateBidQueue(String content)
        {
            // Rewrites the queue cell only when the content changes. A null content clears the
            // cell; otherwise content must parse as an int.
            if (bidQueueContent == null || bidQueueContent.Equals(content) == false)
            {

                // Example: content "3" writes the decoded strQ followed by "3)", while "0" clears
                // the cell. The cell written is BID_COL of grid row txtPrice_COL.
                if (content != null && int.Parse(content) > 0)
                {
                    gridMarketDepth[txtPrice_COL][BID_COL] = System.Web.HttpUtility.HtmlDecode(strQ) + content + ")"; //update the bid queue
                }
                else
                {
                    gridMarketDepth[txtPrice_COL][BID_COL] = "";
                }
                bidQueueContent = content;
            }
        }
        private void updateAskQueue(String content)
        {
            // Uses the same caching as updateBidQueue, with its own askQueueContent so bid and ask
            // changes do not mask each other.
            if (askQueueContent == null || askQueueContent.Equals(content) == false)
            {

                if (content != null && int.Parse(content) > 0)
                {
                    gridMarketDepth[txtPrice_COL][ASK_COL] = System.Web.HttpUtility.HtmlDecode(strQ) + content + ")"; //update the Askqueue
                }
                else
                {
                    gridMarketDepth[txtPrice_COL][ASK_COL] = "";
                }

                askQueueContent = content;
            }
        }

        private void btnGoCenter_Click(object sender, EventArgs e)
        {
            this.txtPrice.Value = getCenterPrice();
        }

        /// <summary>
        /// The raw opening price is divided by the quote's decimal denominator: 12345 with
        /// denominator 100 gives 123.45. With no opening price the field is set to 0, and a zero
        /// denominator makes Decimal.Divide throw.
        /// </summary>
        private void btnGoOpen_Click(object sender, EventArgs e)
        {
            PriceQuoteData pd = PriceQuoteData.create(txtProduct.Value);

            if (!pd.get(CONSTANT.OPENING_PRICE).Equals(DBNull.Value))
            {
                decimal tmpPrice = Convert.ToDecimal(pd.get(CONSTANT.OPENING_PRICE));
                this.txtPrice.Value = Decimal.Divide(tmpPrice, pd.getDecimalDenom());
            }
            else
            {
                this.txtPrice.Value = 0;
            }
        }

        /// <summary>
        /// Same as btnGoOpen_Click, but with the close price.
        /// </summary>
        private void btnGoClose_Click(object sender, EventArgs e)
        {
            PriceQuoteData pd = PriceQuoteData.create(txtProduct.Value);

            if (!pd.get(CONSTANT.CLOSE).Equals(DBNull.Value))
            {
                decimal tmpPrice = Convert.ToDecimal(pd.get(CONSTANT.CLOSE));
                this.txtPrice.Value = Decimal.Divide(tmpPrice, pd.getDecimalDenom());
            }
            else
            {
                this.txtPrice.Value = 0;
            }

        }

        private void btnGoHigh_Click(object sender, EventArgs e)
        {
            PriceQuoteData pd = PriceQuoteData.create(txtProduct.Value);
            // High and Low are used as returned, without dividing by the denominator.
            this.txtPrice.Value = pd.High;
        }

        private void btnGoLow_Click(object sender, EventArgs e)
        {
            PriceQuoteData pd = PriceQuoteData.create(txtProduct.Value);
            this.txtPrice.Value = pd.Low;
        }

        /// <summary>
        /// When the price field is disabled it is first moved to the centre price, and then the
        /// product's common spread is added. Example: centre 10 and spread 0.1 give 10.1. The
        /// spread is looked up by txtProduct.Text rather than its Value.
        /// </summary>
        private void btnGoUp_Click(object sender, EventArgs e)
        {
            //Start from the center price
            if (txtPrice.Enabled == false)
            {
                this.txtPrice.Value = getCenterPrice();
            }
            this.txtPrice.Value = this.txtPrice.decimalValue + Currency.getCommonSpread(txtProduct.Text);
        }

        private void btnGoDown_Click(object sender, EventArgs e)
        {
            //Start from the center price
            if (txtPrice.Enabled == false)
            {
                this.txtPrice.Value = getCenterPrice();
            }
            this.txtPrice.Value = this.txtPrice.decimalValue - Currency.getCommonSpread(txtProduct.Text);
        }


        /// <summary>
        /// Dirty markers are off while the open-order grids are reloaded and refreshed, then turned
        /// back on. The available position comes from the CPOS row for the account and product, or
        /// 0 when there is none. Finally the cached updatedPriceQuotes are reapplied to the ladder.
        /// </summary>
        private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
        {
            gridOpenBuy.ShowDirtyMarkers = false;
            gridOpenSell.ShowDirtyMarkers = false;

            DataRow row = clientPos.getRow(txtCacc.Text, "CPOS", txtProduct.Text);

            if (row != null)
            {
                clientPosAvail = Convert.ToDouble(row["POS"]);
            }
            else
            {
                clientPosAvail = 0;
            }

            loadClientPortfolio(txtCacc.Text, txtProduct.Text);

            gridOpenSell.Refresh(true, true);
            gridOpenBuy.Refresh(true, true);

            gridOpenBuy.ShowDirtyMarkers = true;
            gridOpenSell.ShowDirtyMarkers = true;

            // refresh the click to trade order details when the account number is changed
            handlePriceDepth(updatedPriceQuotes);
        }

        private void loadClientPortfolio(String cacc, String productId)
        {
        }

        #region gridMarketDepth RowClick, Cell Clicked, Right Clicked, prepareContextMenuItem

        // Finds the ladder price whose display text matches, or 0 when none does
        private decimal getPriceFromDisplay(object a_text)
        {
            // Scans linearly and compares with object.Equals, so strings match by value and the
            // text has to match in full, including any '/percent' part. With several matches the
            // first key enumerated wins, and a returned 0 cannot be told apart from a ladder price
            // of 0.
            foreach (object key in pricelist.Keys)
            {
                if (object.Equals(pricelist[key], a_text))
                {
                    return Convert.ToDecimal(key);
                }
            }
            return 0;
        }

        // Handles a click on a cell
        private void gridMarketDepth_RowClick(object sender, MouseEventArgs e)
        {
            //Most of the order types support direct sending by a single click.
            //For the order types of 'CAS' or 'CAS(M)', it's better to pop up a window for traders to input the required data,
            //then send it out through the traditional submitting approach.

            GridCell cell = this.gridMarketDepth.CellFromPoint(new Point(e.X, e.Y));

            if (cell != null)
            {
                // The clicked row's ladder text is turned back into a price; text that matches no
                // entry gives 0.
                decimal price = getPriceFromDisplay((String)gridMarketDepth[cell.RowIndex][CONSTANT.BID_ASK_COL]);

                switch (cell.ColIndex)
                {
                    // Bid and ask cells each send one order at that price with quantity 100 under
                    // a fresh client order ID; the rest of the order comes from getInputInfo.
                    case BID_COL:
                        {
                            //Sending Single / Multiple ones
                            OrderInputInfo info = getInputInfo();
                            KeyValuePair<decimal, int> pair = new KeyValuePair<decimal, int>(price, 100);
                            info.updateClientOrderID();
                            getOrderView().sendOrder(info,pair);
                            break;
                        }
                    case ASK_COL:
                        {
                            //Sending Single / Multiple ones
                            OrderInputInfo info = getInputInfo();
                            KeyValuePair<decimal, int> pair = new KeyValuePair<decimal, int>(price, 100);
                            info.updateClientOrderID();
                            getOrderView().sendOrder(info, pair);
                            break;
                        }
                    // A click in penalityCol returns at once, so the repeat block below is
                    // skipped.
                    case penalityCol: { return; }
                    default:
                        {
                            // Prices are multiplied by 1000 and truncated before comparing, so
                            // they count as equal when they agree to three decimals. A different
                            // price just moves txtPrice; clicking the row already selected runs
                            // the recentring below.
                            if ((Int64)(Convert.ToDouble(txtPrice.Value) * 1000) != (Int64)(Convert.ToDouble(price) * 1000))
                            {
                                txtPrice.Value = price;
                            }
                            else
                            {
                                //Take back those missing 10 rows of the Market Depth (including Sell + Buy + Centered row)

                                double spreadIndex = 1;
                                double range = 10.0;
                                PriceQuoteData pd = PriceQuoteData.create(txtProduct.Value);
                                decimal priceBroken = Convert.ToDecimal(txtPrice.Value);
                                // Each of the 10 passes sets priceBroken to (priceBroken + 1000) /
                                // 1000, rounded to DECIMAL_LENGTH places. Starting from 10 with
                                // two places, the first pass gives 1.01 and the next 1.00.
                                // newPrice is only computed and logged.
                                while ((range--) > 0)
                                {
                                    decimal newPrice = Currency.getNearestIncrement(pricemovementparam.getParam(Convert.ToInt64(price) + ((int)pd.getDecimalDenom())), true);
                                    lib.log.Logger.log("[ViewSPOrderInPutClickTrade2] newPrice:" + newPrice + " price readOut:" + price + " new price -  price date display:" + Convert.ToDecimal(newPrice - price));
                                    newPrice = Convert.ToDecimal(newPrice);
                                    priceBroken = Decimal.Round(Convert.ToDecimal(priceBroken + 1000 * Convert.ToDecimal(spreadIndex)) / 1000, Decimal.ToInt32(DECIMAL_LENGTH));
                                }

                                // When priceBroken, truncated to thousandths, differs from the
                                // clicked price, pricelist is emptied and rebuilt centred on the
                                // clicked price with the quote's own denominator, ps code and sub
                                // type. txtPrice is then set to refresh the depth.
                                if ((Int64)(priceBroken * 1000) != (Int64)(Convert.ToDouble(price) * 1000))
                                {
                                    pricelist.Clear();
                                    decimal decimalDenom = pd.getDecimalDenom();
                                    string productId = pd.PsCode;
                                    string subType = pd.SubType;
                                    populatePriceList(price, true, decimalDenom, productId, subType);
                                    txtPrice.Value = price; //refresh the market depth
                                }
                            }
                        }
                        break;
                }

            }


            //Repeat all prices, Sending multiple orders
            if (cell != null && (cell.ColIndex == BID_COL || cell.ColIndex == ASK_COL) && getOrderView().mmUtils != null)
            {

                // With mmUtils available, a bid or ask click also sends one order per grid row at
                // that row's price with quantity 100, on top of the single order sent above. A row
                // whose cell holds the BID_ASK_COL value itself is skipped as the header, and a
                // row whose text matches no ladder entry is sent at price 0.
                for (int i = 0; i < gridMarketDepth.RowCount; i++)
                {
                    switch (gridMarketDepth[i][CONSTANT.BID_ASK_COL])
                    {
                        case CONSTANT.BID_ASK_COL: break;//Header 'Bid Ask'
                        default:
                            {
                                decimal followingPrice = getPriceFromDisplay((String)gridMarketDepth[i][CONSTANT.BID_ASK_COL]);
                                int qty = 100;

                                OrderInputInfo info = getInputInfo();
                                KeyValuePair<decimal, int> pair = new KeyValuePair<decimal, int>(followingPrice, qty);
                                info.updateClientOrderID();
                                getOrderView().sendOrder(info, pair);

                            }
                            break;
                    }


                }
            }


        }

        private void performClickToTrade(
            string cacc,
            string product,
            decimal price,
            bool isBuy,
            bool isAdd)
        {
            performClickToTrade(cacc, product, price, isBuy, isAdd, null);
        }

        /// <summary>
        /// Records the price and ROT_LMT in the ctt_ fields and sends a new order built by
        /// getInputInfo(isBuy). At once it then sends a replace for the same client order ID at the
        /// best bid for a buy or the best ask for a sell, as ROT_MTL, using the amend-price-only
        /// template. The replace follows the send with no wait for an acknowledgement.
        /// </summary>
        private void performClickToTrade(
            string cacc,
            string product,
            decimal price,
            bool isBuy,
            bool isAdd,
            OrderInputInfo overrideAddOrderInput)
        {
            this.ctt_price = price;
            this.ctt_order_type = CONSTANT.ROT_LMT;

            // OrderInputInfo.ClientReqID is not shown in SP screen
            OrderInputInfo info = getInputInfo(isBuy);
            info.updateClientOrderID();
            getOrderView().sendOrder(info);


            // Get the best bid/ask price (sc 10.11.1)
            Logger.debug("Testing: Just using any available L1 BB3.0 price quote");
            PriceQuoteData pqd = PriceQuoteData.create(product);
            decimal bestPrice = isBuy ? pqd.Bid : pqd.Ask;

            // Create the OrderInputInfo for the order to be amended (sc 10.11.2)
            OrderInputInfo updateInfo = (OrderInputInfo)info.Clone();
            updateInfo.ClientOrderID = info.ClientOrderID;
            updateInfo.Price = bestPrice;
            updateInfo.OrderType = CONSTANT.ROT_MTL;

            ViewOrderBook orderBook = (ViewOrderBook)view(SubSystem.ORDER_BOOK);

            // Send the OrderReplace message for the best bid/ask price
            orderBook.sendOrderReplace(updateInfo, ViewOrderInput.ORDER_TEMPLATE_NAME_AMEND_O_PRICE_ONLY);
        }


        private void btnCancelQBuy_Click(object sender, EventArgs e)
        {
            cancelClientOrders(this.getInputInfo().ClientAccountCode, this.getInputInfo().ProductCode, constant._bs.BUY);
        }

        private void btnCancelQSell_Click(object sender, EventArgs e)
        {
            cancelClientOrders(this.getInputInfo().ClientAccountCode, this.getInputInfo().ProductCode, constant._bs.SELL);
        }

        /// <summary>
        /// Cancels the account's CO_PEN and CO_QUE orders for one product and side. Matching is
        /// exact on account, full product code and side, so these buttons leave BE, BL and CLAIM
        /// orders alone and skip codes that only share a prefix. Each match becomes a Hashtable
        /// with account, orderID and execID, and one cancel request is sent per match. An empty or
        /// null order grid returns before logging, and a null account or product throws once a row
        /// is checked.
        /// </summary>
        private void cancelClientOrders(string a_cacc, string product,
             string a_bs)
        {
            ViewOrderBook orderBook = (ViewOrderBook)view(SubSystem.ORDER_BOOK);

            // Get all orders from this A/C
            DataRow[] all_orders = orderBook.OrderGrid.Rows;

            if (all_orders == null || all_orders.Length == 0)
            {
                return;
            }

            // Filter
            HashList filtered_orders = new HashList();

            for (int idx = 0; idx < all_orders.Length; idx++)
            {
                DataRow order = all_orders[idx];
                string order_status = order[CACC_ORDER.STATUS].ToString();

                // Find orders to be cancelled
                if (a_cacc.Equals(order[CACC_ORDER.ACCOUNT].ToString()) &&
                    product.Equals(order[CACC_ORDER.PRODUCT_CODE].ToString()) &&
                    a_bs.Equals(order[CACC_ORDER.BS].ToString()) &&
                    (order_status.Equals(CONSTANT.CO_PEN) || order_status.Equals(CONSTANT.CO_QUE)))
                {
                    // Each new Hashtable is appended, then fetched back as the last element to be
                    // filled.
                    filtered_orders.Add(new Hashtable());
                    Hashtable filtered_order = ((Hashtable)filtered_orders.get(filtered_orders.Count - 1));

                    filtered_order.Add("account", a_cacc);
                    filtered_order.Add("orderID", order[CACC_ORDER.ORDER_ID].ToString());

                    string exec_id;
                    exec_id = order[CACC_ORDER.EXEC_ID].ToString();

                    filtered_order.Add("execID", exec_id);
                }
            }

            // Send Cancel Order Req's
            lib.log.Logger.log("SP ClickTrade - Canceling Client Orders");
            if (filtered_orders != null)
            {
                for (int idx = 0; idx < filtered_orders.Count; idx++)
                {
                    Hashtable filtered_order = (Hashtable)filtered_orders.get(idx);
                    orderBook.sendOrderCancel(filtered_order);
                }
            }

        }

        protected void setProductABVisible(bool bVisible)
        {
        }

        private void menuStopLimit_Click(object sender, EventArgs e)
        {
            invokeRightClickConditionalOrder(ConditionalOrderType.StopLimit);
        }

        private void menuTrailingStop_Click(object sender, EventArgs e)
        {
            invokeRightClickConditionalOrder(ConditionalOrderType.TrailingStop);
        }

        private void menuBullAndBear_Click(object sender, EventArgs e)
        {
            invokeRightClickConditionalOrder(ConditionalOrderType.BullAndBear);
        }

        private void menuOCO_Click(object sender, EventArgs e)
        {
            invokeRightClickConditionalOrder(ConditionalOrderType.OCO);
        }

        /// <summary>
        /// The dialog is built from the order row held by ControlManager under CACC_ORDER, with the
        /// side fixed to SELL and that row's quantity, price and product. a_type is not passed on,
        /// so every menu entry opens the same modal dialog, and nothing opens when no order is
        /// held.
        /// </summary>
        private void invokeRightClickConditionalOrder(ConditionalOrderType a_type)
        {
            DataRow controlManagerCacc = (DataRow)ControlManager.getInstance().getControl(MtsConstants.CACC_ORDER);
            if (controlManagerCacc != null)
            {
                obmeno.ui.sp.ViewFrmSPStopLimit frmSPStopLimit = new sp.ViewFrmSPStopLimit(constant._bs.SELL, Convert.ToDecimal(controlManagerCacc[CACC_ORDER.QTY]), Convert.ToDecimal(controlManagerCacc[CACC_ORDER.PRICE]), controlManagerCacc[CACC_ORDER.PRODUCT_CODE].ToString());
                frmSPStopLimit.ShowDialog();
            }
        }

        /// <summary>
        /// Column 3 places a buy through performClickToTrade at the row's ladder price. Any other
        /// column only loads that price into txtPrice, or 0 when the text matches no entry, and
        /// rows without ladder text are ignored.
        /// </summary>
        private void gridMarketDepth_CellClicked(object sender, Dapfor.Net.Ui.GridCellEventArgs e)
        {
            if (gridMarketDepth[e.Row][CONSTANT.BID_ASK_COL] == null)
            {
                return;
            }
            if (e.ColIndex != 3)
            {
                txtPrice.Value = getPriceFromDisplay(gridMarketDepth[e.Row][CONSTANT.BID_ASK_COL]);
            }
            else
            {
                performClickToTrade(txtCacc.Text,
                                    txtProduct.Text,
                                    getPriceFromDisplay(gridMarketDepth[e.Row][CONSTANT.BID_ASK_COL]),
                                    true,
                                    true);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "ViewSPOrderInputClickTrade2";
            this.Load += new System.EventHandler(this.ViewSPOrderInputClickTrade2_Load);
            this.ResumeLayout(false);
        }

        #region Member declaration

        public class IconListIndex
        {
        }

        /// <summary>
        /// Carries the order counts and volumes for both sides as built by getPQDetail; price and
        /// side are not set by either constructor.
        /// </summary>
        private class PQDetail
        {
            public PQDetail()
            {
            }
            public PQDetail(decimal a_order_cnt_buy, decimal a_vol_cnt_buy, decimal a_order_cnt_sell, decimal a_vol_cnt_sell)
            {
                order_cnt_buy = a_order_cnt_buy;
                vol_cnt_buy = a_vol_cnt_buy;
                order_cnt_sell = a_order_cnt_sell;
                vol_cnt_sell = a_vol_cnt_sell;
            }

            public decimal order_cnt_buy { get; set; }
            public decimal vol_cnt_buy { get; set; }

            public decimal order_cnt_sell { get; set; }
            public decimal vol_cnt_sell { get; set; }

            public decimal price { get; set; }
            public string side { get; set; }
        }

        /// <summary>
        /// Holds one outstanding order's quantities, written through the m_ fields and read through
        /// read-only properties. qty is a separate settable property and is not computed from the
        /// four quantity fields.
        /// </summary>
        private class OSOrderDetail
        {
            internal decimal m_order_os_buy;
            internal decimal m_order_os_sell;
            internal decimal m_order_q_buy;
            internal decimal m_order_q_sell;
            internal string m_side;

            public OSOrderDetail()
            {
            }

            public OSOrderDetail(string side)
            {
                this.m_side = side;
            }

            public string order_id { get; set; }

            public decimal order_os_buy
            {
                get { return m_order_os_buy; }
            }

            public decimal order_os_sell
            {
                get { return m_order_os_sell; }
            }

            public decimal order_q_buy
            {
                get { return m_order_q_buy; }
            }

            public decimal order_q_sell
            {
                get { return m_order_q_sell; }
            }

            public string status { get; set; }

            public decimal price { get; set; }

            public decimal qty { get; set; }


        }


        public class SPSetting
        {
        }

        public class OrderEventArgs : CancelEventArgs
        {    //for workspace's order book view
            public OrderEventArgs(DSOrders a_order)
            {
            }
        }

        #endregion

    }

}

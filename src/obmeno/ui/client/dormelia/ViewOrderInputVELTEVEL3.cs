/*
 * Order input form that shows Buy and Sell as Bid and Offer, keeps neutral grey colouring for
 * every side, disables the credit limit panel and restores its size from saved dimensions on
 * reset. It suggests a price from the product's reference data and the top row of the ask or bid
 * depth grid. Alternating click flags record which side was pressed first. Account balance and
 * stock positions come from one service call (GetCaccBalAndStockPos), which feeds the maximum buy
 * and sell quantities and the sellable portfolio figure. setValue detaches the exchange and side
 * handlers while it loads values, then reattaches them.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms ;
using Janus.Windows.GridEX;
using lib.core;
using lib.ui;
using lib.ui.control;
using lib.ui.form;
using lib.ui.events;
using lib.util;
using obmeno.control;
using obmeno.info;
using obmeno.pricefeed;
using obmeno.ui;
using lib.client;
using obmeno.common;

namespace obmeno.ui.client.dormelia {
	public class ViewOrderInputVELTEVEL3 : obmeno.ui.ViewOrderInputVELTEVEL {
		public ViewOrderInputVELTEVEL3()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
		}
		#endregion

		#region UI
		public override void initializeUI() {
			base.initializeUI();
			this.lblCreditLimit.Enabled = false;
			this.flpCreditLimit.Enabled = false;
			setBSColor("N");
			cbHold.Visible = false;
			// Buy and Sell are shown as Bid and Offer
			lblBuy.Text = "Bid";
			lblSell.Text = "Offer";
			// Shrinks the form by 22 pixels from whatever height the base initialisation left.
			this.Height = this.Height - 22;
			set_tooltips();

		}

		protected override void resetValue()
		{
			base.resetValue() ;
            // With no saved dimensions the form falls back to 280 by 245; otherwise it takes the
            // saved width and height.
            this.Width = (miscSettings.FormDimensions == null) ? 280 : miscSettings.FormDimensions.Width;
            this.Height = (miscSettings.FormDimensions == null) ? 245 : miscSettings.FormDimensions.Height;
		}

		protected override void setBSColor(string l_bs)
		{
			// Every handled code gives the same light grey background. BUY and SELL also force
			// black text, and any other code, including null, changes nothing.
			switch (l_bs)
			{
				case "N":
					lblProductCodeLabel.BackColor=Color.FromArgb(224,224,224);
					txtPrice.BackColor = Color.FromArgb(224,224,224);
					txtQty.BackColor = Color.FromArgb(224,224,224);
					break;
				case MTSConst.BUY :
					lblProductCodeLabel.BackColor = Color.FromArgb(224,224,224);
					lblProductCodeLabel.ForeColor = Color.Black;
					txtPrice.BackColor = Color.FromArgb(224,224,224);
					txtPrice.ForeColor = Color.Black;
					txtQty.BackColor = Color.FromArgb(224,224,224);
					txtQty.ForeColor = Color.Black;

					break ;
				case MTSConst.SELL :
					lblProductCodeLabel.BackColor = Color.FromArgb(224,224,224);
					lblProductCodeLabel.ForeColor = Color.Black;
					txtPrice.BackColor = Color.FromArgb(224,224,224);
					txtPrice.ForeColor = Color.Black;
					txtQty.BackColor = Color.FromArgb(224,224,224);
					txtQty.ForeColor = Color.Black;

					break ;
			}
		}

        protected void btnBuy_Click(object sender, EventArgs e)
        {
            // Marks that a side button was pressed before handing over to the shared handler with
            // the BUY code and false as the second argument.
            buySellClicked = true;
            handleBtnClick(MTSConst.BUY, false);
        }

        protected void btnSell_Click(object sender, EventArgs e)
        {
            buySellClicked = true;
            handleBtnClick(MTSConst.SELL, false);
        }

        public override void resetScreen()
        {
            base.resetScreen();
			// The account box can only be edited when the login holds more than one trading
			// account.
			cboAccount.Enabled = MTSGlobals.loginInfo.tradingAccCount > 1;

			this.rdoBuy.Checked = true;
			this.cbHold.Checked = false;
            txtProduct.Select();

			this.LblProductColorLabel.BackColor = Color.FromArgb(224, 224, 224);//--- Design Team Change ---//
			txtExchange.Text = obmeno.common.MTSGlobals.SelectedExchange;//--- Design Team Change ---//
			txtProduct.TabStop = true;//--- Design Team Change ---//
			// Calls the resize handler directly with null arguments, so the layout is recomputed
			// after the exchange and product fields change.
			this.ViewOrderInputVELTEVEL3_Resize(null, null);
			// Runs after rdoBuy was checked earlier in this method, so the form ends with Sell
			// selected.
			this.rdoSell.Checked = true;
		}

        protected void resetProductCcy()
        {
            lblNominalCurrencyCode.Text = "";
            lblValAmountEquivalent.Text = "";
		}

        protected void resetOrderBuySellInfo()
        {
            lblMarketBuyPrice.Text = "";
            lblMarketBuyQty.Text = "";
            lblMarketSellPrice.Text = "";
            lblMarketSellQty.Text = "";
        }

		protected void ViewOrderInputVELTEVEL3_FormKeyDown(object sender, KeyEventArgs e)
		{
			// Delete clears the whole form and resets the company flag. Marking the key handled
			// stops it from also being processed as a normal Delete keystroke.
			if(e.KeyCode == Keys.Delete)
			{
				e.Handled = true;
				resetForm();
				this.company = false;

			}
		}


        #endregion

        #region Best Bid/Ask Update
        /// <summary>
        /// Returns 0 unless the product stored under the key "product.exchange" has a checked-price
        /// status other than NEVER_CHECKED_PRICE and its best bid/ask reference flag is set. A key
        /// missing from AllProductsInfo makes the cast yield null, and the member access then
        /// throws. An empty depth grid makes Rows[0] throw, and a side code other than "B" or "S"
        /// leaves the result at 0.
        /// </summary>
        protected decimal getBestBidAskPrice(string orderSide, string exchangeCode, string productCode)
        {
            decimal orderPrice = 0;
            if (((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).m_chkedPrc != ProductInfo.NEVER_CHECKED_PRICE
                && ((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).m_bestBidAskReference == true
                )
            {
                decimal minAbsBidPrice;
                decimal minAbsAskPrice;
                decimal ordRangePc;
                decimal absPriceDiffPc;
                decimal temp;
                decimal deltaPrc;
                decimal bestPrice;


                ordRangePc = ((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).pr_ord_range_pc;
                minAbsBidPrice = ((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).pr_minBuyPrice;
                minAbsAskPrice = ((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).pr_maxSellPrice;
                //if submitted today, and it's today cls. 
                if (((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).m_chkedPrc == ProductInfo.SAME_DAY_SAME_CLOSE_PRICE)
                {
                    // The allowed range is ordRangePc percent of the close price pr_cObs. For
                    // example, ordRangePc 5 and close "20" give a range of 1.
                    absPriceDiffPc = ordRangePc * convertStrToDecimal(((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).pr_cObs) / 100;             
                  
                    switch (orderSide)
                    {
                        // Buy takes the best ask minus the range, floored at pr_minBuyPrice. With
                        // ask 21 and range 1 the result is 20, but if pr_minBuyPrice is 20.5 it
                        // becomes 20.5.
                        case "B":
                            deltaPrc = this.convertStrToDecimal(this.gridPDAsk.Rows[0].Cells["Price"].Text.ToString());
                            temp = (deltaPrc - absPriceDiffPc);

                            bestPrice = temp > minAbsBidPrice ? temp : minAbsBidPrice;
                                      
                            orderPrice = bestPrice;                            
                            break;

                        // Sell takes the best bid plus the range, capped at pr_maxSellPrice. With
                        // bid 19 and range 1 the result is 20, unless the cap is lower.
                        case "S":
                            deltaPrc = this.convertStrToDecimal(this.gridPDBid.Rows[0].Cells["Price"].Text.ToString());
                            temp = (deltaPrc + absPriceDiffPc);

                            bestPrice = temp < minAbsAskPrice ? temp : minAbsAskPrice;

                            orderPrice = bestPrice;
                            break;
                    }
                }
                else
                {
                    absPriceDiffPc = ordRangePc * convertStrToDecimal(((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).pr_cObs) / 100;

                    switch (orderSide)
                    {
                        case "B":
                            deltaPrc = this.convertStrToDecimal(this.gridPDAsk.Rows[0].Cells["Price"].Text.ToString());
                            // When the close is not from the same day, buy computes |ask - close|
                            // + close - (1 + range). With ask 21, close 20 and range 1 this gives
                            // 1 + 20 - 2 = 19, which is then floored at pr_minBuyPrice.
                            temp = deltaPrc - convertStrToDecimal(((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).pr_cObs);
                            temp = Math.Abs(temp);
                            temp = temp + convertStrToDecimal(((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).pr_cObs) - (1 + absPriceDiffPc);
                            bestPrice = temp > minAbsBidPrice ? temp : minAbsBidPrice;
                               
                            orderPrice = bestPrice;
                            break;
                        case "S":
                            deltaPrc = this.convertStrToDecimal(this.gridPDBid.Rows[0].Cells["Price"].Text.ToString());
                            // Sell computes |close - bid| + close + (1 + range). With bid 19,
                            // close 20 and range 1 this gives 1 + 20 + 2 = 23, which is then
                            // capped at pr_maxSellPrice.
                            temp = convertStrToDecimal(((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).pr_cObs) - deltaPrc;
                            temp = Math.Abs(temp);
                            temp = temp + convertStrToDecimal(((ProductInfo.Product)allProductInfo.AllProductsInfo[productCode + "." + exchangeCode]).pr_cObs) + (1 + absPriceDiffPc);
                            bestPrice = temp < minAbsAskPrice ? temp : minAbsAskPrice;

                            orderPrice = bestPrice;
                            break;
                    }

                }
            }
            return orderPrice;
        }

        protected void setBuySellBtnClickedOneTimeFlag(string orderSide, bool flag)
        {
            // Does nothing unless price updates are allowed. The flag parameter is not read, and a
            // first-trade option other than BUY or SELL changes no state.
            if (this.isUpdatePriceAllow == true)
            {
                if (orderSide == MTSConst.BUY)
                {
                    // With BUY as the first-trade option, repeated buy clicks alternate
                    // m_buySellBtnClicked between TRUE and FALSE. Each return to FALSE also sets
                    // m_buyClickedFirst.
                    if (this.m_firstTradeOption == FIRST_TRADE_OPTION_IS_BUY)
                        if (this.m_buySellBtnClicked == FALSE)
                        {
                            this.m_buySellBtnClicked = TRUE;
                        }
                        else
                        {
                            this.m_buySellBtnClicked = FALSE;
                            this.m_buyClickedFirst = true;
                        }
                    // With SELL as the first-trade option, a buy click after a sell clears
                    // m_buySellBtnClicked and records m_buyClickedFirst; otherwise it sets the
                    // click flag.
                    if (this.m_firstTradeOption == FIRST_TRADE_OPTION_IS_SELL)
                        if (this.m_sellClickedFirst == TRUE)
                        {
                            this.m_buySellBtnClicked = FALSE;
                            this.m_buyClickedFirst = true;
                        }
                        else
                        {
                            this.m_buySellBtnClicked = TRUE;
                        }
                }

                if (orderSide == MTSConst.SELL)
                {
                    // A sell click after a buy-first sequence clears the click flag and records
                    // m_sellClickedFirst; without a prior buy it only sets the click flag.
                    if (this.m_firstTradeOption == FIRST_TRADE_OPTION_IS_BUY)
                        if (this.m_buyClickedFirst == TRUE)
                        {
                            this.m_buySellBtnClicked = FALSE;
                            this.m_sellClickedFirst = true; ;
                        }
                        else
                        {
                            this.m_buySellBtnClicked = TRUE;
                        }
                    // With SELL as the first-trade option, the first sell click sets the flag.
                    // Later ones clear it and keep m_sellClickedFirst set.
                    if (this.m_firstTradeOption == FIRST_TRADE_OPTION_IS_SELL)
                        if (this.m_sellClickedFirst == FALSE)
                        {
                            this.m_buySellBtnClicked = TRUE;
                        }
                        else
                        {
                            this.m_buySellBtnClicked = FALSE;
                            this.m_sellClickedFirst = true;
                        }
                }
            }
        }
        #endregion

		protected void setHoldFlag()
		{
			if (cbHold.Checked)
				cbHold.Text = "Hold";
			else
				cbHold.Text = "Hold";
		}
		// MT4 request to clear qty when switching between each order type
		public override void txtOrderType_ValueChanged(object sender, EventArgs e)
		{
			base.txtOrderType_ValueChanged(sender, e);
			// Skipped until the control has been created, so order type changes made while the
			// form is being built leave the stop fields alone.
			if (this.Created)
			{

				// Order type indexes listed in orderType_MarkPrice take no stop, so the stop value
				// is zeroed and its price box disabled. Every other type re-enables the box.
				if (MTSGlobals.orderType_MarkPrice.Contains(txtOrderType.SelectedIndex.ToString()))
				{
					this.txtStop.Value = 0;
					this.txtStopPrice.Enabled = false;
				}
				else
				{
					this.txtStopPrice.Enabled = true;
				}

				// The order type follows the product lock: locking the product locks the type, and
				// unchecking releases it.
				if (cbLockProduct.Checked)
				{
					this.txtOrderType.Locked = true;
				}
				else
				{
					this.txtOrderType.Locked = false;
				}
			}
		}
		protected void cbHold_CheckedChanged(object sender, EventArgs e) {
			if (created) {
				setHoldFlag();
			}
		}

		protected void btnSellMaxQty_Click(object sender, EventArgs e) {
			txtQty.Value = setMaxQty;
		}

		protected override void btnMaxQty_Click(object sender, EventArgs e) {
			txtQty.Value = maxQty;
		}

		protected void txtProduct_KeyDown(object sender, KeyEventArgs e)
		{
			// Only a bare Enter moves focus to the price box; Enter combined with Shift, Ctrl or
			// Alt is left to other handlers.
			if((e.KeyCode == Keys.Enter) && (!e.Shift && !e.Control && !e.Alt))
			{
				focusPriceTextBox();
			}

		}

		protected override void productValidated(Decimal a_nominal, DataRow a_pro_row)
		{
			base.productValidated(a_nominal, a_pro_row);

			// In trading account mode "2", with an account chosen and a cash type other than "1",
			// the chosen account is copied into txtAccount after base validation.
			if(MTSGlobals.loginInfo.tradingAcc == "2" && cboAccount.Text.Trim() != "")
			{
					if(txtCashType.Text != "1")
						txtAccount.Text = cboAccount.Text;
			}
			this.showOrderBuySellInfo(a_pro_row);
		}

		protected void txtCacc_Leave(object sender, EventArgs e)
		{
		}

		protected override void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
		{
			// Sets the account title from the new selection before the base handler runs. A null
			// SelectedDataValue throws on ToString here.
			setAccountInfoTitle(this.cboAccount.SelectedDataValue.ToString());
			base.txtCacc_ValidatedValueChanged(sender, e);
		}

		protected Hashtable getAccountBalanceAndStockPosData(string a_cacc_id)
		{
			ArrayList l_input = new ArrayList();
			// The service input list is built in a fixed order: selected account, selected product
			// code, selected exchange code.
			l_input.Add(cboAccount.SelectedDataValue.ToString());

			l_input.Add(MTSGlobals.getSelectedProductCode());
			l_input.Add(MTSGlobals.getSelectedExchangeCode());

			// The reply is cast straight to a Hashtable; callers check its error code entry before
			// reading the balance and position tables.
			return (Hashtable)(MTSInvoker.invoke(MTSWSType.MTSWS_COM,
				MTSWSMethod.GetCaccBalAndStockPos, l_input,
				MTSFuncGroup.GROUP_ORS, false, false));
		}

		protected void showAccountInfo(string a_cacc_id, DataRow a_product)
		{
			Hashtable l_htable = getAccountBalanceAndStockPosData(a_cacc_id);
			decimal l_qty;

			// An error reply clears the account panel instead of showing partial figures.
			if(MTSGlobals.ERROR.Equals(l_htable[MTSGlobals.NAME_ERROR_CODE]))
			{
				clearAccountInfo();
			}
			else
			{

                //sellable portfolio
                lblPortfolio.Text = getMaxSellPortfolioQty().ToString();
                // Buy
				lblMaxQtyBuy.Text = MTSGlobals.convertStrToDecimal(
					l_htable[AccInfo.BUYING_POWER_DECIMAL].ToString()).ToString(PriceQuoteUtil.MONETARY_FORMAT);
				// calQty turns the buying power amount into a quantity, which replaces the amount
				// in the label; sell power follows the same path below.
				l_qty = calQty(Convert.ToDecimal(l_htable[AccInfo.BUYING_POWER_DECIMAL]));
				lblMaxQtyBuy.Text = l_qty.ToString(PriceQuoteUtil.MONETARY_FORMAT);
				calcOrderValueCalteTorQty();

				// Sell
				lblMaxQtySell_Dec.Text = MTSGlobals.convertStrToDecimal(
					l_htable[AccInfo.SELL_POWER_DECIMAL].ToString()).ToString(PriceQuoteUtil.MONETARY_FORMAT);
				l_qty = calQty(Convert.ToDecimal(l_htable[AccInfo.SELL_POWER_DECIMAL]));
				lblMaxQtySell_Dec.Text = l_qty.ToString(PriceQuoteUtil.MONETARY_FORMAT);

            }
		}


		protected void btnOrderEnquiry_Click(object sender, EventArgs e)
		{
            formShortcutOrderInfo(ORD_ENQUIRY);
		}

		public override void txtProduct_Validated(object sender, EventArgs e)
		{
			// The stock position is fetched before base validation runs and is shown against the
			// product row once that validation finishes.
			ArrayList l_table3 = getLastTradedPrice();
			ArrayList l_table5 = getStockPosition();

			base.txtProduct_Validated(sender, e);
			showStockPosition(getProdRow(), l_table5);

		}

		public void setTxtPriceFocus() {
			this.txtPrice.Select();
		}

		public void setTxtQtyFocus() {
			this.txtQty.Select();
		}
		protected override ViewOrderInputSmallConfirmation getViewOrderInputSmallConfirmation(int confirmBoxX,int confirmBoxY)
		{
			// Returning null means this view supplies no small confirmation box.
			return null;
		}

		#region Fix UT3
		public override void shortcutFuncSellPortfolio(bool a_move_cursor)
		{
		}
		#endregion
		#region Fix UT3 HEAD ver 1.1.0.4
		protected override decimal getMaxSellPortfolioQty() {
			// Works on the globally selected exchange and product rather than on the form's
			// fields. A product that cannot be found is logged and gives 0.
			DataRow l_requestRow = MTSGlobals.allProductInfo.getProductByCode(obmeno.common.MTSGlobals.SelectedExchange, obmeno.common.MTSGlobals.SelectedProduct);
			string l_exchange_code = MTSGlobals.SelectedExchange;
			string l_product_code = MTSGlobals.SelectedProduct;

			if (l_requestRow == null) {
				log.info("Product row is null! [" + l_exchange_code + "." + l_product_code + "] product is loaded, should not be null!");
				return 0;
			}
			// The detailed calculation applies to cash accounts, and also to any account when the
			// floating sell position control is off and the product is not flagged "Y" for SHSS
			// MOC eligibility. All other cases read STP_SELL directly.
			if (txtCashType.Text.Equals(CASH) || (!MTSGlobals.allProductInfo.getCodeMaint("PQ_MSG_CTRL", "SELL_FLOATNG_POS").Equals(PriceQuoteUtil.PQMSG_SellFloatPos_ON) && !Convert.ToString(l_requestRow[DbTable.PRODUCT.SHSS_MOC_ELIG_IND]).Equals("Y"))) {
				//  For sell portfolio function at order input screen:
				//  A4 = Cash / A3 = Margin
				//  For Cash account , stock_pos_rec (eg stp_sell - stp_sell_pend ) should be reduced by the following
				//  log - stk_same_d_tran_based
				//  log - stk_3dys_d_tran_based
				//  log - stk_same_d
				//  log - stk_3dys_d
				//
				//  Subtract pending sells by pending buys
				//  Plus stock pending at pending sell order price level

				Hashtable l_htable = getAccountBalanceAndStockPosData(this.cboAccount.SelectedDataValue.ToString());

				// An error reply means no position data, so the sellable quantity is 0.
				if (MTSGlobals.ERROR.Equals(l_htable[MTSGlobals.NAME_ERROR_CODE])) {
					//no sell portfolio data available
					return 0;
				} else {
					//order input screen calculates max sell portfolio only for HK/HKATS product
					decimal l_same_d = 0;
					decimal l_plus_3_d = 0;
					decimal l_stp_3dys_d = 0;
					decimal l_stp_ord_3_d = 0;

					// Same-day and plus-3-day log quantities are taken as absolute values, so both
					// reduce the result whatever their stored sign.
					l_same_d = Math.Abs(getStockQty((Hashtable)l_htable[MTSKey.AHTB_STOCK_LOG], DbTable.ACC_STOCK_LOG.SAME_D_TRAN_BASED, AccInfo.SELL_PORTFOLIO)) +
						Math.Abs(getStockQty((Hashtable)l_htable[MTSKey.AHTB_STOCK_LOG], DbTable.ACC_STOCK_LOG.SAME_D, AccInfo.SELL_PORTFOLIO));

					l_plus_3_d = Math.Abs(getStockQty((Hashtable)l_htable[MTSKey.AHTB_STOCK_LOG], DbTable.ACC_STOCK_LOG.PLUS_3_D_TRAN_BASED, AccInfo.SELL_PORTFOLIO)) +
						Math.Abs(getStockQty((Hashtable)l_htable[MTSKey.AHTB_STOCK_LOG], DbTable.ACC_STOCK_LOG.PLUS_3_D, AccInfo.SELL_PORTFOLIO));

					l_stp_3dys_d = getStockQty((Hashtable)l_htable[MTSKey.AHTB_STOCK_POS], DbTable.ACC_STOCK_POS.STP_3DYS, AccInfo.SELL_PORTFOLIO);

					l_stp_ord_3_d = getStockQty((Hashtable)l_htable[MTSKey.AHTB_STOCK_POS], DbTable.ACC_STOCK_POS.STP_ORD_AMT_3, AccInfo.SELL_PORTFOLIO);

					//If l_stp_ord_3_d is negative, it means sell order has been filled already
					return (l_stp_3dys_d - l_same_d - l_plus_3_d + l_stp_ord_3_d);
				}
			} else {
				// A reply without a position table gives 0 through getStockQty.
				return this.getStockQty((Hashtable)getAccountBalanceAndStockPosData(cboAccount.SelectedDataValue.ToString())[MTSKey.AHTB_STOCK_POS], DbTable.ACC_STOCK_POS.STP_SELL,
				AccInfo.SELL_PORTFOLIO);
			}
		}
		/// <summary>
		/// Get stock qty
		/// </summary>
		/// <returns></returns>
		protected decimal getStockQty(Hashtable a_table, string a_product_id, string a_qtyType) {
			// A missing table or a missing product entry gives 0. An entry whose a_qtyType value
			// is absent or is not a boxed decimal throws on the unboxing cast.
			if (a_table == null) {
				return 0;
			}
			Hashtable l_row = (Hashtable)a_table[a_product_id];
			if (l_row == null) {
				return 0;
			}
			return (decimal)l_row[a_qtyType];
		}

		/// <summary>
		/// Get trading account credit indicator
		/// </summary>
		/// <returns></returns>
		protected decimal getCaccCreditData(Hashtable a_table, string a_type) {
			// A null table gives 0. A missing or non-decimal entry throws on the cast.
			if (a_table == null) {
				return 0;
			}
			return (decimal)a_table[a_type];
		}
		#endregion



        public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code,
            string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row,
            string a_validity, DateTime a_expiry_date)
        {
			// Detaches the exchange lookup and both side radio handlers, so setting the side and
			// the base values does not fire them. They are reattached at the end, but an exception
			// before then leaves them detached.
			txtExchange.LookupValueChanged -= new LookupValueChangedEventHandler(txtExchange_LookupValueChanged);
			rdoBuy.CheckedChanged -= new System.EventHandler(rdoBuy_CheckedChanged);
			rdoSell.CheckedChanged -= new System.EventHandler(rdoSell_CheckedChanged);
			// The side radios are set only for non-general forms. Any side code other than BUY
			// selects Sell, and both labels are forced to black text.
			if (generalForm == false)
			{
                if (a_bs.Equals(MTSConst.BUY))
                {
                    rdoBuy.Checked = true;

                }
                else
                {
                    rdoSell.Checked = true;

                }
				rdoSell.ForeColor = Color.Black;
				rdoBuy.ForeColor = Color.Black;
			}
			base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price,
				a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);

			// Supported exchanges hide the product list and switch to the sell portfolio shortcut
			// without moving the cursor; the rest fall back to the normal order shortcut.
			if (isExchangeSupported(a_exchange))
			{
				this.cbProductList.Visible = false;
				this.shortcutFuncSellPortfolio(false);
			}
			else
			{
                shortcutFuncNormalOrder();
			}
			this.ViewOrderInputVELTEVEL3_Resize(null, null);
			this.txtExchange.LookupValueChanged += new LookupValueChangedEventHandler(txtExchange_LookupValueChanged);
			rdoBuy.CheckedChanged += new System.EventHandler(rdoBuy_CheckedChanged);
			rdoSell.CheckedChanged += new System.EventHandler(rdoSell_CheckedChanged);
		}

		#region Other Settings
		[Serializable]
		public class OtherSettings {
			public OtherSettings() {
			}
		}
		#endregion
	}
}

/*
 * Runs a click-to-trade order entry form for one client account and product. On open it fills its
 * fields either from the active product and the user's account or from the order row being edited,
 * then loads the account's cash balance and credit limit. Price quote messages and order
 * broadcasts update the shared market-order lists and the current quote (pqdCurrent, with
 * pqdUpdated and productAPQD). Depending on the helper mode, they also set the order price or
 * quantity. Before an order is sent it is recorded globally and, for limit orders with no current
 * quote, added to the depth list, and the depth colours are saved with the screen settings.
 */
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Media;
using lib.common;
using lib.client;
using obmeno.pricefeed;
using obmeno.ui;
using obmeno.order;
using obmeno.main;
using lib.streaming;
using obmeno.config;
using Dapfor.Net.Ui;
using obmeno.option;

namespace obmeno.ui.sp {
	public partial class ViewSPOrderInputClickTrade : ViewOrderInput, IViewSP {
		public class IconListIndex {
		}

		/// <summary>
		/// Counts, volumes and price for one depth level; -1 in a numeric field means the value was
		/// never set, and getCenterPrice returns the price field.
		/// </summary>
		private class PQDetail {
			public decimal order_cnt_buy { get; set; } = -1m;
			public decimal vol_cnt_buy { get; set; } = -1m;
			public decimal order_cnt_sell { get; set; } = -1m;
			public decimal vol_cnt_sell { get; set; } = -1m;
			public decimal price { get; set; } = -1m;
			public string side { get; set; }

			public PQDetail() {
			}

			/// <summary>
			/// Sets only the four counts, so price stays -1 and side stays null.
			/// </summary>
			public PQDetail(decimal a_order_cnt_buy, decimal a_vol_cnt_buy, decimal a_order_cnt_sell, decimal a_vol_cnt_sell) {
				order_cnt_buy = a_order_cnt_buy;
				vol_cnt_buy = a_vol_cnt_buy;
				order_cnt_sell = a_order_cnt_sell;
				vol_cnt_sell = a_vol_cnt_sell;
			}
		}

		/// <summary>
		/// One outstanding order. The side-split getters return order_os or order_q only for the
		/// matching side and 0 otherwise, so summing order_os_buy over mixed orders totals only the
		/// buy side; for example, a Sell order with order_os 5 gives order_os_buy 0 and
		/// order_os_sell 5.
		/// </summary>
		private class OSOrderDetail {
			public string order_id { get; set; }
			public decimal order_os = 0m;
			public decimal order_q = 0m;
			public string status { get; set; }
			public decimal price { get; set; }
			public decimal qty { get; set; }
			public string side;

			public decimal order_os_buy {
				get { return side == OrderType.BuySell.Buy ? order_os : 0; }
			}
			public decimal order_os_sell {
				get { return side == OrderType.BuySell.Sell ? order_os : 0; }
			}

			public decimal order_q_buy {
				get { return side == OrderType.BuySell.Buy ? order_q : 0; }
			}
			public decimal order_q_sell {
				get { return side == OrderType.BuySell.Sell ? order_q : 0; }
			}

			public OSOrderDetail() {
			}

			public OSOrderDetail(string side) {
				this.side = side;
			}
		}

		public class SPSetting {
		}

		#region Ctor
		public ViewSPOrderInputClickTrade() {
			InitializeComponent();
		}

		/// <summary>
		/// The base setup runs first, so the menu state and the default label colour applied here
		/// are not overwritten by it.
		/// </summary>
		public override void initializeUI() {
			base.initializeUI();
			setMenuEnabled();
			//set label style to default style.
			lblCode.ForeColor = SystemColors.WindowText;
		}

		[DefaultValue(false)]
		public override bool locked { get; set; }

		/// <summary>
		/// Column 1 of the product box uses the product symbol map. The rest of the form is filled
		/// from defaults in New mode, or from the order row otherwise.
		/// </summary>
		public override void initializeUIForm() {
			base.initializeUIForm();
			SymbolMap symbolMapProduct = main.staticDataProvider.getSymbolMap(SymbolMap.Type.Product);
			txtProduct.Columns[1].UsingSymbolMap = symbolMapProduct;

			DataRow order_row = null;
			// In New mode, exchange and product come from the user's static data and the active
			// product. The account comes from the active client account, or else from a lookup by
			// the user's client_acc_code.
			if (this.barOrder.modState == ViewBar.ModState.New) {
				this.cb_exchange.Text = StaticDataProvider.getString(main.staticDataUser["exchange"]);
				string prod_code = StaticDataProvider.getString(main.activeAppControl.activeProductRow["code"]);
				this.txtProduct.Text = prod_code;
				DataRow client_account_row = main.activeAppControl.activeClientAcc;
				if (client_account_row == null) {
					DataSet ds = null;
					// A failed call, a null DataSet, no tables and no rows are all treated alike:
					// a message is shown, the form closes and the method returns before any of the
					// setup below runs.
					if (!main.dataProvider.getClientList("client_acc_code=" + SysUt.quoteSQLString(StaticDataProvider.getString(main.staticDataUser["client_acc_code"])), "", out ds)
						|| ds == null
						|| ds.Tables.Count == 0
						|| ds.Tables[0].Rows.Count == 0) {
						MessageBox.Show(this, "Invalid data client account " + StaticDataProvider.getString(main.staticDataUser["client_acc_code"]));
						this.Close();
						return;
					}
					client_account_row = ds.Tables[0].Rows[0];
				}
				this.txtCacc.Text = StaticDataProvider.getString(client_account_row["code"]);

				// Price starts at zero and validity at the first entry; updateExpiry runs before
				// the validity index is set.
				txtPrice.Value = 0m;

				this.updateExpiry();
				this.cbValidity.SelectedIndex = 0;

				// Applies the stop-order handling again so the dependent controls match a box that
				// is already checked.
				if (this.chkStopOrder.Checked) {
					this.onStopOrderCheck();
				}
			} else {
				// Edit and Delete modes, or any row that already carries an order_id, lock the
				// form and take exchange, product and account from that row; other rows leave
				// these fields as they are.
				if (this.barOrder.modState == ViewBar.ModState.Edit || this.barOrder.modState == ViewBar.ModState.Delete || (!dataRow.IsNull("order_id"))) {
					setLocked(true);
					order_row = dataRow;
					setValueNullable(cb_exchange, order_row["exchange"]);
					this.txtProduct.Text = StaticDataProvider.getString(order_row["product_code"]);
					this.txtCacc.Text = StaticDataProvider.getString(order_row["client_acc_code"]);
				}
			}


			// setProductABVisible itself calls loadClientPortfolio, so the portfolio labels are
			// filled here as well as on the next call.
			setProductABVisible(false);

			// The side always starts as Buy, whatever the mode.
			this.bs = OrderType.BuySell.Buy;

			loadClientPortfolio(txtCacc.Text, txtProduct.Text);

			// The named depth view is applied only when the icon list holds images; FirstOrDefault
			// passes null to SetView when no view has that name.
			if (iconList.Images.Count > 0) {
				gridMarketDepth.SetView(gridMarketDepth.MetadataModel.ViewModels.FirstOrDefault(p => p.Name == "MarketDepthView_SP"));
			}

			resetGrid();
			this.InitializeScreenSetting();
		}
		#endregion

		#region Private Methods
		private void ViewSPOrderInputClickTrade_Load(object sender, EventArgs e) {
		}

		protected override void setBSColor(string a_bs) {
		}

		private void txtProduct_Validated(object sender, EventArgs e) {
			// Clearing the flag lets the next real change be seen as new.
			if (this.txtProduct.ValidatedValueChanged) {
				this.txtProduct.ValidatedValueChanged = false;
			}
		}

		private void btnBuy_Click(object sender, EventArgs e) {
		}

		private void btnSell_Click(object sender, EventArgs e) {
		}
		#endregion

		#region Protected Methods
		protected override void resetValue() {
		}

		public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date) {
		}

		/// <summary>
		/// Publishes the product and order info as the app's latest input. For amend or cancel
		/// actions it builds a one-row DSOrders snapshot, copying bs, direction and crd_bs into
		/// both the plain and the cacc-MOD columns.
		/// </summary>
		protected override void sendOrderBefore(OrderInputInfo a_info) {
			obmeno.main.main.activeAppControl.activeProductCode = a_info.product_code;
			obmeno.main.main.setLastOrderInputInfo(a_info);
			if (a_info.action != OrderInputInfo.Action.New_Order) {
				DSOrders orders = new DSOrders();
				DataRow r = orders.Tables["orders"].NewRow();
				r["order_id"] = a_info.order_id;
				r["revision_no"] = a_info.revision_no;
				r["cacc-MOD-bs-MOD"] = a_info.bs;
				r["cacc-MOD-direction-MOD"] = a_info.direction;
				r["client_acc_code"] = a_info.client_acc_code;
				r["product_code"] = a_info.product_code;
				r["exchange"] = a_info.exchange;
				r["crd_bs"] = a_info.crd_bs;
				r["cacc-MOD-crd_bs-MOD"] = a_info.crd_bs;
				r["order_type"] = a_info.order_type;
				r["cond_type"] = a_info.condition;
				r["price"] = a_info.price;
				r["qty"] = a_info.qty;
				r["validity_code"] = a_info.validity_code;
				r["validity_date"] = a_info.validity_date;
				r["stop_type"] = a_info.stop_type;
				r["trigger_price"] = a_info.trigger_price;
				r["last_price"] = a_info.last_price;
				r["decimal_denom"] = a_info.decimal_denom;
				// The admin status is the code of the queuing status within the QUEUE group of the
				// admin status table.
				r["admin_status_code"] = StaticDataProvider.getString(StaticDataProvider.getRow(main.staticDataProvider.getDataTable(StaticDataProvider.Type.AdminStatus), StaticDataProvider.Col.AdminStatus_GRP, AdminStatus.Group.QUEUE, StaticDataProvider.Col.ADMIN_STATUS_CODE, OrderStatus.Queuing));
				orders.Tables["orders"].Rows.Add(r);
				// With no current quote, a limit order is added to marketOrder under a fresh
				// PriceQuoteData, and the price list is rebuilt around the order price.
				if (pqdCurrent == null && a_info.order_type == OrderType.Limit_Order) {
					PriceQuoteData newPQD = new PriceQuoteData();
					marketOrder.addOrder(newPQD, StaticDataProvider.getString(r["order_id"]), a_info.crd_bs, OrderType.Limit_Order, a_info.price, a_info.qty);
					populatePriceList(a_info.price);
				}
			} else if (barOrder.modState == ViewBar.ModState.New) {
				if (pqdCurrent == null && a_info.order_type == OrderType.Limit_Order && a_info.stop_type == "") {
					PriceQuoteData newPQD = new PriceQuoteData();
					marketOrder.addOrder(newPQD, a_info.order_id, a_info.crd_bs, OrderType.Limit_Order, a_info.price, a_info.qty);
					populatePriceList(a_info.price);
				}
			}
		}

		protected override void sendOrder() {
		}
		#endregion

		public bool isProductA() {
			return true;
		}

		public void resetBS() {
			// Both sides are selectable again and the click count starts from zero.
			bsSelection = BSSelection.Both;
			bsClickCount = 0;
		}

		protected override void getMiscSettings(ViewOrderInput.Setting a_setting) {
			// The product text and the cost-amount label's visibility are stored as the product-AB
			// settings.
			a_setting.productA = txtProduct.Text;
			a_setting.visibleProductAB = lblCostAmount.Visible;
		}

		protected override void setMiscSettings(Setting a_setting) {
			// When the flag is false, the flag is also forced to false on the setting object
			// itself.
			if (a_setting.visibleProductAB) {
				loadProductAB(a_setting.productA);
			} else {
				setProductABVisible(false);
				//not to persist a_setting.visibleProductAB
				a_setting.visibleProductAB = false;
			}
			// Quantity controls show only when the config button is visible and the helper mode is
			// not BothPriceAndQty; in that mode the quote handler computes the quantity itself.
			if (btnConfig.Visible) {
				if (configP.GetHelpWithOrderInput() == DepthHelper.HowToHelp.BothPriceAndQty) {
					lblQty.Visible = false;
					txtQty.Visible = false;
				} else {
					lblQty.Visible = true;
					txtQty.Visible = true;
				}
			} else {
				lblQty.Visible = false;
				txtQty.Visible = false;
			}
		}

		protected override void onFormKeyDown(KeyEventArgs e) {
		}

		public void refreshScreenSetting() {
			// A null setting map skips everything, and the 'as string' cast gives null for a
			// missing or non-string MiscColor entry, which skips the parse.
			KeyValueMapLoaderSaver kv = LoadDefaultScreenSetting();
			if (kv != null) {
				// Read MiscColor setting
				string miscColorKeyValues = kv[ScreenSetting.MiscColor] as string;
				if (miscColorKeyValues != null) {
					KeyValueMap miscColorMap = KeyValueMap.fromString(miscColorKeyValues);
				}
			}

		}

		#region Form Event Handler
		private void ViewSPOrderInputClickTrade_SaveBefore(object sender, CancelEventArgs e) {
			// Stores the bid, ask, info, others and divider-line colours as ARGB integers under
			// their config keys, then saves them as the default screen setting.
			KeyValueMapLoaderSaver kv = new KeyValueMapLoaderSaver();

			kv[CfgUt.CfgKey.Color_RL_Bid] = clrPanel.ColorList[clrPanel.IndexBid].ToArgb();
			kv[CfgUt.CfgKey.Color_RL_Ask] = clrPanel.ColorList[clrPanel.IndexAsk].ToArgb();
			kv[CfgUt.CfgKey.Color_RL_Info] = clrPanel.ColorList[clrPanel.IndexInfo].ToArgb();
			kv[CfgUt.CfgKey.Color_RL_Others] = clrPanel.ColorList[clrPanel.IndexOthers].ToArgb();
			kv[CfgUt.CfgKey.Color_RL_DividerLine] = clrPanel.ColorList[clrPanel.IndexDividerLine].ToArgb();

			RememberDefaultScreenSetting(kv);
		}
		#endregion

		#region Custom Public Methods
		internal void setPriceLocked(bool a_locked) {
			// Read-only price and the disabled price-limit group always change together.
			this.txtPrice.ReadOnly = a_locked;
			this.groupPriceLimit.Enabled = !a_locked;
		}

		internal void setAO(bool a_enabled) {
		}

		internal void setOrderPrice(decimal a_price) {
			this.txtPrice.Value = a_price;
		}

		internal void setOrderQty(decimal a_qty) {
			this.txtQty.Value = a_qty;
		}

		internal decimal getOrderPrice() {
			return (decimal)this.txtPrice.Value;
		}

		internal void setOrderValidity(string a_validity) {
			// The value is upper-cased to match the combo's items; a null argument throws on
			// ToUpper.
			cbValidity.SelectedItem = a_validity.ToUpper();
		}

		public void setProduct(string a_product) {
			this.txtProduct.Text = a_product;
		}

		public void setClientAcc(string a_cacc) {
			this.txtCacc.Text = a_cacc;
		}
		#endregion

		#region Market By Price Market Depth
		/// <summary>
		/// Only messages whose psCode and subType marketOrder tracks are handled here, all others
		/// go to processCallback. List keys are "psCode:subType" and entry keys add ":symbol".
		/// </summary>
		private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {
			if (marketOrder != null && marketOrder.isMarketOrderList(e.psCode, e.subType)) {
				// Holding the list's lock makes this handler wait for, and block, any other code
				// that locks the same list.
				lock (marketOrder.marketOrderList) {
					IDictionary marketList = marketOrder.marketOrderList[e.psCode + ":" + e.subType];
					if (marketList == null) {
						marketList = new Hashtable();
					}

					// In pricing mode, content holds one decimal denominator per line and
					// reuters_credential holds one timestamp per line; index i pairs them.
					if (e.content != null) {
						if (marketOrder.isPricingMode()) {
							ArrayList list = null;
							StringBuilder decimalDenomList = new StringBuilder(StaticDataProvider.getString(e.content));
							StringBuilder timeStampList = new StringBuilder(StaticDataProvider.getString(e.reuters_credential));
							SysUt.splitLines(decimalDenomList);
							SysUt.splitLines(timeStampList);
							list = SysUt.split(decimalDenomList, null);
							bool pqdRefreshed = false;
							int totalLines = SysUt.getLineCount(e.content);
							string ccy = null;
							for (int i = 0; i < totalLines; i++) {
								PriceQuoteData pqd = new PriceQuoteData();
								// A quote already stored under its full key is reused and
								// refreshed from the message; otherwise the new empty quote is
								// used.
								if (marketList.Contains(e.psCode + ":" + e.subType + ":" + pqd.getSymbol())) {
									pqd = marketList[e.psCode + ":" + e.subType + ":" + pqd.getSymbol()] as PriceQuoteData;
									pqd.copyFrom(e);
								}
								ArrayList timeStampArray = SysUt.split(timeStampList, null);
								pqd.timestamp = PriceQuoteData.parseTimestapFromCustomStr(StaticDataProvider.getString(timeStampArray[i]));
								pqd.decimal_denom = StaticDataProvider.getDecimal(list[i]);
								updatePriceDepth(marketList, true, true);

								// pqdUpdated tracks the newest quote for the current symbol. It is
								// replaced when the symbol differs or the timestamp is later, and
								// pqdRefreshed then lets the helper logic below run.
								if (pqdCurrent != null && pqd.getSymbol().ToString() == pqdCurrent.getSymbol().ToString()) {
									if (pqdUpdated == null) {
										pqdUpdated = new PriceQuoteData();
									}
									if (pqdUpdated.getSymbol() != pqd.getSymbol() || pqdUpdated.timestamp < pqd.timestamp) {
										pqdUpdated = pqd;
										pqdRefreshed = true;
									}
								}
							}

							if (pqdCurrent != null && pqdRefreshed) {
								// Quantity is the integer part of order_value divided by (bid plus
								// ask, each times denom), and a non-positive side counts as 0. For
								// example, value 1000, bid 4.9, ask 5.1 and denom 1 give y = 10
								// and quantity 100, while y = 0 gives 0.
								if (configP.isHelpVisible() && configP.GetHelpWithOrderInput() == DepthHelper.HowToHelp.BothPriceAndQty) {
									decimal x = SysUt.toDecimal(barOrder.getFieldValue("order_value"));
									decimal y = (pqdUpdated.OrderPrice_Bid.buyPrice > 0 ? pqdUpdated.OrderPrice_Bid.buyPrice * pqdUpdated.decimal_denom : 0) + (pqdUpdated.OrderPrice_Ask.sellPrice > 0 ? pqdUpdated.OrderPrice_Ask.sellPrice * pqdUpdated.decimal_denom : 0);
									setOrderQty(y > 0 ? int.Parse(StaticDataProvider.getString(x / y).Split('.')[0]) : 0);
								} else if (configP.isHelpVisible() && configP.GetHelpWithOrderInput() == DepthHelper.HowToHelp.BestPriceOnly) {
									// Buy takes the best ask and Sell takes the best bid, and only
									// a positive price is applied.
									if (bs == OrderType.BuySell.Buy && pqdUpdated.OrderPrice_Ask.sellPrice > 0)
										setOrderPrice(SysUt.toDecimal(pqdUpdated.OrderPrice_Ask.sellPrice));
									else if (bs == OrderType.BuySell.Sell && pqdUpdated.OrderPrice_Bid.buyPrice > 0)
										setOrderPrice(SysUt.toDecimal(pqdUpdated.OrderPrice_Bid.buyPrice));
								} else if (configP.isHelpVisible() && configP.GetHelpWithOrderInput() == DepthHelper.HowToHelp.UsingProductA) {
									// Cost amount is product A's price divided by this product's
									// price, times qty; buy uses asks and sell uses bids. For
									// example, A ask 20, B ask 5, denom 1 and qty 10 give 40, and
									// a zero B price gives 0.
									if (pqdUpdated.getSymbol() == pqdCurrent.getSymbol()) {
										lock (productAPQD) {
											decimal qty = SysUt.toDecimal(barOrder.getFieldValue("qty"));
											decimal product_b_price = bs == OrderType.BuySell.Buy ? pqdUpdated.OrderPrice_Ask.sellPrice * pqdUpdated.decimal_denom
																					: pqdUpdated.OrderPrice_Bid.buyPrice * pqdUpdated.decimal_denom;
											decimal product_a_price = bs == OrderType.BuySell.Buy ? productAPQD.OrderPrice_Ask.sellPrice * productAPQD.decimal_denom
																					: productAPQD.OrderPrice_Bid.buyPrice * productAPQD.decimal_denom;
											decimal cost_amt = product_b_price != 0 ? (product_a_price / product_b_price) * qty : 0m;
											lblCostAmount.Text = "Cost Amount: " + StaticDataProvider.getString(cost_amt);
											lblCostAmount.Visible = true;
											// The second assignment decides visibility: the label
											// shows only when product A has a positive denom and a
											// different symbol.
											lblCostAmount.Visible = productAPQD.decimal_denom > 0 && productAPQD.getSymbol() != pqdUpdated.getSymbol();
											setOrderQty(cost_amt);
										}
									}
								}
							}

							list.Clear();
							decimalDenomList.Clear();
							timeStampList.Clear();
						} else {
							// In non-pricing mode the content is a single denominator, written
							// into the ask_source of every stored quote.
							string decimalDenom = StaticDataProvider.getString(e.content);
							if (marketList == null) {
								PriceQuoteData pqd = new PriceQuoteData();
								pqd.copyFrom(e);
								SysUt.setContent(pqd.ask_source, pqd.split, decimalDenom);
								updatePriceDepth(marketList, true, true);
							} else {
								foreach (DictionaryEntry item in marketList) {
									PriceQuoteData pqd = (PriceQuoteData)item.Value;
									SysUt.setContent(pqd.ask_source, pqd.split, decimalDenom);
									updatePriceDepth(marketList, true, true);
								}
							}

							// When the current quote has an ask_source, its value replaces the
							// incoming denominator before the comparison below.
							if (pqdCurrent != null && decimalDenom != null && pqdCurrent.ask_source != null)
								decimalDenom = pqdCurrent.ask_source.ToString();
							// The current quote is refreshed from the message only when its symbol
							// matches and the denominator differs.
							if (pqdCurrent != null && pqdCurrent.getSymbol().ToString() == (e.psCode + ":" + e.subType + ":" + decimalDenom) && StaticDataProvider.getDecimal(decimalDenom) != StaticDataProvider.getDecimal(pqdCurrent.decimal_denom)) {
								pqdCurrent.copyFrom(e);
							}
						}
					} else {
						// A null content clears quotes. In pricing mode the depth is refreshed
						// once per helper row, and a current quote from this feed is replaced by a
						// blank one, reloaded through getClient, and the grid table is emptied.
						if (marketOrder.isPricingMode()) {
							for (int idx = 0; idx < StaticDataProvider.getInt(configP.NoOfHelper()); idx++) {
								updatePriceDepth(marketList, true, true);
							}

							if (pqdCurrent != null) lock (pqdCurrent) {
								if (pqdCurrent != null && pqdCurrent.getSymbol().ToString().StartsWith(e.psCode + ":" + e.subType + ":")) {
									pqdCurrent = new PriceQuoteData();

									getClient(pqdCurrent);

									if (gridMarketDepth.DataSource is DataTable)
										((DataTable)gridMarketDepth.DataSource).Clear();
									resetPriceIndicators();
								}
							}
						} else {
							if (pqdCurrent != null) lock (pqdCurrent) {
								// The current symbol is compared with the stored entry for this
								// feed; on a match the quote is blanked, and the grid and
								// indicators are reset.
								if (pqdCurrent != null && pqdCurrent.getSymbol().ToString() == e.psCode + ":" + e.subType + ":" + ((PriceQuoteData)marketList[e.psCode + ":" + e.subType + ":" + pqdCurrent.getSymbol().ToString()]).getSymbol().ToString()) {
									pqdCurrent = new PriceQuoteData();

									resetGrid();
									resetPriceIndicators();
								}
							}

							foreach (DictionaryEntry item in marketList) {
								updatePriceDepth(marketList, true, true);
							}
						}
					}
				}
			} else {
				processCallback(e);
			}
		}

		/// <summary>
		/// Takes an object so it can also serve as a callback. It unsubscribes when the form is
		/// disposed, hidden, or its row is deleted.
		/// </summary>
		private void processCallback(object obj) {
			PriceQuoteReceiverEventArgs e = (PriceQuoteReceiverEventArgs)obj;
			if (this.IsDisposed || !this.Visible || (dataRow.RowState & DataRowState.Deleted) != 0) {
				unSubscribe();
			} else if (!SysUt.isEmpty(this.txtProduct.Text)) {
				// productPQD and pqdCurrent receive the same lookup, by exchange, product and the
				// EOD setting.
				productPQD = pqdCurrent = obmeno.main.main.staticDataProvider.findProductPQD(cb_exchange.SelectedValue, txtProduct.Text, obmeno.main.main.envConfig.EOD);
				if (pqdCurrent == null) {
					// With no quote for the product, the market order list is cleared.
					marketOrder.getMarketOrderList().Clear();
				} else if (pqdCurrent != null && pqdCurrent.getSymbol().ToString().StartsWith(e.psCode + ":" + e.subType + ":") && e.content != null) {
					productA = txtProduct.Text;
					aDecimalDenom = StaticDataProvider.getString(e.content);
					aTimeStampList = StaticDataProvider.getString(e.reuters_credential);
					bDecimalDenom = "";
					bTimeStampList = "";
				}

				if ((pqdCurrent != null && pqdCurrent.getSymbol() != null)) {
					// The line updater is suspended around the subscription and resumed right
					// after it.
					obmeno.main.main.instance().pqrLineUpdater.suspend();
					subscribeProduct();
					obmeno.main.main.instance().pqrLineUpdater.resume();
				} else {
					resetGrid();
					resetPriceIndicators();
				}
			} else {
				resetGrid();
				resetPriceIndicators();
			}
		}

		private void handlePriceDepth(object list) {
			IDictionary marketOrderList = (IDictionary)list;
			lock (marketOrderList) {
				foreach (DictionaryEntry item in marketOrderList) {
					PriceQuoteData pq = (PriceQuoteData)item.Value;
					// A quote is marked as a buy trade only when total buy quantity strictly
					// exceeds total sell quantity; equal totals give false.
					pq.isBuyTrade = pq.orderPriceCountQty_Share.all_buy_qty > pq.orderPriceCountQty_Share.all_sell_qty;
				}
			}
		}

		private void subscribeProduct() {
		}

		private void unsubscribeProduct(string product) {
		}

		private void populatePriceList(decimal centerPrice) {
		}

		private void populatePriceList(decimal centerPrice, bool reset, decimal decimalDenom, string psCode, string subType) {
		}

		private void updatePriceDepth(IDictionary list, bool updateBid, bool updateAsk) {
		}

		private void populatePriceDepth() {
		}

		private void updateOsOrder() {
		}

		private void popluateOsOrder() {
		}

		private string buildIndicator(decimal price) {
			return null;
		}

		private void orderReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e) {
			// Only broadcasts for the current symbol's feed are handled. A message with
			// other_field adds or updates the order from crd_bs, order_type, price, order_q and
			// order_os; one without it deletes the order by id. Either way the depth and both
			// queues are rebuilt.
			if (pqdCurrent != null && pqdCurrent.getSymbol().ToString().StartsWith(e.psCode + ":" + e.subType + ":")) {
				updateOsOrder();
				if (e.other_field != null) {
					this.marketOrder.addOrder(e.psCode, e.subType, pqdCurrent.getSymbol().ToString(), e.id, StaticDataProvider.getString(e.other_field["crd_bs"]), StaticDataProvider.getString(e.other_field["order_type"]), SysUt.toDecimal(e.other_field["price"]), SysUt.toDecimal(e.other_field["order_q"]), SysUt.toDecimal(e.other_field["order_os"]));
					populatePriceDepth();
					updateBidQueue(populateBidQueue());
					updateAskQueue(populateAskQueue());
				} else {
					this.marketOrder.delOrder(e.psCode, e.subType, pqdCurrent.getSymbol().ToString(), e.id);
					populatePriceDepth();
					updateBidQueue(populateBidQueue());
					updateAskQueue(populateAskQueue());
				}
			}
		}

		private void resetPriceIndicators() {
			// The centre price is read from map by symbol only when there is a current quote; the
			// last, high and low values are always cleared.
			if (pqdCurrent != null)
				centerPrice = map.getValue(pqdCurrent.getSymbol().ToString());
			Otype_last = null;
			PX_LAST = null;
			PX_HIGH = null;
			PX_LOW = null;
		}

		private void resetGrid() {
			noOfPriceLevel = 0;
		}
		#endregion

		#region size mode
		private void cbSizeMode_ActionPerformed(object sender, EventArgs e) {
			// BeginInvoke runs the toggle later on the UI thread, after the current event has
			// finished.
			this.cbSizeMode.BeginInvoke(new EventHandler(delegate {
				this.toggleSizeMode(!configP.isHelpVisible());
			}));
		}

		private void toggleSizeMode(bool a_change_form_size) {
			// Only a true argument resizes the form: width follows the help panel's visibility and
			// height is kept.
			if (a_change_form_size) {
				if (configP.isHelpVisible()) {
					this.Size = new Size(WIDTH_BIG, this.Height);
				} else {
					this.Size = new Size(WIDTH_SMALL, this.Height);
				}
			}
		}
		#endregion size mode

		#region price & qty text box event handler

		private void txtPrice_TextChanged(object sender, EventArgs e) {
		}

		#endregion

		#region Config buttons
		private void cbHelp_ActionPerformed(object sender, EventArgs e) {
		}
		#endregion

		private void gridMarketDepth_PaintCell(object sender, PaintCellEventArgs e) {
			if (e.PaintType == PaintCellEventArgs.Part.Cell) {
				// Rows at or beyond the helper count are not painted. The pricing entry is looked
				// up by the row index as a string key, and only when the list holds more entries
				// than that index.
				if (e.Row.ViewModelIndex >= StaticDataProvider.getInt(configP.NoOfHelper())) return;

				PriceQuoteData pqd = null;
				if (marketOrder.getMarketOrderPricingList() != null && marketOrder.getMarketOrderPricingList().Count > e.Row.ViewModelIndex)
					pqd = marketOrder.getMarketOrderPricingList()[StaticDataProvider.getString(e.Row.ViewModelIndex)] as PriceQuoteData;

				switch (e.Column.ViewModelIndex) {
					case (int)GridDepthColumn.Volume_Buy:
						break;
					case (int)GridDepthColumn.Order_Buy: {
						break;
					}
					case (int)GridDepthColumn.Order_Sell: {
						break;
					}
					case (int)GridDepthColumn.Volume_Sell:
						break;

					case (int)GridDepthColumn.Icon: {
						// The icon column is always painted with icon index 0.
						this.gridMarketDepth_PaintIcon(e, StaticDataProvider.getInt(0));
						break;
					}
					default:
						break;
				}
			}
		}

		private void gridMarketDepth_PaintIcon(PaintCellEventArgs e, int idx) {
		}

		private Image getImageFromList(int a_index) {
			return null;
		}

		private PQDetail getPQDetail(PriceQuoteData pqd, bool buy) {
			return null;
		}

		private decimal getCenterPrice() {
			PQDetail pq = new PQDetail();
			// Single-trade-price products use today's strike price, passed through
			// produceValidPrice when positive, and 0 otherwise.
			if (pqdCurrent.isSingleTrdPrc == PriceQuoteData.SINGLE_TRD_PRC && pqdCurrent.TodaysTradePrice.strike_price > 0) {
				return produceValidPrice(pqdCurrent.TodaysTradePrice.strike_price);
			} else if (pqdCurrent.isSingleTrdPrc == PriceQuoteData.SINGLE_TRD_PRC && pqdCurrent.TodaysTradePrice.strike_price <= 0) {
				return 0m;
			}


			pq.price = pqdCurrent.centerPrice;
			// Otherwise the quote's centre price is used; when it is not positive, the price comes
			// from getPQDetail with buy set to false.
			if (pqdCurrent.centerPrice <= 0) {
				pq = getPQDetail(pqdCurrent, false);
			}
			return pq.price;
		}

		private void updateBidQueue(string content) {
		}

		private void updateAskQueue(string content) {
		}

		#region Buy Sell Buttons
		private void btnGoCenter_Click(object sender, EventArgs e) {
		}

		private void btnGoOpen_Click(object sender, EventArgs e) {
		}

		private void btnGoClose_Click(object sender, EventArgs e) {
		}

		private void btnGoHigh_Click(object sender, EventArgs e) {
		}

		private void btnGoLow_Click(object sender, EventArgs e) {
		}

		private void btnGoUp_Click(object sender, EventArgs e) {
		}

		private void btnGoDown_Click(object sender, EventArgs e) {
		}
		#endregion

		private void txtCacc_ValidatedValueChanged(object sender, EventArgs e) {
			// The portfolio is reloaded only when the account value actually changed, and the flag
			// is then cleared.
			if (this.txtCacc.ValidatedValueChanged) {
				loadClientPortfolio(txtCacc.Text, txtProduct.Text);
				this.txtCacc.ValidatedValueChanged = false;
			}
		}

		private void loadClientPortfolio(string cacc, string productId) {
			DataSet ds = new DataSet();
			// The dataset and labels change only when the call succeeds and the portfolio table
			// has a row; otherwise the earlier values stay. Format "#,##0.##" shows 1234567.5 as
			// "1,234,567.5" and 1000 as "1,000".
			if (main.dataProvider.getClientPortfolio(cacc, productId, ref ds) && SysUt.isTableContainRow(ds, "portfolio")) {
				this.dsPortfolio = ds;
				lblCaccCashBalValue.Text = String.Format("{0:#,##0.##}", StaticDataProvider.getDecimal(ds.Tables["portfolio"].Rows[0]["cash_avail_amt"]));
				lblCaccCreditLimitValue.Text = String.Format("{0:#,##0.##}", StaticDataProvider.getDecimal(ds.Tables["portfolio"].Rows[0]["cash_cl"]));
			}
		}
		#region Click to Trade
		private void gridMarketDepth_RowClick(object sender, MouseEventArgs e) {
		}

		private void performClickToTrade(string cacc, string product, decimal price, bool isBuy, bool isAdd) {
		}
		#endregion

		private void btnCancelQBuy_Click(object sender, EventArgs e) {
			// The account is upper-cased and trimmed before use.
			string cacc = txtCacc.Text.ToUpper().Trim();
			// Single-trade-price products cancel all of the account's buy orders for the symbol.
			// Other products send a buy click-to-trade with isAdd false at the centre price,
			// falling back to getCenterPrice when that price is not positive.
			if (this.pqdCurrent.isSingleTrdPrc == PriceQuoteData.SINGLE_TRD_PRC) {
				cancelClientOrders(cacc, pqdCurrent.getSymbol().ToString(), OrderType.BuySell.Buy);
			} else {
				Decimal price = pqdCurrent.centerPrice;
				if (price <= 0m) {
					price = getCenterPrice();
				}
				performClickToTrade(cacc, pqdCurrent.getSymbol().ToString(), price, true, false);
			}
		}

		private void btnCancelQSell_Click(object sender, EventArgs e) {
			string cacc = txtCacc.Text.ToUpper().Trim();
			// Mirrors the buy handler for the sell side, with isBuy false.
			if (this.pqdCurrent.isSingleTrdPrc == PriceQuoteData.SINGLE_TRD_PRC) {
				cancelClientOrders(cacc, pqdCurrent.getSymbol().ToString(), OrderType.BuySell.Sell);
			} else {
				Decimal price = pqdCurrent.centerPrice;
				if (price <= 0m) {
					price = getCenterPrice();
				}
				performClickToTrade(cacc, pqdCurrent.getSymbol().ToString(), price, false, false);
			}
		}

		private void cancelClientOrders(string a_cacc, string product, string a_bs) {
			DSOrders buys = getClientOrders(a_cacc, product, a_bs);
			DataTable buy_order_table = buys.Tables[OrderData.TABLE_NAME_ORDERS];
			// Each row of the account's orders for that product and side is passed to the base
			// cancel with false.
			foreach (DataRow r in buy_order_table.Rows) {
				base.cancelOrderByOrderID(false, r);
			}
		}

		#region Product A Component

		protected void setProductABVisible(bool bVisible) {
			// Reloads the portfolio for the current account and product.
			loadClientPortfolio(txtCacc.Text, txtProduct.Text);
		}

		#endregion
		/// <summary>
		/// Cancellable event arguments that carry an order dataset.
		/// </summary>
		public class OrderEventArgs : CancelEventArgs {
			public OrderEventArgs(DSOrders a_order) {
				this.order = a_order;
			}

			public DSOrders order;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing) {
			// Designer components are released only when disposing is true; the base Dispose
			// always runs.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		protected void InitializeComponent() {
		}
		#endregion
	}
}

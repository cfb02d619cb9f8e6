#define CODE
#define APS
#define HKFE
#define AUTOTRADER
#define AUTOSPREADER
#define DYNAMIC_HARD_COPY

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.streaming;
using lib.ui;
using lib.ui.control;
using lib.ui.form;
using lib.ui.events;
using obmeno.common;
using lib.common;
using obmeno.pricefeed;
using obmeno.common.DapforBusinessData;
using System.Web;
using obmeno.ui.view;
using obmeno.ui.report;
using obmeno.order;
using obmeno.ui.combo;
using obmeno.ui.util;
using obmeno.ui.sp.hw;
using Json = Newtonsoft.Json;
using lib.util;

#if HKFE
using obmeno.ui.hkfe;
using obmeno.ui.hkfe.report;
using obmeno.ui.hkfe.task;
using obmeno.ui.hkfe.view;
#endif



#region MAIN_VIEW-SPTrade
namespace obmeno.ui.sp
{
	/// <summary>
	/// Document SPTrade
	/// </summary>
	public class ViewSPOrderInputLadderTrade:UIFunctionFormView
	{
		private static readonly decimal INVALID_PRICE = -99999m;

		/// <summary>
		/// Constructor
		/// </summary>
		public ViewSPOrderInputLadderTrade()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handles the PriceDepth.MouseWheel event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void priceDepth_MouseWheel(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Overloaded. Reloads the misc settings.
		/// </summary>
		/// <param name="a_setting">a xml-formatted string defining the misc settings.</param>
		public override void setMiscSettings(string a_setting)
		{
		}

		/// <summary>
		/// Overloaded. Gets the misc settings.
		/// </summary>
		/// <returns></returns>
		public override string getMiscSettings()
		{
			return null;
		}

		private const int LADDER_LEVELS = 21;
		private DataRow m_product;
		private string m_productId;
		private decimal m_centerPrice = INVALID_PRICE;
		private decimal m_lastPrice = INVALID_PRICE;
		private Dictionary<decimal, decimal> m_bidDepth = new Dictionary<decimal, decimal>();
		private Dictionary<decimal, decimal> m_askDepth = new Dictionary<decimal, decimal>();
		private DataTable m_ladder = new DataTable("ladder");

		/// <summary>
		/// Overloaded. Initializes extra objects when the form is created: the ladder, a row a price
		/// (my buy orders, bid qty, price, ask qty, my sell orders), and the main window's quote connector.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();
			Header l_header = new Header();
			foreach (string l_column in new string[] { "buy_os", "bid_qty", "price", "ask_qty", "sell_os" })
			{
				m_ladder.Columns.Add(l_column, typeof(decimal));
				Column l_col = new Column(l_column);
				l_col.Name = lib.info.ClientInfo.msg(l_column);
				l_header.Columns.Add(l_col);
			}
			gridMarketDepth.Headers.Add(l_header);
			SPUtil.initGrid(gridMarketDepth);
			gridMarketDepth.DataSource = m_ladder;
			quoteReceiver.quoteConnector = ((MainForm)lib.ui.appform.UIMainForm.activeMainForm).priceQuoteConnector;
			quoteReceiver.quoteConnector.ensureConnected();
		}

		/// <summary>
		/// Sets up control collection to handle ENTER key stroke to switch focus.
		/// </summary>
		private void setupEnterKeyHandler(Control.ControlCollection l_controls)
		{
		}

		/// <summary>
		/// Event handler for ENTER key stroke. Causes switch focus action.
		/// </summary>
		private void handleEnterKey(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Overloaded. Initializes extra objects after form is created.
		/// </summary>
		public override void initializeUIForm()
		{
		}


		/// <summary>
		/// Event handler of order update
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void orderReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{

		}

		/// <summary>
		/// Event handler for price update.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"><see cref="PriceQuoteReceiverEventArgs"/> the event args defined by price streamer.</param>
		private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			if (e.data.product_id != m_productId)
			{
				return;
			}
			if (e.data.hasField(PQField.LAST))
			{
				m_lastPrice = Library.toDecimal(e.data.getValue(PQField.LAST));
			}
			updateDepth(m_bidDepth, e.data.getValueList(PQFieldList.BID));
			updateDepth(m_askDepth, e.data.getValueList(PQFieldList.ASK));
			if (m_centerPrice == INVALID_PRICE && m_lastPrice != INVALID_PRICE)
			{
				getCenterPrice();
				populatePriceList();
			}
			populatePriceDepth();
		}

		/// <summary>The quantity at each price of a depth list, in place of the one before.</summary>
		private static void updateDepth(Dictionary<decimal, decimal> a_depth, IList a_levels)
		{
			if (a_levels == null)
			{
				return;
			}
			a_depth.Clear();
			foreach (PriceQuoteData l_level in a_levels)
			{
				a_depth[Library.toDecimal(l_level.getValue(PQField.PRICE))] = Library.toDecimal(l_level.getValue(PQField.VOLUME));
			}
		}

		/// <summary>
		/// Update implied and non-implied price depth list
		/// </summary>
		/// <param name="a_data"></param>
		private void updateBidAskListWithoutImplied(PriceQuoteData a_data)
		{
		}

		/// <summary>
		/// Retrieve both implied and non-implied prices
		/// </summary>
		/// <param name="combined_list">all prices</param>
		/// <param name="implied_list">implied prices</param>
		/// <returns></returns>
		private SortedList<decimal, decimal[]> getNonImpliedPriceDepthList(IList combined_list, IList implied_list)
		{
			return null;
		}

		/// <summary>
		/// Update the details in the PL table later on.
		/// </summary>
		public void updatePL()
		{
		}

		public void SubmitPricQuote()
		{
		}

		/// <summary>
		/// Handle change of SP combo box.
		/// </summary>
		private void handlePriceDepth()
		{
		}

		/// <summary>
		/// Build price depth grid: a row a tick from LADDER_LEVELS / 2 ticks above the center price down to as many below.
		/// </summary>
		private void populatePriceList()
		{
			m_ladder.Rows.Clear();
			decimal l_spread = getSpread();
			for (int i = LADDER_LEVELS / 2; i >= -(LADDER_LEVELS / 2); i--)
			{
				DataRow l_row = m_ladder.NewRow();
				l_row["price"] = m_centerPrice + i * l_spread;
				m_ladder.Rows.Add(l_row);
			}
			populatePriceDepth();
			popluateOsOrder();
		}

		/// <summary>
		/// Populate price list.
		/// </summary>
		private void populatePriceList(bool a_reset)
		{
		}

		/// <summary>
		/// Populate price list.
		/// </summary>
		private void populatePriceList(decimal centerPrice, bool reset, decimal decimalDenom, string psCode, string subType)
		{
		}

		public decimal getPrice(decimal a_decimal_denom, DataTable a_price_spread_table, string a_sub_type, decimal a_price, int a_step_count)
		{
			return default(decimal);
		}
		private decimal getDecimalDenomPrice(decimal a_decimal_denom, decimal a_old_price, decimal a_new_price)
		{
			return default(decimal);
		}

		public string formatPricePadDecimalDenom(decimal a_num, int a_decimal_denom, bool a_show_denom)
		{
			return null;
		}


		/// <summary>
		/// Update price depth grid.
		/// </summary>
		private void updatePriceDepth(IDictionary list, bool updateBid, bool updateAsk)
		{
		}

		/// <summary>
		/// Populate price list: the bid and ask quantity quoted at each price of the ladder.
		/// </summary>
		private void populatePriceDepth()
		{
			foreach (DataRow l_row in m_ladder.Rows)
			{
				decimal l_price = (decimal)l_row["price"];
				decimal l_qty;
				l_row["bid_qty"] = m_bidDepth.TryGetValue(l_price, out l_qty) ? (object)l_qty : DBNull.Value;
				l_row["ask_qty"] = m_askDepth.TryGetValue(l_price, out l_qty) ? (object)l_qty : DBNull.Value;
			}
			gridMarketDepth.Invalidate();
		}

		/// <summary>
		/// Display contract high decimal denom
		/// </summary>
		/// <param name="a_feeder"></param>
		/// <returns></returns>
		private string displayHighDecimalDenom(SPLadderTradeFeeder a_feeder)
		{
			return null;
		}

		/// <summary>
		/// Display single contract high decimal denom
		/// </summary>
		/// <param name="a_feeder"></param>
		/// <returns></returns>
		private string displaySingleHighDecimalDenom(SPLadderTradeFeeder a_feeder)
		{
			return null;
		}

		/// <summary>
		/// Update center price and destroy taged area.
		/// </summary>
		public void updatePercentage()
		{
		}

		/// <summary>
		/// Handle change of order id combo box.
		/// </summary>
		private void updateOsOrder()
		{
		}

		/// <summary>
		/// Build order grid: the account's outstanding quantity at each price of the ladder, bought and sold.
		/// </summary>
		private void popluateOsOrder()
		{
			if (m_product == null || Library.isEmpty(cmbCacc.Text))
			{
				return;
			}
			DataTable l_orders = tradingEngine().getCaccOutstandOrders(cmbCacc.Text.Trim());
			foreach (DataRow l_row in m_ladder.Rows)
			{
				l_row["buy_os"] = DBNull.Value;
				l_row["sell_os"] = DBNull.Value;
			}
			foreach (DataRow l_order in l_orders.Select("product_id = '" + m_productId.Replace("'", "''") + "'"))
			{
				foreach (DataRow l_row in m_ladder.Select("price = " + Library.toDecimal(l_order["price"]).ToString(System.Globalization.CultureInfo.InvariantCulture)))
				{
					string l_column = l_order["bs_flag"].ToString() == BSFlag.Buy ? "buy_os" : "sell_os";
					l_row[l_column] = Library.toDecimal(l_row[l_column]) + Library.toDecimal(l_order["outstand_qty"]);
				}
			}
		}

		private static ITradingEngine tradingEngine()
		{
			return (ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
		}

		/// <summary>The product's tick (its spread), 1 when it has none.</summary>
		private decimal getSpread()
		{
			decimal l_spread = m_product == null ? 0 : Library.toDecimal(m_product["spread"]);
			return l_spread > 0 ? l_spread : 1;
		}

		/// <summary>
		/// Build indicator by price.
		/// </summary>
		/// <param name="price"></param>
		/// <returns></returns>
		private string buildIndicator(decimal price)
		{
			return null;
		}

		private PQDetail getPQDetail(PriceQuoteData pqd, bool buy)
		{
			return null;
		}
		/// <summary>The last price, on a tick of the product.</summary>
		private void getCenterPrice()
		{
			decimal l_spread = getSpread();
			m_centerPrice = Math.Round(m_lastPrice / l_spread) * l_spread;
		}

		/// <summary>
		/// Normalize price by using price spread and round the price up.
		/// </summary>
		/// <param name="a_decimal_denom"></param>
		/// <param name="a_price"></param>
		/// <returns></returns>
		public decimal getPrice(decimal a_decimal_denom, string a_ps_code, string a_sub_type, decimal a_price, int a_step_count)
		{
			return default(decimal);
		}

		private decimal getPriceBase(decimal a_decimal_denom, DataTable a_price_spread_table, string a_sub_type, decimal a_price, int a_step_count)
		{
			return default(decimal);
		}

		private decimal getPriceDown(decimal a_decimal_denom, DataTable a_price_spread_table, string a_sub_type, decimal a_price, int a_step_count)
		{
			return default(decimal);
		}

		private decimal getPriceUp(decimal a_decimal_denom, DataTable a_price_spread_table, string a_sub_type, decimal a_price, int a_step_count)
		{
			return default(decimal);
		}

		private decimal getNearestPrice(decimal a_decimal_denom, DataTable a_price_spread_table, decimal a_price)
		{
			return default(decimal);
		}

		/// <summary>
		/// Get price spread count between 2 prices.
		/// </summary>
		/// <param name="a_decimal_denom"></param>
		/// <param name="a_ps_code"></param>
		/// <param name="a_price1"></param>
		/// <param name="a_price2"></param>
		/// <returns></returns>
		public int getPriceSpreadCount(decimal a_decimal_denom, string a_ps_code, decimal a_price1, decimal a_price2)
		{
			return 0;
		}

		/// <summary>
		/// Event handler for center price go btn button. Centralize center price.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btCenter_Click(object sender, EventArgs e)
		{
			if (m_lastPrice != INVALID_PRICE)
			{
				getCenterPrice();
				populatePriceList();
			}
		}

		/// <summary>
		/// Event handler for go tick down button. Decrease center price.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btGoDown_Click(object sender, EventArgs e)
		{
			moveCenter(-1);
		}

		/// <summary>Moves the center price a_ticks ticks.</summary>
		private void moveCenter(int a_ticks)
		{
			if (m_centerPrice != INVALID_PRICE)
			{
				m_centerPrice += a_ticks * getSpread();
				populatePriceList();
			}
		}

		/// <summary>
		/// Load product info.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtProduct_Validated(object sender, EventArgs e)
		{
			subscribeProduct();
		}

		/// <summary>
		/// Subscribe new product.
		/// </summary>
		private void subscribeProduct()
		{
			DataRow l_product = txtProduct.findProductInfo();
			string l_id = l_product == null ? null : l_product["product_id"].ToString();
			if (l_id == m_productId)
			{
				return;
			}
			unsubscribeProduct(m_productId);
			m_product = l_product;
			m_productId = l_id;
			resetGrid();
			if (l_id != null)
			{
				FindForm().Text = Text + " - " + l_product["product_code"] + " (" + l_product["product_name"] + ")";
				quoteReceiver.registerProductId(l_id);
			}
		}

		/// <summary>
		/// Unsubscribe product
		/// </summary>
		/// <param name="product"></param>
		private void unsubscribeProduct(string product)
		{
			if (!Library.isEmpty(product))
			{
				quoteReceiver.unregisterProductId(product);
			}
		}

		/// <summary>
		/// Clear bid/ask and set all buttons disabled.
		/// </summary>
		private void resetGrid()
		{
			m_centerPrice = INVALID_PRICE;
			m_lastPrice = INVALID_PRICE;
			m_bidDepth.Clear();
			m_askDepth.Clear();
			m_ladder.Rows.Clear();
		}

		/// <summary>
		/// Reload client portfolio.
		/// </summary>
		private void loadClientPortfolio(string cacc, string productId)
		{
			m_positionQty = 0;
			foreach (DataRow l_position in tradingEngine().getPortfolioAll(cacc).Select("product_id = '" + productId.Replace("'", "''") + "'"))
			{
				m_positionQty += Library.toDecimal(l_position["qty"]);
			}
		}

		private decimal m_positionQty;

		/// <summary>Closes the account's position in the product, times a_times (2 reverses it): a sell at the best bid for a long, a buy at the best ask for a short.</summary>
		private void closePosition(int a_times)
		{
			try
			{
				if (m_product == null || Library.isEmpty(cmbCacc.Text))
				{
					throw new lib.exception.AppException("Error.NotFound", m_product == null ? "=Product" : "=Client");
				}
				loadClientPortfolio(cmbCacc.Text.Trim(), m_productId);
				if (m_positionQty == 0)
				{
					return;
				}
				Dictionary<decimal, decimal> l_depth = m_positionQty > 0 ? m_bidDepth : m_askDepth;
				if (l_depth.Count == 0)
				{
					throw new lib.exception.AppException("Error.NotFound", "=Price");
				}
				decimal l_price = m_positionQty > 0 ? System.Linq.Enumerable.Max(l_depth.Keys) : System.Linq.Enumerable.Min(l_depth.Keys);
				sendLimitOrder(m_positionQty > 0 ? BSFlag.Sell : BSFlag.Buy, Math.Abs(m_positionQty) * a_times, l_price);
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private decimal getAvgPrice(decimal a_cost, decimal a_qty, int a_decimal_denom)
		{
			return default(decimal);
		}


		/// <summary>
		/// Event handler for paintCell event of _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_PaintCell(object sender, PaintCellEventArgs e)
		{
		}

		/// <summary>
		/// Event handler for keyDown event of _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Event handler for top panel menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuTopPanel_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Event handler for left panel menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuLeftPanel_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Event handler for bottom panel menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuBottomPanel_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Handler for resize.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ViewSPOrderInputLadderTrade_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Reload order book.
		/// </summary>
		private void reloadOrderList()
		{
			popluateOsOrder();
		}

		/// <summary>
		/// Event handler for go tick up button. Increase center price.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGoUp_Click(object sender, EventArgs e)
		{
			moveCenter(1);
		}


		public void performClickToTrade(decimal price, string a_bs, bool isAdd, bool a_stop_limit)
		{
			performClickToTrade(price, getOrderQty(), a_bs, isAdd);
		}

		/// <summary>isAdd places a limit order at the price, else cancels the account's orders there.</summary>
		public void performClickToTrade(decimal price, decimal a_qty, string a_bs, bool isAdd)
		{
			if (isAdd)
			{
				sendLimitOrder(a_bs, a_qty, price);
			}
			else
			{
				cancelClientOrders(price, a_bs);
			}
		}

		/// <summary>The lots on btOrderQty times the product's lot size.</summary>
		private decimal getOrderQty()
		{
			return Library.toDecimal(btOrderQty.Text) * Math.Max(1m, Library.toDecimal(m_product["lot_size"]));
		}

		public void performClickToTrade(decimal price, decimal a_qty, string a_bs, bool isAdd, bool a_stop_limit)
		{
		}

		public void performClickToTrade(decimal price, decimal a_qty, string a_bs, bool isAdd, bool a_stop_limit, decimal a_confirm_qty)
		{
		}

		private void gridMarketDepth_RowClick(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Cancel order by price and order book
		/// </summary>
		/// <param name="a_price">the order price</param>
		/// <param name="a_bs"> buy or sell to specify order book </param>
		private void cancelClientOrders(decimal a_price, string a_bs)
		{
			cancelOrders(a_bs, a_price);
		}

		/// <summary>Cancels the account's outstanding orders in the product on the side a_bs (both when null), at a_price unless INVALID_PRICE.</summary>
		private void cancelOrders(string a_bs, decimal a_price)
		{
			if (m_product == null || Library.isEmpty(cmbCacc.Text))
			{
				return;
			}
			foreach (DataRow l_order in tradingEngine().getCaccOutstandOrders(cmbCacc.Text.Trim()).Rows)
			{
				if (l_order["product_id"].ToString() == m_productId && (a_bs == null || l_order["bs_flag"].ToString() == a_bs)
					&& (a_price == INVALID_PRICE || Library.toDecimal(l_order["price"]) == a_price))
				{
					OrderCancelInfo l_info = new OrderCancelInfo(OrderInputChannel.TradingStation);
					l_info.order_id = l_order["order_id"].ToString();
					tradingEngine().cancelOrder(l_info);
				}
			}
			reloadOrderList();
		}
		/// <summary>
		/// Cancel all client orders with specified BS.
		/// </summary>
		/// <param name="a_bs"></param>
		private void cancelClientOrders(string a_bs)
		{
			cancelOrders(a_bs, INVALID_PRICE);
		}

		/// <summary>
		/// Event handler for MouseHover event of _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_MouseHover(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Event handler for MouseMove event of _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_MouseMove(object sender, MouseEventArgs e)
		{
		}
		/// <summary>
		/// Event handler for MouseLeave event of _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_MouseLeave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Check whether it is a stop-limit price
		/// </summary>
		/// <param name="l_bs"></param>
		/// <param name="l_price"></param>
		/// <returns></returns>
		private bool isStopLimitByPrice(string l_bs, decimal l_price)
		{
			return true;
		}


		/// <summary>
		/// Event handler for MouseUp event (click/double click) of _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_MouseUp(object sender, MouseEventArgs e)
		{
		}
		/// <summary>
		/// Event handler for MouseDown event of _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_MouseDown(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Event handler of dragdrop event for _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_DragDropContent(object sender, DragDropContentEventArgs e)
		{
		}

		/// <summary>
		/// Move orders from one price to another by drag and drop.
		/// </summary>
		/// <param name="price"></param>
		/// <param name="new_price"></param>
		/// <param name="a_bs"></param>
		private void performDragDropToTrade(decimal price, decimal new_price, string a_bs)
		{
		}

		/// <summary>
		/// Event handler for click event of _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (gridMarketDepth.FocusedRow == null || gridMarketDepth.Headers[0].FocusedColumn == null)
				{
					return;
				}
				// a left click on the buy side (my buys, bids) buys at the row's price, on the sell side sells; a right click cancels there
				string l_column = gridMarketDepth.Headers[0].FocusedColumn.Id;
				decimal l_price = Library.toDecimal(gridMarketDepth.FocusedRow["price"].Value);
				if (l_column == "buy_os" || l_column == "bid_qty")
				{
					performClickToTrade(l_price, BSFlag.Buy, e.Button == MouseButtons.Left, false);
				}
				else if (l_column == "sell_os" || l_column == "ask_qty")
				{
					performClickToTrade(l_price, BSFlag.Sell, e.Button == MouseButtons.Left, false);
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		/// <summary>
		/// Event handler for DragEnter event of _dgGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridMarketDepth_DragEnter(object sender, DragEventArgs e)
		{
		}

		/// <summary>
		/// Event handler for reset volume button _btResetVolume.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btResetVolume_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Event handler for up qty button _btUpQty.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btUpQty_Click(object sender, EventArgs e)
		{
			btOrderQty.Text = (Library.toDecimal(btOrderQty.Text) + 1).ToString();
		}

		/// <summary>
		/// Event handler for down qty button _btDownQty.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btDownQty_Click(object sender, EventArgs e)
		{
			btOrderQty.Text = Math.Max(1m, Library.toDecimal(btOrderQty.Text) - 1).ToString();
		}


		/// <summary>
		/// Event handler for flatten button _btFlatten.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btFlatten_Click(object sender, EventArgs e)
		{
			closePosition(1);
		}

		private void sendMarketOrder(decimal a_qty)
		{
		}

		/// <summary>
		/// Send limit order from OP
		/// </summary>
		/// <param name="a_qty"></param>
		private void sendLimitOrder(string a_bs, decimal a_qty, decimal a_price)
		{
			if (m_product == null || Library.isEmpty(cmbCacc.Text))
			{
				throw new lib.exception.AppException("Error.NotFound", m_product == null ? "=Product" : "=Client");
			}
			OrderInputInfo l_info = new OrderInputInfo();
			l_info.client_acc_code = cmbCacc.Text.Trim();
			l_info.exchange_code = m_product["exchange_code"].ToString();
			l_info.product_code = m_product["product_code"].ToString();
			l_info.bs_flag = a_bs;
			l_info.order_type = obmeno.info.MTSClientInfo.getUserExchangeDefaultOrderType(l_info.exchange_code);
			l_info.price = a_price;
			l_info.qty = a_qty;
			l_info.input_channel = obmeno.info.MTSClientInfo.getStationOrderInputChannel();
			tradingEngine().placeOrder(l_info);
			reloadOrderList();
		}

		/// <summary>
		/// Event handler for reverse button _btReverse.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btReverse_Click(object sender, EventArgs e)
		{
			closePosition(2);
		}

		/// <summary>
		/// Event handler for 1/2dime button _btnDime1.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDime1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Event handler for 1/4dime button _btDime2.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btDime2_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Event handler for bid button _btnBid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBid_Click(object sender, EventArgs e)
		{
			joinBest(BSFlag.Buy, m_bidDepth, true);
		}

		/// <summary>Places an order of the order qty on side a_bs at the best price of a_depth (the highest bid or lowest ask).</summary>
		private void joinBest(string a_bs, Dictionary<decimal, decimal> a_depth, bool a_highest)
		{
			try
			{
				if (a_depth.Count == 0)
				{
					throw new lib.exception.AppException("Error.NotFound", "=Price");
				}
				decimal l_best = a_highest ? System.Linq.Enumerable.Max(a_depth.Keys) : System.Linq.Enumerable.Min(a_depth.Keys);
				sendLimitOrder(a_bs, getOrderQty(), l_best);
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		/// <summary>
		/// Event handler for offer button _btnOffer.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOffer_Click(object sender, EventArgs e)
		{
			joinBest(BSFlag.Sell, m_askDepth, false);
		}

		/// <summary>
		/// Event handler for pull all button _btPullAll.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btPullAll_Click(object sender, EventArgs e)
		{
			cancelOrders(null, INVALID_PRICE);
		}

		/// <summary>
		/// Jump to price or index
		/// The steps are as follows:
		/// 1. Get the price based on the denominator and volume entered.
		/// 2. Display IAP2 for price or centre of the screen for index.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btGoPrice_Click(object sender, EventArgs e)
		{
		}

		private bool isExistMarketOrder(string a_exchange)
		{
			return true;
		}

		private void btnBuyMkt_Click(object sender, EventArgs e)
		{
		}

		private void btnSellMkt_Click(object sender, EventArgs e)
		{
		}

		private void btZoomIn_Click(object sender, EventArgs e)
		{
		}

		private void btZoomOut_Click(object sender, EventArgs e)
		{
		}

		public Form createDialog(UIView a_view, int a_X, int a_Y)
		{
			return null;
		}

		private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
		{
		}

		private void invokeAutoFillClientEnquiry(object state)
		{

		}

		private void cmbCacc_Leave(object sender, EventArgs e)
		{
			reloadOrderList();
		}

		private void pbSmallUp_Click(object sender, EventArgs e)
		{
		}

		private void pbBigUp_Click(object sender, EventArgs e)
		{
		}

		private void pbBigDown_Click(object sender, EventArgs e)
		{
		}

		private void pbSmallDown_Click(object sender, EventArgs e)
		{
		}

		private void gridMarketDepth_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}

		private void ViewSPOrderInputLadderTrade_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void menuAllPanel_Click(object sender, EventArgs e)
		{
		}

		private void btOrderQty_TextChanged(object sender, EventArgs e)
		{
		}

		private void menuBottomPanel2_Click(object sender, EventArgs e)
		{
		}

		public void setValue(string a_exchange, string a_product_code, string a_client_acc_code, decimal a_qty)
		{
		}

		private void ViewSPOrderInputLadderTrade_BeforeExit(object sender, CancelEventArgs e)
		{
		}

		private void txtImpliedPriceType_ValueChanged(object sender, EventArgs e)
		{
		}
		public void setImpliedPrices(ImpliedPriceType a_implied_price_type)
		{
		}
		/// <summary>
		/// Custom setting
		/// </summary>
		public class Setting
		{
			public Setting()
			{
			}
		}

		private class PQDetail
		{
			public PQDetail()
			{
			}

			public PQDetail(decimal a_order_cnt_buy, string a_vol_cnt_buy, decimal a_order_cnt_sell, string a_vol_cnt_sell)
			{
			}

			public decimal order_cnt_buy { get; set; }
			public string vol_cnt_buy { get; set; }
			public decimal order_cnt_sell { get; set; }
			public string vol_cnt_sell { get; set; }
			public decimal price { get; set; }
			public string side { get; set; }
		}

		private class OSOrderDetail
		{

			public OSOrderDetail()
			{
			}

			public OSOrderDetail(string side)
			{
			}

			public string order_id { get; set; }
			public decimal order_os_buy { get; }
			public decimal order_os_sell { get; }
			public decimal order_q_buy { get; }
			public decimal order_q_sell { get; }
			public decimal order_exec_buy { get; }
			public decimal order_exec_sell { get; }
			public string status { get; set; }
			public decimal price { get; set; }
			public decimal qty { get; set; }
			public decimal exec_qty { get; set; }
			public string hold_release_cond { get; set; }
		}

		public class SPSetting
		{
			public SPSetting()
			{
			}
		}

		public class OrderEventArgs : CancelEventArgs
		{
			public OrderEventArgs(DSOrders a_order)
			{
			}
		}

		/// <summary>
		/// Override Dispose method.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// DesignWrapper: UserControl in dock:Fill
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.quoteReceiver = new obmeno.pricefeed.PriceQuoteReceiver(this.components);
			this.orderReceiver = new lib.streaming.BroadcastReceiver(this.components);
			this.txtExchange = new obmeno.control.TextBoxExchange();
			this.txtProduct = new obmeno.control.TextBoxProduct();
			this.cmbCacc = new lib.ui.control.UICombo();
			this.btOrderQty = new lib.ui.control.UIButton();
			this.txtImpliedPriceType = new lib.ui.control.UICombo();
			this.btCenter = new lib.ui.control.UIButton();
			this.btnGoUp = new lib.ui.control.UIButton();
			this.btGoDown = new lib.ui.control.UIButton();
			this.btGoPrice = new lib.ui.control.UIButton();
			this.btZoomIn = new lib.ui.control.UIButton();
			this.btZoomOut = new lib.ui.control.UIButton();
			this.btResetVolume = new lib.ui.control.UIButton();
			this.btUpQty = new lib.ui.control.UIButton();
			this.btDownQty = new lib.ui.control.UIButton();
			this.btnBid = new lib.ui.control.UIButton();
			this.btnOffer = new lib.ui.control.UIButton();
			this.btnDime1 = new lib.ui.control.UIButton();
			this.btDime2 = new lib.ui.control.UIButton();
			this.btnBuyMkt = new lib.ui.control.UIButton();
			this.btnSellMkt = new lib.ui.control.UIButton();
			this.btFlatten = new lib.ui.control.UIButton();
			this.btReverse = new lib.ui.control.UIButton();
			this.btPullAll = new lib.ui.control.UIButton();
			this.pbBigUp = new System.Windows.Forms.PictureBox();
			this.pbSmallUp = new System.Windows.Forms.PictureBox();
			this.pbSmallDown = new System.Windows.Forms.PictureBox();
			this.pbBigDown = new System.Windows.Forms.PictureBox();
			this.gridMarketDepth = new lib.ui.control.UIGrid2();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuTopPanel = new System.Windows.Forms.MenuItem();
			this.menuLeftPanel = new System.Windows.Forms.MenuItem();
			this.menuBottomPanel = new System.Windows.Forms.MenuItem();
			this.menuBottomPanel2 = new System.Windows.Forms.MenuItem();
			this.menuAllPanel = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// quoteReceiver
			// 
			this.quoteReceiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.quoteReceiver_MessageReceived);
			// 
			// orderReceiver
			// 
			this.orderReceiver.MessageReceived += new lib.streaming.BroadcastReceiverEventHandler(this.orderReceiver_MessageReceived);
			// 
			// txtExchange
			// 
			this.txtExchange.Location = new System.Drawing.Point(8, 8);
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.Size = new System.Drawing.Size(70, 21);
			this.txtExchange.TabIndex = 0;
			this.txtExchange.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.txtExchange_LookupValueChanged);
			// 
			// txtProduct
			// 
			this.txtProduct.Location = new System.Drawing.Point(84, 8);
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.Size = new System.Drawing.Size(100, 21);
			this.txtProduct.TabIndex = 1;
			this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
			// 
			// cmbCacc
			// 
			this.cmbCacc.Location = new System.Drawing.Point(190, 8);
			this.cmbCacc.Name = "cmbCacc";
			this.cmbCacc.Size = new System.Drawing.Size(100, 21);
			this.cmbCacc.TabIndex = 2;
			this.cmbCacc.Leave += new System.EventHandler(this.cmbCacc_Leave);
			// 
			// btOrderQty
			// 
			this.btOrderQty.Location = new System.Drawing.Point(296, 8);
			this.btOrderQty.Name = "btOrderQty";
			this.btOrderQty.Size = new System.Drawing.Size(64, 23);
			this.btOrderQty.TabIndex = 3;
			this.btOrderQty.Text = "1";
			this.btOrderQty.TextChanged += new System.EventHandler(this.btOrderQty_TextChanged);
			// 
			// txtImpliedPriceType
			// 
			this.txtImpliedPriceType.Location = new System.Drawing.Point(366, 8);
			this.txtImpliedPriceType.Name = "txtImpliedPriceType";
			this.txtImpliedPriceType.Size = new System.Drawing.Size(100, 21);
			this.txtImpliedPriceType.TabIndex = 4;
			this.txtImpliedPriceType.ValueChanged += new System.EventHandler(this.txtImpliedPriceType_ValueChanged);
			// 
			// btCenter
			// 
			this.btCenter.Location = new System.Drawing.Point(8, 36);
			this.btCenter.Name = "btCenter";
			this.btCenter.Size = new System.Drawing.Size(64, 23);
			this.btCenter.TabIndex = 5;
			this.btCenter.Text = "Center";
			this.btCenter.Click += new System.EventHandler(this.btCenter_Click);
			// 
			// btnGoUp
			// 
			this.btnGoUp.Location = new System.Drawing.Point(76, 36);
			this.btnGoUp.Name = "btnGoUp";
			this.btnGoUp.Size = new System.Drawing.Size(64, 23);
			this.btnGoUp.TabIndex = 6;
			this.btnGoUp.Text = "Up";
			this.btnGoUp.Click += new System.EventHandler(this.btnGoUp_Click);
			// 
			// btGoDown
			// 
			this.btGoDown.Location = new System.Drawing.Point(144, 36);
			this.btGoDown.Name = "btGoDown";
			this.btGoDown.Size = new System.Drawing.Size(64, 23);
			this.btGoDown.TabIndex = 7;
			this.btGoDown.Text = "Down";
			this.btGoDown.Click += new System.EventHandler(this.btGoDown_Click);
			// 
			// btGoPrice
			// 
			this.btGoPrice.Location = new System.Drawing.Point(212, 36);
			this.btGoPrice.Name = "btGoPrice";
			this.btGoPrice.Size = new System.Drawing.Size(64, 23);
			this.btGoPrice.TabIndex = 8;
			this.btGoPrice.Text = "Go";
			this.btGoPrice.Click += new System.EventHandler(this.btGoPrice_Click);
			// 
			// btZoomIn
			// 
			this.btZoomIn.Location = new System.Drawing.Point(280, 36);
			this.btZoomIn.Name = "btZoomIn";
			this.btZoomIn.Size = new System.Drawing.Size(64, 23);
			this.btZoomIn.TabIndex = 9;
			this.btZoomIn.Text = "+";
			this.btZoomIn.Click += new System.EventHandler(this.btZoomIn_Click);
			// 
			// btZoomOut
			// 
			this.btZoomOut.Location = new System.Drawing.Point(348, 36);
			this.btZoomOut.Name = "btZoomOut";
			this.btZoomOut.Size = new System.Drawing.Size(64, 23);
			this.btZoomOut.TabIndex = 10;
			this.btZoomOut.Text = "-";
			this.btZoomOut.Click += new System.EventHandler(this.btZoomOut_Click);
			// 
			// btResetVolume
			// 
			this.btResetVolume.Location = new System.Drawing.Point(416, 36);
			this.btResetVolume.Name = "btResetVolume";
			this.btResetVolume.Size = new System.Drawing.Size(64, 23);
			this.btResetVolume.TabIndex = 11;
			this.btResetVolume.Text = "Reset Vol";
			this.btResetVolume.Click += new System.EventHandler(this.btResetVolume_Click);
			// 
			// btUpQty
			// 
			this.btUpQty.Location = new System.Drawing.Point(484, 36);
			this.btUpQty.Name = "btUpQty";
			this.btUpQty.Size = new System.Drawing.Size(64, 23);
			this.btUpQty.TabIndex = 12;
			this.btUpQty.Text = "Qty +";
			this.btUpQty.Click += new System.EventHandler(this.btUpQty_Click);
			// 
			// btDownQty
			// 
			this.btDownQty.Location = new System.Drawing.Point(552, 36);
			this.btDownQty.Name = "btDownQty";
			this.btDownQty.Size = new System.Drawing.Size(64, 23);
			this.btDownQty.TabIndex = 13;
			this.btDownQty.Text = "Qty -";
			this.btDownQty.Click += new System.EventHandler(this.btDownQty_Click);
			// 
			// btnBid
			// 
			this.btnBid.Location = new System.Drawing.Point(8, 64);
			this.btnBid.Name = "btnBid";
			this.btnBid.Size = new System.Drawing.Size(64, 23);
			this.btnBid.TabIndex = 14;
			this.btnBid.Text = "Bid";
			this.btnBid.Click += new System.EventHandler(this.btnBid_Click);
			// 
			// btnOffer
			// 
			this.btnOffer.Location = new System.Drawing.Point(76, 64);
			this.btnOffer.Name = "btnOffer";
			this.btnOffer.Size = new System.Drawing.Size(64, 23);
			this.btnOffer.TabIndex = 15;
			this.btnOffer.Text = "Offer";
			this.btnOffer.Click += new System.EventHandler(this.btnOffer_Click);
			// 
			// btnDime1
			// 
			this.btnDime1.Location = new System.Drawing.Point(144, 64);
			this.btnDime1.Name = "btnDime1";
			this.btnDime1.Size = new System.Drawing.Size(64, 23);
			this.btnDime1.TabIndex = 16;
			this.btnDime1.Text = "Dime 1";
			this.btnDime1.Click += new System.EventHandler(this.btnDime1_Click);
			// 
			// btDime2
			// 
			this.btDime2.Location = new System.Drawing.Point(212, 64);
			this.btDime2.Name = "btDime2";
			this.btDime2.Size = new System.Drawing.Size(64, 23);
			this.btDime2.TabIndex = 17;
			this.btDime2.Text = "Dime 2";
			this.btDime2.Click += new System.EventHandler(this.btDime2_Click);
			// 
			// btnBuyMkt
			// 
			this.btnBuyMkt.Location = new System.Drawing.Point(280, 64);
			this.btnBuyMkt.Name = "btnBuyMkt";
			this.btnBuyMkt.Size = new System.Drawing.Size(64, 23);
			this.btnBuyMkt.TabIndex = 18;
			this.btnBuyMkt.Text = "Buy Mkt";
			this.btnBuyMkt.Click += new System.EventHandler(this.btnBuyMkt_Click);
			// 
			// btnSellMkt
			// 
			this.btnSellMkt.Location = new System.Drawing.Point(348, 64);
			this.btnSellMkt.Name = "btnSellMkt";
			this.btnSellMkt.Size = new System.Drawing.Size(64, 23);
			this.btnSellMkt.TabIndex = 19;
			this.btnSellMkt.Text = "Sell Mkt";
			this.btnSellMkt.Click += new System.EventHandler(this.btnSellMkt_Click);
			// 
			// btFlatten
			// 
			this.btFlatten.Location = new System.Drawing.Point(416, 64);
			this.btFlatten.Name = "btFlatten";
			this.btFlatten.Size = new System.Drawing.Size(64, 23);
			this.btFlatten.TabIndex = 20;
			this.btFlatten.Text = "Flatten";
			this.btFlatten.Click += new System.EventHandler(this.btFlatten_Click);
			// 
			// btReverse
			// 
			this.btReverse.Location = new System.Drawing.Point(484, 64);
			this.btReverse.Name = "btReverse";
			this.btReverse.Size = new System.Drawing.Size(64, 23);
			this.btReverse.TabIndex = 21;
			this.btReverse.Text = "Reverse";
			this.btReverse.Click += new System.EventHandler(this.btReverse_Click);
			// 
			// btPullAll
			// 
			this.btPullAll.Location = new System.Drawing.Point(552, 64);
			this.btPullAll.Name = "btPullAll";
			this.btPullAll.Size = new System.Drawing.Size(64, 23);
			this.btPullAll.TabIndex = 22;
			this.btPullAll.Text = "Pull All";
			this.btPullAll.Click += new System.EventHandler(this.btPullAll_Click);
			// 
			// pbBigUp
			// 
			this.pbBigUp.Location = new System.Drawing.Point(8, 96);
			this.pbBigUp.Name = "pbBigUp";
			this.pbBigUp.Size = new System.Drawing.Size(24, 16);
			this.pbBigUp.TabIndex = 23;
			this.pbBigUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbBigUp.Click += new System.EventHandler(this.pbBigUp_Click);
			// 
			// pbSmallUp
			// 
			this.pbSmallUp.Location = new System.Drawing.Point(36, 96);
			this.pbSmallUp.Name = "pbSmallUp";
			this.pbSmallUp.Size = new System.Drawing.Size(24, 16);
			this.pbSmallUp.TabIndex = 24;
			this.pbSmallUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbSmallUp.Click += new System.EventHandler(this.pbSmallUp_Click);
			// 
			// pbSmallDown
			// 
			this.pbSmallDown.Location = new System.Drawing.Point(64, 96);
			this.pbSmallDown.Name = "pbSmallDown";
			this.pbSmallDown.Size = new System.Drawing.Size(24, 16);
			this.pbSmallDown.TabIndex = 25;
			this.pbSmallDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbSmallDown.Click += new System.EventHandler(this.pbSmallDown_Click);
			// 
			// pbBigDown
			// 
			this.pbBigDown.Location = new System.Drawing.Point(92, 96);
			this.pbBigDown.Name = "pbBigDown";
			this.pbBigDown.Size = new System.Drawing.Size(24, 16);
			this.pbBigDown.TabIndex = 26;
			this.pbBigDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbBigDown.Click += new System.EventHandler(this.pbBigDown_Click);
			// 
			// gridMarketDepth
			// 
			this.gridMarketDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridMarketDepth.ContextMenu = this.contextMenu;
			this.gridMarketDepth.Location = new System.Drawing.Point(8, 120);
			this.gridMarketDepth.Name = "gridMarketDepth";
			this.gridMarketDepth.Size = new System.Drawing.Size(604, 400);
			this.gridMarketDepth.TabIndex = 27;
			this.gridMarketDepth.PaintCell += new System.EventHandler<Dapfor.Net.Ui.PaintCellEventArgs>(this.gridMarketDepth_PaintCell);
			this.gridMarketDepth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMarketDepth_KeyDown);
			this.gridMarketDepth.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridMarketDepth_RowClick);
			this.gridMarketDepth.MouseHover += new System.EventHandler(this.gridMarketDepth_MouseHover);
			this.gridMarketDepth.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridMarketDepth_MouseMove);
			this.gridMarketDepth.MouseLeave += new System.EventHandler(this.gridMarketDepth_MouseLeave);
			this.gridMarketDepth.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridMarketDepth_MouseUp);
			this.gridMarketDepth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridMarketDepth_MouseDown);
			this.gridMarketDepth.DragDropContent += new System.EventHandler<Dapfor.Net.Ui.DragDropContentEventArgs>(this.gridMarketDepth_DragDropContent);
			this.gridMarketDepth.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridMarketDepth_MouseClick);
			this.gridMarketDepth.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridMarketDepth_DragEnter);
			this.gridMarketDepth.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridMarketDepth_MouseDoubleClick);
			this.gridMarketDepth.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.priceDepth_MouseWheel);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuTopPanel,
			this.menuLeftPanel,
			this.menuBottomPanel,
			this.menuBottomPanel2,
			this.menuAllPanel});
			this.menuTopPanel.Index = 0;
			this.menuTopPanel.Text = "Top Panel";
			this.menuTopPanel.Click += new System.EventHandler(this.menuTopPanel_Click);
			this.menuLeftPanel.Index = 1;
			this.menuLeftPanel.Text = "Left Panel";
			this.menuLeftPanel.Click += new System.EventHandler(this.menuLeftPanel_Click);
			this.menuBottomPanel.Index = 2;
			this.menuBottomPanel.Text = "Bottom Panel";
			this.menuBottomPanel.Click += new System.EventHandler(this.menuBottomPanel_Click);
			this.menuBottomPanel2.Index = 3;
			this.menuBottomPanel2.Text = "Bottom Panel 2";
			this.menuBottomPanel2.Click += new System.EventHandler(this.menuBottomPanel2_Click);
			this.menuAllPanel.Index = 4;
			this.menuAllPanel.Text = "All Panels";
			this.menuAllPanel.Click += new System.EventHandler(this.menuAllPanel_Click);
			// 
			// ViewSPOrderInputLadderTrade
			// 
			this.Controls.Add(this.txtExchange);
			this.Controls.Add(this.txtProduct);
			this.Controls.Add(this.cmbCacc);
			this.Controls.Add(this.btOrderQty);
			this.Controls.Add(this.txtImpliedPriceType);
			this.Controls.Add(this.btCenter);
			this.Controls.Add(this.btnGoUp);
			this.Controls.Add(this.btGoDown);
			this.Controls.Add(this.btGoPrice);
			this.Controls.Add(this.btZoomIn);
			this.Controls.Add(this.btZoomOut);
			this.Controls.Add(this.btResetVolume);
			this.Controls.Add(this.btUpQty);
			this.Controls.Add(this.btDownQty);
			this.Controls.Add(this.btnBid);
			this.Controls.Add(this.btnOffer);
			this.Controls.Add(this.btnDime1);
			this.Controls.Add(this.btDime2);
			this.Controls.Add(this.btnBuyMkt);
			this.Controls.Add(this.btnSellMkt);
			this.Controls.Add(this.btFlatten);
			this.Controls.Add(this.btReverse);
			this.Controls.Add(this.btPullAll);
			this.Controls.Add(this.pbBigUp);
			this.Controls.Add(this.pbSmallUp);
			this.Controls.Add(this.pbSmallDown);
			this.Controls.Add(this.pbBigDown);
			this.Controls.Add(this.gridMarketDepth);
			this.Name = "ViewSPOrderInputLadderTrade";
			this.Size = new System.Drawing.Size(620, 528);
			this.Resize += new System.EventHandler(this.ViewSPOrderInputLadderTrade_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewSPOrderInputLadderTrade_KeyDown);
			this.BeforeExit += new System.ComponentModel.CancelEventHandler(this.ViewSPOrderInputLadderTrade_BeforeExit);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private obmeno.pricefeed.PriceQuoteReceiver quoteReceiver;
		private lib.streaming.BroadcastReceiver orderReceiver;
		private obmeno.control.TextBoxExchange txtExchange;
		private obmeno.control.TextBoxProduct txtProduct;
		private lib.ui.control.UICombo cmbCacc;
		private lib.ui.control.UIButton btOrderQty;
		private lib.ui.control.UICombo txtImpliedPriceType;
		private lib.ui.control.UIButton btCenter;
		private lib.ui.control.UIButton btnGoUp;
		private lib.ui.control.UIButton btGoDown;
		private lib.ui.control.UIButton btGoPrice;
		private lib.ui.control.UIButton btZoomIn;
		private lib.ui.control.UIButton btZoomOut;
		private lib.ui.control.UIButton btResetVolume;
		private lib.ui.control.UIButton btUpQty;
		private lib.ui.control.UIButton btDownQty;
		private lib.ui.control.UIButton btnBid;
		private lib.ui.control.UIButton btnOffer;
		private lib.ui.control.UIButton btnDime1;
		private lib.ui.control.UIButton btDime2;
		private lib.ui.control.UIButton btnBuyMkt;
		private lib.ui.control.UIButton btnSellMkt;
		private lib.ui.control.UIButton btFlatten;
		private lib.ui.control.UIButton btReverse;
		private lib.ui.control.UIButton btPullAll;
		private System.Windows.Forms.PictureBox pbBigUp;
		private System.Windows.Forms.PictureBox pbSmallUp;
		private System.Windows.Forms.PictureBox pbSmallDown;
		private System.Windows.Forms.PictureBox pbBigDown;
		private lib.ui.control.UIGrid2 gridMarketDepth;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuTopPanel;
		private System.Windows.Forms.MenuItem menuLeftPanel;
		private System.Windows.Forms.MenuItem menuBottomPanel;
		private System.Windows.Forms.MenuItem menuBottomPanel2;
		private System.Windows.Forms.MenuItem menuAllPanel;
	}
}
#endregion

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

		/// <summary>
		/// Overloaded. Initializes extra objects when the form is created.
		/// </summary>
		public override void initializeUI()
		{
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
		/// Build price depth grid.
		/// </summary>
		private void populatePriceList()
		{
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
		/// Populate price list.
		/// </summary>
		private void populatePriceDepth()
		{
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
		/// Build order grid.
		/// </summary>
		private void popluateOsOrder()
		{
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
		private void getCenterPrice()
		{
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
		}

		/// <summary>
		/// Event handler for go tick down button. Decrease center price.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btGoDown_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Load product info.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtProduct_Validated(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Subscribe new product.
		/// </summary>
		private void subscribeProduct()
		{
		}

		/// <summary>
		/// Unsubscribe product
		/// </summary>
		/// <param name="product"></param>
		private void unsubscribeProduct(string product)
		{
		}

		/// <summary>
		/// Clear bid/ask and set all buttons disabled.
		/// </summary>
		private void resetGrid()
		{
		}

		/// <summary>
		/// Reload client portfolio.
		/// </summary>
		private void loadClientPortfolio(string cacc, string productId)
		{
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
		}

		/// <summary>
		/// Event handler for go tick up button. Increase center price.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGoUp_Click(object sender, EventArgs e)
		{
		}


		public void performClickToTrade(decimal price, string a_bs, bool isAdd, bool a_stop_limit)
		{
		}

		public void performClickToTrade(decimal price, decimal a_qty, string a_bs, bool isAdd)
		{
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
		}
		/// <summary>
		/// Cancel all client orders with specified BS.
		/// </summary>
		/// <param name="a_bs"></param>
		private void cancelClientOrders(string a_bs)
		{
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
		}

		/// <summary>
		/// Event handler for down qty button _btDownQty.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btDownQty_Click(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Event handler for flatten button _btFlatten.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btFlatten_Click(object sender, EventArgs e)
		{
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
		}

		/// <summary>
		/// Event handler for reverse button _btReverse.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btReverse_Click(object sender, EventArgs e)
		{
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
		}

		/// <summary>
		/// Event handler for offer button _btnOffer.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOffer_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Event handler for pull all button _btPullAll.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btPullAll_Click(object sender, EventArgs e)
		{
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
		}

		/// <summary>
		/// DesignWrapper: UserControl in dock:Fill
		/// </summary>
		private void InitializeComponent()
		{
		}
	}
}
#endregion

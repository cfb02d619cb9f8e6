/*
 * A quote watch-list control built on ViewPriceQuoteListBase, with a grid in the lower split panel
 * and a toolbar, exchange combo and read-only email box in the upper one. The toolbar's add,
 * remove and reset buttons are wired to the same Click handlers as the matching context-menu
 * items, so each of those actions has one handler reached from two places. A Windows Forms timer
 * enabled in InitializeComponent drives timer1_Tick on the UI thread. Both decimal formatters hand
 * their number and decimal denominator to MtsUtil.formatDenom.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.core;
using mts.client;
using obmeno.common.DapforBusinessData;
using Janus.Windows.GridEX;
using obmeno.pricefeed;
using lib.ui.moving;
using WebKit;
using lib.ui;
using lib.ui.events;
using lib.core.search;
using lib.events;
using Dapfor.Net.Ui;

namespace obmeno.ui
{
	public partial class ViewPriceQuoteListMon : ViewPriceQuoteListBase
	{
		public class SelectedProductInfo
		{
		}

		private static String zeroString = "0";

		private static String zeroPrecentString = "0 %";

		public event MouseEventHandler RowClick;

		public event EventHandler AddingProduct;

		public ViewPriceQuoteListMon()
		{
		}

		private void init()
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		public void setExchange(String a_exchange)
		{
		}

		public void setMessage(String a_message)
		{
		}

		/// <summary>
		/// Makes the same call as formatPrice(decimal, int), but the two are separate methods, so
		/// editing one leaves the other's output unchanged.
		/// </summary>
		private String formatSignAndNumber(decimal a_num, int a_decimal_denom)
		{
			return MtsUtil.formatDenom(a_num, a_decimal_denom);
		}

		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		}

		private void updateDataRow(DataRow a_row, PriceQuoteData a_data, PQField a_field)
		{
		}

		private void grid_BeforeDeletingRecords(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void grid_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void initColumnSet()
		{
		}

		public override void initializeUI()
		{
		}

		/// <summary>
		/// Wired to this control's own Load event in InitializeComponent.
		/// </summary>
		private void ViewPriceQuoteList_Load(object sender, EventArgs e)
		{
		}

		public override void initializeUIForm()
		{
		}

		private void contextMenuBuy_ActionPerformed(object sender, StateEventArgs e)
		{
		}

		private void contextMenuSell_ActionPerformed(object sender, StateEventArgs e)
		{
		}

		private void openOrderInput(decimal a_price)
		{
		}

		public void showContextMenu(String a_bs, Feeder a_feeder, int a_x, int a_y)
		{
		}

		public int rowCount
		{
			get
			{
				return 0;
			}
		}

		protected void addProduct(String a_id)
		{
		}

		protected virtual String getExchange()
		{
			return null;
		}

		/// <summary>
		/// Handles keys typed into txtStock, a button combo whose drop-down allows multiple
		/// selection and drops values it cannot match.
		/// </summary>
		private void txtStock_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Reached both from the context-menu item and from the UIButton_Reset_Row toolbar button,
		/// so any change here affects both.
		/// </summary>
		private void menuResetSummaryView_Click(object sender, EventArgs e)
		{
		}

		private void recalcColumnSetRowCount()
		{
		}

		protected void resetToSummaryView()
		{
		}

		protected void resetToMarketDepthView()
		{
		}

		private void menuResetMarketDepthView_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// menuShowDetail has CheckOnClick set, so its checked state flips on each click.
		/// </summary>
		private void menuShowDetail_Click(object sender, EventArgs e)
		{
		}

		public override void setMiscSettings(String a_setting)
		{
		}

		public DataRow[] getRegisteredProducts()
		{
			return null;
		}

		public override String getMiscSettings()
		{
			return null;
		}

		/// <summary>
		/// txtExchange is a plain combo whose drop-down forbids adding, editing and deleting rows,
		/// so a new value can only be one of its listed entries.
		/// </summary>
		private void txtExchange_ValueChanged(object sender, EventArgs e)
		{
		}

		private void grid_FormattingRow(object sender, RowLoadEventArgs e)
		{
		}

		private void menuShowChart_Click(object sender, EventArgs e)
		{
		}

		private void menuShowTrade_Click(object sender, EventArgs e)
		{
		}

		private void menuShowPriceDepth_Click(object sender, EventArgs e)
		{
		}

		private void setHeaderVisible(bool a_visible)
		{
		}

		private void menuHideHeader_Click(object sender, EventArgs e)
		{
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Shared by the context-menu item and the Button_Add_Product toolbar button.
		/// </summary>
		private void menuAddProduct_Click(object sender, EventArgs e)
		{
		}

		private void searchProduct()
		{
		}

		/// <summary>
		/// Shared by the context-menu item and the Button_Remove_Product toolbar button.
		/// </summary>
		private void menuRemoveProduct_Click(object sender, EventArgs e)
		{
		}

		private void menuQuoteRequest_Click(object sender, EventArgs e)
		{
		}

		private void grid_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void grid_RowClick(object sender, MouseEventArgs e)
		{
		}

		private void checkGridAutoSort()
		{
		}

		private void swapDataRow(int l_idx1, int l_idx2)
		{
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
		}

		private void grid_DrawGridArea(object sender, DrawGridAreaEventArgs e)
		{
		}

		private void grid_ColumnMoved(object sender, ColumnActionEventArgs e)
		{
		}

		private void grid_DragDrop(object sender, DragEventArgs e)
		{
		}

		private void grid_DraggingColumnSet(object sender, ColumnSetActionCancelEventArgs e)
		{
		}

		private void grid_FontChanged(object sender, EventArgs e)
		{
		}

		private void txtStock_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
		{
		}

		private void grid_RecordsDeleted(object sender, EventArgs e)
		{
		}

		private void grid_LoadingRow(object sender, RowLoadEventArgs e)
		{
		}

		private void formatPrice(RowLoadEventArgs e, String a_col, int a_decimal_denom)
		{
		}

		/// <summary>
		/// Overload that formats a raw decimal; the RowLoadEventArgs overload above takes a column
		/// name instead.
		/// </summary>
		private String formatPrice(decimal a_num, int a_decimal_denom)
		{
			return MtsUtil.formatDenom(a_num, a_decimal_denom);
		}

		private void grid_RowUpdated(object sender, GridRowUpdateEventArgs e)
		{
		}

		private void grid_PaintCell(object sender, PaintCellEventArgs e)
		{
		}

		private void grid_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
		{
		}

		private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics)
		{
		}

		private static void DrawOrders(long? a_bid, long? a_ask, Rectangle bounds, Graphics graphics)
		{
		}

		private void grid_GroupingChanged(object sender, GridHeaderEventArgs e)
		{
		}

		private void grid_RowRemoved(object sender, GridRowEventArgs e)
		{
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
		}

		private void checkTimer(String a_market, DateTime a_dt, String a_period)
		{
		}

		/// <summary>
		/// uiTextBoxEmail is read-only, so the user cannot type into it and this fires only when
		/// code sets its text.
		/// </summary>
		private void uiTextBoxEmail_TextChanged(object sender, EventArgs e)
		{
		}
	}
}

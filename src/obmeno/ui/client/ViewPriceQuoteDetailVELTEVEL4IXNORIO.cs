/*
 * Price quote detail view on ViewPriceQuoteDetail. A static constructor sets the static
 * VolShortFormUpperBound to 10000 before any instance exists. initializeUIForm runs the base setup
 * and then the private init, whose body is empty. isExchangeSupported accepts every exchange, both
 * PQ field handlers report true for any input, and the misc settings getter returns null while the
 * setter ignores its argument. The other helpers return fixed values: black for colours, an empty
 * string for number and volume formatting, and zero for the auto-fill quantity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using Dapfor.Net.Util;

using lib.client;
using lib.ui.control;

using CommonLib;
using AppLib = CommonLib;
using obmeno.common;
using obmeno.pricefeed;
using obmeno.control;

namespace obmeno.ui.client
{
	public class ViewPriceQuoteDetailVELTEVEL4IXNORIO : ViewPriceQuoteDetail
	{
		public class Setting {
		}

		/// <summary>
		/// Runs once, before the first instance or static use of this type. The bound is a static
		/// member, so every reader of it sees 10000 from then on, not only this view.
		/// </summary>
		static ViewPriceQuoteDetailVELTEVEL4IXNORIO()
		{
			VolShortFormUpperBound = 10000m;
		}

		public ViewPriceQuoteDetailVELTEVEL4IXNORIO()
			: base()
		{
		}

		public override void initializeUI()
		{
			base.initializeUI();
		}

		/// <summary>
		/// Base initializeUIForm runs first so that init can rely on whatever the base form setup
		/// creates.
		/// </summary>
		public override void initializeUIForm()
		{
			base.initializeUIForm();
			init();
		}

		/// <summary>
		/// Returns true for any exchange string, including null or empty.
		/// </summary>
		public override bool isExchangeSupported(string a_exchange)
		{
			return true;
		}

		private void init()
		{
		}

		#region Finalizer
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion

		#region WinForm UI Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion

		#region Screen Clear
		private void clearScreen()
		{
		}
		#endregion

		#region GetColor
		/// <summary>
		/// Returns black (RGB 0,0,0) whatever the sign or size of a_num.
		/// </summary>
		private Color getColor(decimal a_num)
		{
			return Color.FromArgb(0,0,0);
		}
		#endregion

		#region Format Number
		/// <summary>
		/// Returns an empty string for every amount, so a caller gets no digits back.
		/// </summary>
		private string formatNumber(decimal a_num)
		{
			return string.Empty;
		}
		#endregion

		#region Get Order Depth Buy/Sell qty, units, Order
		private void fillOrderDepth(IList a_values, DataTable a_table)
		{
		}
		#endregion

		#region Utility
		private void debugOut(object a_msg, params object[] a_param)
		{
		}
		#endregion

		#region Get Trade Sales and Vcol qty
		private void fillTradeTicker(IList a_values, DataTable a_table)
		{
		}
		#endregion

		#region PQ i/o
		/// <summary>
		/// Reports success for every field and value and leaves a_summary_row unchanged. Because it
		/// is virtual, a subclass can replace the handling.
		/// </summary>
		protected virtual bool handlePQField(
			DataRow       a_summary_row, 
			PQField       a_key,
			string        a_value)
		{
			return true;
		}

		protected virtual bool handlePQFieldList(
			DataRow       a_summary_row, 
			PQFieldList   a_key,
			IList         a_value)
		{
			return true;
		}
		#endregion

		#region Event Handlers for Price Dept
		protected virtual void gridPDBid_MouseDown(object sender, MouseEventArgs e){}
		protected virtual void gridPDAsk_MouseDown(object sender, MouseEventArgs e){}
		#endregion

		#region Format Order Depth Grid
		private void formatODGridRow(RowLoadEventArgs e)
		{
		}
		#endregion

		#region Event Handlers for Order Depth Grid
		private void gridODBid_FormattingRow(object sender, RowLoadEventArgs e)
		{
		}

		private void gridODAsk_FormattingRow(object sender, RowLoadEventArgs e)
		{
		}
		#endregion

		#region screen update on price
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		}
		#endregion

		#region Fill Price Depth
		private void fillPriceDepth(IList a_values, DataTable a_table)
		{
		}

		private void handlePDGridMouseDown(string a_bs, UIGrid a_grid, MouseEventArgs e)
		{
		}

        private void menuFitToSmall_Click(object sender, EventArgs e)
        {
        }

        private void menuFitToNormal_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Functionalities
        #region Init Handler
        private void ViewPriceQuoteDetailVELTEVEL4IXNORIO_Load(object sender, EventArgs e)
		{
		}
		#endregion

		#region PriceDepth Mouse Down Event
		private void txtBid_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void lblBid_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void txtAsk_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void lblAsk_MouseDown(object sender, MouseEventArgs e)
		{
		}
		#endregion

		#region Supoorting Mehtods for PriceDepth Event
		/// <summary>
		/// Virtual hook that takes side, exchange, product, order type, price and quantity. The
		/// body here does nothing, so any fill comes from a subclass override.
		/// </summary>
		protected virtual void fillDataToOrderInputScreen(
			string a_bs,
			string a_exchange,
			string a_product_code,
			string a_order_type,
			decimal a_price,
			decimal a_qty)
		{
		}

		/// <summary>
		/// Returns 0 for any side and row index.
		/// </summary>
		private decimal getAutoFillQty(string a_bs, int a_row_idx)
		{
			return 0;
		}

		private void setPrice(string a_bs, MouseEventArgs e)
		{
		}
		#endregion

		#region Short cut keys: short key hooking
		private void ViewPriceQuoteDetailVELTEVEL4IXNORIO_FormKeyPress(object sender, KeyPressEventArgs e)
		{

		}

		/// <summary>
		/// Treats every key as a shortcut, whatever a_shortcut_keys holds.
		/// </summary>
		private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
		{
			return true;
		}

		private void ViewPriceQuoteDetailVELTEVEL4IXNORIO_FormKeyDown(object sender, KeyEventArgs e)
		{

		}
		#endregion
		#endregion

		#region Utility
		/// <summary>
		/// Returns an empty string for any input, including null.
		/// </summary>
		private string formatVolShortForm(string a_short)
		{
			return string.Empty;
		}
		#endregion

		#region Tab Control Settings
		/// <summary>
		/// Returns null, and setMiscSettings below ignores its string, so no tab settings are saved
		/// or restored through this view.
		/// </summary>
		public override string getMiscSettings()
		{
			return null;
		}

		public override void setMiscSettings(string a_setting)
		{

		}
		#endregion
	}
}

/*
 * Price quote detail view on ViewPriceQuoteDetail. initializeUIForm calls the base setup and then
 * the private init, isExchangeSupported accepts any exchange, and both PQ field handlers return
 * true for any input. Helpers return fixed values (black, an empty string, zero), the misc
 * settings getter returns null, and the setter ignores its argument. Unlike the detail view above,
 * this class has no static constructor, so VolShortFormUpperBound is not set here. Its price-depth
 * fill and label refresh take an a_show_free_fig_only flag.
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
	public class ViewPriceQuoteDetailWELREVIA : ViewPriceQuoteDetail
	{
		public class Setting
		{
		}

		public ViewPriceQuoteDetailWELREVIA()
			: base()
		{
		}

		public override void initializeUI()
		{
			base.initializeUI();
		}

		public override void initializeUIForm()
		{
			// Base setup comes first so that init runs against the form the base has prepared.
			base.initializeUIForm();
			init();
		}

		/// <summary>
		/// Accepts every exchange, including null or empty strings.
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
		/// Always black (RGB 0,0,0), whatever the value of a_num.
		/// </summary>
		private Color getColor(decimal a_num)
		{
			return Color.FromArgb(0,0,0);
		}
		#endregion

		#region Format Number
		/// <summary>
		/// Yields an empty string for any amount.
		/// </summary>
		private string formatNumber(decimal a_num)
		{
			return string.Empty;
		}
		#endregion

		#region Utility
		private void debugOut(object a_msg, params object[] a_param)
		{
		}
		#endregion

		#region PQ i/o
		/// <summary>
		/// Returns true for every field and leaves the summary row as it is; subclasses can
		/// override this.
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

		#region Column Header Renaming
		/// <summary>
		/// Takes the a_show_free_fig_only flag but changes no column header.
		/// </summary>
		private void refreshColumnLabel(bool a_show_free_fig_only)
		{
		}
		#endregion

		#region screen update on price
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		}
		#endregion

		#region Fill Price Depth
		/// <summary>
		/// Receives a_ps_code, the flag, the values and the target table; a_table is left
		/// unchanged.
		/// </summary>
		private void fillPriceDepth(string a_ps_code, bool a_show_free_fig_only, IList a_values, DataTable a_table)
		{
		}


		private void handlePDGridMouseDown(string a_bs, UIGrid a_grid, MouseEventArgs e)
		{
		}
		#endregion

		#region Functionalities
		#region Init Handler
		private void ViewPriceQuoteDetailVELTEVEL_Load(object sender, EventArgs e)
		{
		}
		#endregion

		#region Supoorting Mehtods for PriceDepth Event
		/// <summary>
		/// Virtual hook with an empty body; any order-input fill must come from an override.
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
		/// Returns 0 for every side and row index.
		/// </summary>
		private decimal getAutoFillQty(string a_bs, int a_row_idx)
		{
			return 0;
		}
		#endregion

		#region Short cut keys: short key hooking
		private void ViewPriceQuoteDetailVELTEVEL_FormKeyPress(object sender, KeyPressEventArgs e)
		{

		}

		/// <summary>
		/// Reports any key as a shortcut regardless of a_shortcut_keys.
		/// </summary>
		private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
		{
			return true;
		}

		private void ViewPriceQuoteDetailVELTEVEL_FormKeyDown(object sender, KeyEventArgs e)
		{

		}
		#endregion
		#endregion

		#region Tab Control Settings
		/// <summary>
		/// Returns null, and the setter below discards its input, so tab settings do not persist
		/// through this view.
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

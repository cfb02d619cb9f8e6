using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Timers;
using System.Data;

using lib.ui.control;
using lib.ui.form;
using lib.ui.events;
using lib.client;
using lib.util;
using lib.view;
using lib.ws;
using Janus.Windows.GridEX;

using obmeno.common;
using obmeno.control;
using mts.ws;
using mts.trading;
using mts.report;
using obmeno.pricefeed;
using mts.udf;

namespace obmeno.ui {
    public partial class ViewPriceQuoteDetailVELTEVEL7 : ViewPriceQuoteDetail {

        public ViewPriceQuoteDetailVELTEVEL7():base() {
        }

        public override void initializeUI() {
        }

        public override void initializeUIForm() {
        }

        public override bool isExchangeSupported(String a_exchange) {
            return true;
        }

        public class Setting {
        
            public Setting() {
            }
        }

		void init()
		{
		}

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        void InitializeComponent() {
        }
        #endregion

		private void clearScreen()
		{
				
		}

        
		private Color getColor(decimal a_num)
		{
			
            return Color.Black;
		}

		/// <summary>
		/// Quote figures are shown with three decimal places, e.g. 12.5 formats to 12.500 via the
		/// shared formatter.
		/// </summary>
		private string formatNumber(decimal a_num)
		{
            return obmeno.common.CommonFunction.formatNumber(a_num, 3);
		}	

		private void fillOrderDepth(IList a_values, DataTable a_table)
		{
	
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private void fillTradeTicker(IList a_values, DataTable a_table)
		{
		}

		protected virtual bool handlePQField(DataRow a_summary_row, PQField a_key, String a_value)
		{
	
			return true;
		}

		protected virtual bool handlePQFieldList(DataRow a_summary_row, PQFieldList a_key, IList a_value)
		{

				
				return true;
		}

		protected virtual void gridPDBid_MouseDown(object sender, MouseEventArgs e)
		{

		}


		protected virtual void gridPDAsk_MouseDown(object sender, MouseEventArgs e)
		{
	
		}
		
		private void formatODGridRow(RowLoadEventArgs e)
		{

		}
		
		private void gridODBid_FormattingRow(object sender, RowLoadEventArgs e)
		{

		}

		private void gridODAsk_FormattingRow(object sender, RowLoadEventArgs e)
		{
	
		}

		/// <summary>
		/// The handler returns at once, so incoming price quote messages change nothing on this
		/// screen.
		/// </summary>
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		
				return;
		}

		private void fillPriceDepth(IList a_values, DataTable a_table)
		{

		}

		private void handlePDGridMouseDown(String a_bs, UIGrid a_grid, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Both fit menu items share setGridColumnWidth; true selects the compact widths, false the
		/// normal ones.
		/// </summary>
		private void menuFitToSmall_Click(object sender, EventArgs e)
		{

			setGridColumnWidth(true);
		}

		private void menuFitToNormal_Click(object sender, EventArgs e)
		{
			setGridColumnWidth(false);
		}

		private void ViewPriceQuoteDetailVELTEVEL7_Load(object sender, EventArgs e)
		{
			
			// The layout panel is brought to the front and moved to the origin before the form is
			// sized, so the client area matches the panel exactly and no border or other control
			// shows around it.
			this.tableLayoutPanel3.BringToFront();
			this.tableLayoutPanel3.Location = new Point(0,0);
			// Resizing comes last because it reads the panel size; doing it before moving the
			// panel would still work, but the panel must already hold its final size.
			this.mv_form.ClientSize = this.tableLayoutPanel3.Size;
		}

		private void txtBid_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void lblBid_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void txtAsk_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void lblAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		protected virtual void fillDataToOrderInputScreen(string a_bs,string a_exchange,string a_product_code,string a_order_type,decimal a_price,decimal a_qty)
		{

		
		}

		decimal getAutoFillQty(String a_bs, int a_row_idx)
		{
			return 0;
		}

		void setPrice(String a_bs, MouseEventArgs e)
		{

		}
		private void ViewPriceQuoteDetailVELTEVEL7_FormKeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// True when the key matches any of the ten order input shortcuts (spread, bid, ask, close,
		/// last, midpoint, price up or down, quantity up or down). Keys are compared with modifiers
		/// included, so Shift+F2 does not match a plain F2 binding.
		/// </summary>
		bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
		{
			if(a_key == a_shortcut_keys.lv_key_spread)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.lv_key_bid)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.lv_key_ask)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.lv_key_close)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.lv_key_last)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.lv_key_midpoint)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.lv_key_price_decrease)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.lv_key_price_increase)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.lv_key_qty_decrease)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.lv_key_qty_increase)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Form-level key handling forwards only recognised shortcuts, so ordinary typing in child
		/// controls is not treated as an order command.
		/// </summary>
		private void ViewPriceQuoteDetailVELTEVEL7_FormKeyDown(object sender, KeyEventArgs e)
		{
			if (isShortCutKey(e.KeyData, this.mv_order_input_shortcut_keys) )
			{
				this.ViewPriceQuoteDetailVELTEVEL7_KeyDown(sender, e);
			}
		}

		private void ViewPriceQuoteDetailVELTEVEL7_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void gridPDBid_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void gridPDAsk_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void handlePDGridEnter(String a_bs, UIGrid a_grid, KeyEventArgs e)
		{
		}

		public override String getMiscSettings() {
            return null;
		}

		/// <summary>
		/// A null setting string leaves the current settings untouched.
		/// </summary>
		public override void setMiscSettings(String a_setting) {

			if (a_setting == null)
				return;
		}

		void handleVcmTrigger(String vcmContent, string productCode)
		{			
		}

        void loadLatestVcmInfo(DataTable a_vcm_info, string productCode)
        {

        }

        public override void setProduct(String a_exchange, String a_product_code)
        {
            base.setProduct(a_exchange, a_product_code);
        }

        void clearVcmInfo(object sender, ElapsedEventArgs e, string productCode, DateTime startDate, DateTime endDate)
        {

        }
    }
}

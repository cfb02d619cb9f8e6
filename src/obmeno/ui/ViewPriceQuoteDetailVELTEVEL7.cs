/*
 * Builds a 2x2 quote detail panel of four grids, PD bid and ask with three info columns and OD bid
 * and ask with four. The four grids share one context menu that switches column widths between
 * small and normal. On load the panel is pinned at the origin and the hosting form is sized to fit
 * it. Form key presses are first checked against the configured order-input shortcut keys, and
 * only matches reach the view's key handler. Grid mouse, key and row-formatting events are wired
 * to per-grid handlers.
 */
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

        /// <summary>
        /// The base constructor runs before InitializeComponent builds the tables, menu and grid
        /// layout.
        /// </summary>
        public ViewPriceQuoteDetailVELTEVEL7():base() {
            InitializeComponent();
        }

        public override void initializeUI() {
        }

        public override void initializeUIForm() {
        }

        /// <summary>
        /// Accepts every exchange code, whatever its value.
        /// </summary>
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
        /// <summary>
        /// Columns are added before any grid is bound, so the PD tables carry info_0 to info_2 and
        /// the OD tables info_0 to info_3 when DataSource is set. Grid i is placed at column i % 2,
        /// row i / 2: gridPDBid (0,0), gridPDAsk (1,0), gridODBid (0,1), gridODAsk (1,1). All four
        /// dock to fill their cell and share menuGrid. Layout is suspended during setup and resumed
        /// with false, so no immediate layout pass is forced.
        /// </summary>
        void InitializeComponent() {
            this.tablePDBid.Columns.AddRange(new DataColumn[] { new DataColumn("info_0"), new DataColumn("info_1"), new DataColumn("info_2") });
            this.tablePDAsk.Columns.AddRange(new DataColumn[] { new DataColumn("info_0"), new DataColumn("info_1"), new DataColumn("info_2") });
            this.tableODBid.Columns.AddRange(new DataColumn[] { new DataColumn("info_0"), new DataColumn("info_1"), new DataColumn("info_2"), new DataColumn("info_3") });
            this.tableODAsk.Columns.AddRange(new DataColumn[] { new DataColumn("info_0"), new DataColumn("info_1"), new DataColumn("info_2"), new DataColumn("info_3") });
            this.menuFitToSmall.Text = "Fit to Small";
            this.menuFitToSmall.Click += new EventHandler(this.menuFitToSmall_Click);
            this.menuFitToNormal.Text = "Fit to Normal";
            this.menuFitToNormal.Click += new EventHandler(this.menuFitToNormal_Click);
            this.menuGrid.MenuItems.AddRange(new MenuItem[] { this.menuFitToSmall, this.menuFitToNormal });
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.Size = new Size(260, 240);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            UIGrid[] l_grids = new UIGrid[] { this.gridPDBid, this.gridPDAsk, this.gridODBid, this.gridODAsk };
            DataTable[] l_tables = new DataTable[] { this.tablePDBid, this.tablePDAsk, this.tableODBid, this.tableODAsk };
            String[] l_names = new String[] { "gridPDBid", "gridPDAsk", "gridODBid", "gridODAsk" };
            for (int i = 0; i < l_grids.Length; i++)
            {
                l_grids[i].Name = l_names[i];
                l_grids[i].DataSource = l_tables[i];
                l_grids[i].Dock = DockStyle.Fill;
                l_grids[i].ContextMenu = this.menuGrid;
                this.tableLayoutPanel3.Controls.Add(l_grids[i], i % 2, i / 2);
            }
            this.gridPDBid.MouseDown += new MouseEventHandler(this.gridPDBid_MouseDown);
            this.gridPDAsk.MouseDown += new MouseEventHandler(this.gridPDAsk_MouseDown);
            this.gridPDBid.KeyDown += new KeyEventHandler(this.gridPDBid_KeyDown);
            this.gridPDAsk.KeyDown += new KeyEventHandler(this.gridPDAsk_KeyDown);
            this.gridODBid.FormattingRow += new RowLoadEventHandler(this.gridODBid_FormattingRow);
            this.gridODAsk.FormattingRow += new RowLoadEventHandler(this.gridODAsk_FormattingRow);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "ViewPriceQuoteDetailVELTEVEL7";
            this.Size = new Size(260, 240);
            this.Load += new EventHandler(this.ViewPriceQuoteDetailVELTEVEL7_Load);
            this.KeyDown += new KeyEventHandler(this.ViewPriceQuoteDetailVELTEVEL7_FormKeyDown);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

		private void clearScreen()
		{
				
		}

        
		private Color getColor(decimal a_num)
		{
			
            return Color.Black;
		}

		private string formatNumber(decimal a_num)
		{
            // Delegates to CommonFunction.formatNumber with the fixed second argument 3 for every
            // value in this view.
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
		/// Both menu items call setGridColumnWidth; true selects the small fit, false the normal
		/// one.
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
			
			// Brings the grid panel above the other controls on this view and pins it at the
			// top-left corner.
			this.tableLayoutPanel3.BringToFront();
			this.tableLayoutPanel3.Location = new Point(0,0);
			// Sizes the hosting form's client area to the panel, 260 by 240 as set in
			// InitializeComponent, so the form wraps the four grids exactly.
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
		/// Returns true when a_key equals any of the ten keys held in a_shortcut_keys (spread, bid,
		/// ask, close, last, midpoint, PriceDown, PriceUp, QtyDown, QtyUp); checking stops at the
		/// first match.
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
			if(a_key == a_shortcut_keys.PriceDown)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.PriceUp)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.QtyDown)
			{
				return true;
			}
			if(a_key == a_shortcut_keys.QtyUp)
			{
				return true;
			}
			return false;
		}
		private void ViewPriceQuoteDetailVELTEVEL7_FormKeyDown(object sender, KeyEventArgs e)
		{
			// e.KeyData includes modifier flags, so a key matches only when its modifiers equal
			// the configured value; keys that are not shortcuts never reach the KeyDown handler.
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

		public override void setMiscSettings(String a_setting) {

			// A null setting is ignored and returns at once.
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
            // Hands the exchange and product code straight to the base view.
            base.setProduct(a_exchange, a_product_code);
        }

        void clearVcmInfo(object sender, ElapsedEventArgs e, string productCode, DateTime startDate, DateTime endDate)
        {

        }
    }
}

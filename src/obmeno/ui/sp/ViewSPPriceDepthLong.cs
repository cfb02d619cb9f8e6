/*
 * Shows the bid and ask depth of one product in a grid with one row per price level. setProductId
 * drops the old product's subscription and levels, empties the grid and registers the new product
 * with the quote receiver. Each quote message for that product then replaces the bid or ask level
 * list through getPriceDepthList and rebuilds the grid with refreshGrid. productId, m_bids and
 * m_asks are the state these methods share. initializeUI sets the quote connector, and a
 * double-click on a row copies its price into the order input screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Dapfor.Net.Data;
using Dapfor.Net.Ui;

using lib.client;
using lib.ui;
using lib.ui.form;
using lib.info;

using obmeno.pricefeed;
using obmeno.pricefeed.objects;

using QuoteOption = obmeno.pricefeed.objects.PriceQuoteOption;
using QuoteWarrant = obmeno.pricefeed.objects.PriceQuoteWarrant;


namespace obmeno.ui.sp
{
	public class ViewSPPriceDepthLong : UIFunctionFormView, IViewSP
	{
		/// <summary>
		/// Holds one ladder row as two dictionaries: the bid-side fields and the ask-side fields.
		/// </summary>
		public class RowData
		{
			/// <summary>
			/// Both dictionaries are kept by reference, not copied, and null is not rejected. Later
			/// changes to the caller's dictionaries therefore show through this row. The get-only
			/// properties mean a side can only be replaced by building a new RowData.
			/// </summary>
			public RowData(IDictionary a_bidFields, IDictionary a_askFields)
			{
				BidFields = a_bidFields;
				AskFields = a_askFields;
			}

			/// <summary>
			/// CompositeField makes the grid read this dictionary's contents as fields of the row
			/// rather than as a single value.
			/// </summary>
			[CompositeField]
			public IDictionary BidFields { get; }
			
			[CompositeField]
			public IDictionary AskFields { get; }
		}


		public class Setting
		{
			public Setting()
			{

			}
		}


		public ViewSPPriceDepthLong()
		{
			InitializeComponent();
		}


		public void refreshScreenSetting()
		{
		}


		private void resetWindowMode()
		{
		}


		private void cb0_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void cb1_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void cb2_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void cb3_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void cbHelp_ActionPerformed(object sender, EventArgs e)
		{
		}


		private string productId;
		/// <summary>
		/// One dictionary per depth level, in the feed's order; a side is replaced as a whole when
		/// a message carries that side, and cleared when the product changes.
		/// </summary>
		private List<IDictionary> m_bids = new List<IDictionary>();
		private List<IDictionary> m_asks = new List<IDictionary>();

		/// <summary>A column a side's price and quantity: bid qty, bid, ask, ask qty; quotes come through the main window's connector.</summary>
		public override void initializeUI()
		{
			base.initializeUI();
			Header l_header = new Header();
			// These ids match the keys getPriceDepthList builds (side prefix plus price or qty),
			// which is how a level's values land in these columns.
			foreach (string l_column in new string[] { "bid_qty", "bid_price", "ask_price", "ask_qty" })
			{
				Column l_col = new Column(l_column);
				l_col.Name = ClientInfo.msg(l_column);
				l_col.Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleRight;
				l_header.Columns.Add(l_col);
			}
			grid.Headers.Add(l_header);
			SPUtil.initGrid(grid);
			// The cast throws if the active main form is not a MainForm, and the connector has to
			// be assigned before ensureConnected is called on it.
			quoteReceiver.quoteConnector = ((MainForm)lib.ui.appform.UIMainForm.activeMainForm).priceQuoteConnector;
			quoteReceiver.quoteConnector.ensureConnected();
		}


		private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			// Messages for any other product are ignored.
			if (e.data.product_id != productId)
			{
				return;
			}
			IList l_bids = e.data.getValueList(PQFieldList.BID);
			IList l_asks = e.data.getValueList(PQFieldList.ASK);
			// A null list means the message has no data for that side, so its old levels stay; a
			// message with bids only leaves the ask columns as they were.
			if (l_bids != null)
			{
				m_bids = getPriceDepthList("bid_", l_bids);
			}
			if (l_asks != null)
			{
				m_asks = getPriceDepthList("ask_", l_asks);
			}
			refreshGrid();
		}


		/// <summary>A dictionary a level of the depth: a_prefix + "price" and a_prefix + "qty".</summary>
		private List<IDictionary> getPriceDepthList(string a_prefix, IList a_pq_list)
		{
			List<IDictionary> l_list = new List<IDictionary>();
			foreach (PriceQuoteData l_level in a_pq_list)
			{
				// The side prefix keeps bid and ask keys apart, since one row shows both
				// dictionaries side by side.
				Hashtable l_fields = new Hashtable();
				l_fields[a_prefix + "price"] = l_level.getValue(PQField.PRICE);
				l_fields[a_prefix + "qty"] = l_level.getValue(PQField.VOLUME);
				l_list.Add(l_fields);
			}
			return l_list;
		}

		
		/// <summary>A row a level, as deep as the longer side goes.</summary>
		private void refreshGrid()
		{
			grid.Rows.Clear();
			// Example: 3 bid levels and 5 ask levels give 5 rows, and rows 3 and 4 get an empty
			// bid dictionary, so their bid cells stay blank.
			for (int i = 0; i < Math.Max(m_bids.Count, m_asks.Count); i++)
			{
				grid.Rows.Add(new RowData(i < m_bids.Count ? m_bids[i] : new Hashtable(), i < m_asks.Count ? m_asks[i] : new Hashtable()));
			}
		}


		private void menuProduct4_Click(object sender, EventArgs e) { }
		private void menuProduct3_Click(object sender, EventArgs e) { }
		private void menuProduct2_Click(object sender, EventArgs e) { }
		private void menuProduct1_Click(object sender, EventArgs e) { }


		public void setProductId(string a_product_id)
		{
			// Choosing the product already shown keeps its levels and subscription as they are.
			if (productId == a_product_id)
			{
				return;
			}
			System.Data.DataRow l_product = obmeno.info.MTSClientInfo.getProductById(a_product_id);
			FindForm().Text = Text + " * " + l_product["product_code"] + "(" + obmeno.info.MTSClientInfo.getProductNameFromProductGroup(l_product) + ")";
			// On the first call productId is still empty, so there is no subscription to drop;
			// this runs before productId is overwritten, or the old id would be lost.
			if (!lib.util.Library.isEmpty(productId))
			{
				quoteReceiver.unregisterProductId(productId);
			}
			productId = a_product_id;
			// Levels are cleared and the grid emptied before the new subscription, so the old
			// product's prices never show under the new title.
			m_bids.Clear();
			m_asks.Clear();
			refreshGrid();
			quoteReceiver.registerProductId(productId);
		}


		private void handleMenuProductClick(object sender, EventArgs e)
		{
		}


		private void grid_MouseClick(object sender, MouseEventArgs e)
		{
		}


		private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			triggerGridAutoFill();
		}


		/// <summary>A bid fills a sell at its price, an ask a buy, with the user's default quantity (as the price depth does).</summary>
		private void triggerGridAutoFill()
		{
			if (grid.FocusedRow == null || grid.Headers[0].FocusedColumn == null)
			{
				return;
			}
			// Any column whose id starts with bid, the quantity column included, counts as the bid
			// side.
			bool l_bid = grid.Headers[0].FocusedColumn.Id.StartsWith("bid");
			string l_price = grid.FocusedRow[l_bid ? "bid_price" : "ask_price"].Text;
			// An empty price, as in a padding row from refreshGrid, fills nothing.
			if (!lib.util.Library.isEmpty(l_price))
			{
				fillDataToOrderInput(l_bid ? obmeno.order.BSFlag.Sell : obmeno.order.BSFlag.Buy, l_price, obmeno.info.MTSClientInfo.getUserDefaultQty().ToString());
			}
		}


		private void fillDataToOrderInput(string a_bs, string a_price, string a_qty)
		{
			// Exchange and product codes come from the product table row; the price and quantity
			// strings are turned into decimals here.
			System.Data.DataRow l_product = obmeno.info.MTSClientInfo.getProductById(productId);
			obmeno.info.MTSClientInfo.fillDataToOrderInputScreen(this, base.formGroupCode, null, a_bs, null, l_product["exchange_code"].ToString(), l_product["product_code"].ToString(), lib.util.Library.toDecimal(a_price), lib.util.Library.toDecimal(a_qty), null, true);
		}


		private void handleMouseClick(MouseEventArgs e)
		{
		}


		private void debugOut(object a_msg, params object[] a_param) 
		{
		}


		private void initProductList()
		{
		}


        public override void setMiscSettings(string a_setting)
        {
        }
        public override string getMiscSettings()
        {
            return null;
        }


		private void grid_PaintCell(object sender, PaintCellEventArgs e)
		{
		}


        override protected void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        #region Designer
		
		private void InitializeComponent()
        {	
			this.components = new System.ComponentModel.Container();
			this.cb0 = new lib.ui.form.UITaskAction(this.components);
			this.cb1 = new lib.ui.form.UITaskAction(this.components);
			this.cb2 = new lib.ui.form.UITaskAction(this.components);
			this.cb3 = new lib.ui.form.UITaskAction(this.components);
			this.cbHelp = new lib.ui.form.UITaskAction(this.components);
			this.quoteReceiver = new obmeno.pricefeed.PriceQuoteReceiver(this.components);
			this.grid = new lib.ui.control.UIGrid2();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuProduct1 = new System.Windows.Forms.MenuItem();
			this.menuProduct2 = new System.Windows.Forms.MenuItem();
			this.menuProduct3 = new System.Windows.Forms.MenuItem();
			this.menuProduct4 = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// customTaskActions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
																					   this.cb0,
																					   this.cb1,
																					   this.cb2,
																					   this.cb3,
																					   this.cbHelp});
			// 
			// cb0 ... cb3, cbHelp
			// 
			this.cb0.text = "1";
			this.cb0.ActionPerformed += new System.EventHandler(this.cb0_ActionPerformed);
			this.cb1.text = "2";
			this.cb1.ActionPerformed += new System.EventHandler(this.cb1_ActionPerformed);
			this.cb2.text = "3";
			this.cb2.ActionPerformed += new System.EventHandler(this.cb2_ActionPerformed);
			this.cb3.text = "4";
			this.cb3.ActionPerformed += new System.EventHandler(this.cb3_ActionPerformed);
			this.cbHelp.toolTipText = "=Btn.Help";
			this.cbHelp.ActionPerformed += new System.EventHandler(this.cbHelp_ActionPerformed);
			// 
			// quoteReceiver
			// 
			this.quoteReceiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.quoteReceiver_MessageReceived);
			// 
			// grid
			// 
			this.grid.ContextMenu = this.contextMenu;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Name = "grid";
			this.grid.TabIndex = 0;
			this.grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
			this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
			this.grid.PaintCell += new System.EventHandler<Dapfor.Net.Ui.PaintCellEventArgs>(this.grid_PaintCell);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuProduct1,
																						this.menuProduct2,
																						this.menuProduct3,
																						this.menuProduct4});
			this.menuProduct1.Index = 0;
			this.menuProduct1.Text = "1";
			this.menuProduct1.Click += new System.EventHandler(this.menuProduct1_Click);
			this.menuProduct2.Index = 1;
			this.menuProduct2.Text = "2";
			this.menuProduct2.Click += new System.EventHandler(this.menuProduct2_Click);
			this.menuProduct3.Index = 2;
			this.menuProduct3.Text = "3";
			this.menuProduct3.Click += new System.EventHandler(this.menuProduct3_Click);
			this.menuProduct4.Index = 3;
			this.menuProduct4.Text = "4";
			this.menuProduct4.Click += new System.EventHandler(this.menuProduct4_Click);
			// 
			// ViewSPPriceDepthLong
			// 
			this.Controls.Add(this.grid);
			this.Name = "ViewSPPriceDepthLong";
			this.Size = new System.Drawing.Size(320, 400);
			this.ResumeLayout(false);
        }

		private System.ComponentModel.IContainer components;
		private lib.ui.form.UITaskAction cb0;
		private lib.ui.form.UITaskAction cb1;
		private lib.ui.form.UITaskAction cb2;
		private lib.ui.form.UITaskAction cb3;
		private lib.ui.form.UITaskAction cbHelp;
		private obmeno.pricefeed.PriceQuoteReceiver quoteReceiver;
		private lib.ui.control.UIGrid2 grid;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuProduct1;
		private System.Windows.Forms.MenuItem menuProduct2;
		private System.Windows.Forms.MenuItem menuProduct3;
		private System.Windows.Forms.MenuItem menuProduct4;

		#endregion
	}
}

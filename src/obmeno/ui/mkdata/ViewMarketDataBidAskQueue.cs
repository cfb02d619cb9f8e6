/*
 * Shows one product's order book as two grids side by side, bids on the left and asks filling the
 * rest of the panel. The base panel hands each market data update to distributeMarketData on the
 * panel's thread, and that method passes the bid and ask queue fields to fillQueue one after the
 * other. fillQueue rebuilds a grid with one row per level and uses splitOnString to pick each
 * level's comma-separated columns. clearMarketData empties both grids when the product changes,
 * and resizeLayout runs on every size change to keep the bid grid at half the width.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;

using lib.ui.control;
using lib.ui.form;
using lib.util;
using lib.client;
using obmeno.common;
using obmeno.pricefeed.Pelvodex;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace obmeno.ui.mkdata
{
	public partial class ViewMarketDataBidAskQueue : obmeno.ui.mkdata.ViewMarketDataDetail
	{
		#region Row Classes
		public partial class MKDataBidAskFeeder : INotifyPropertyChanged
		{
			/// <summary>
			/// One shared args object per field, created once for the class rather than on every
			/// change.
			/// </summary>
			private static PropertyChangedEventArgs ArgsRowType = new PropertyChangedEventArgs(FieldRowType);
			private static PropertyChangedEventArgs ArgsBid = new PropertyChangedEventArgs(FieldBid);
			private static PropertyChangedEventArgs ArgsBidCount = new PropertyChangedEventArgs(FieldBidCount);
			private static PropertyChangedEventArgs ArgsAsk = new PropertyChangedEventArgs(FieldAsk);
			private static PropertyChangedEventArgs ArgsAskCount = new PropertyChangedEventArgs(FieldAskCount);

			public MKDataBidAskFeeder() { }
			/// <summary>
			/// fillQueue builds every queue row with FeederType.Content.
			/// </summary>
			public MKDataBidAskFeeder(FeederType rowType) { this.RowType = rowType; }

			[Field("RowType")]
			public FeederType RowType { get; set; }

			[Field("Bid")]
			public string Bid { get; set; }

			/// <summary>
			/// Holds display text such as "2000 (3)" built by fillQueue, not a number, and likewise
			/// AskCount.
			/// </summary>
			[Field("BidCount")]
			public string BidCount { get; set; }

			[Field("Ask")]
			public string Ask { get; set; }

			[Field("AskCount")]
			public string AskCount { get; set; }

			public MKDataBidAskFeeder clone(MKDataBidAskFeeder src)
			{
				return null;
			}

			public event PropertyChangedEventHandler PropertyChanged;

			private void Notify(PropertyChangedEventArgs args)
			{
			}
		}
		#endregion Row Classes

		/// <summary>
		/// gridBid is docked left and resizeLayout sets its width; gridAsk is docked Fill, so it
		/// takes whatever width is left.
		/// </summary>
		private UIGrid2 gridBid;
		private UIGrid2 gridAsk;

		public ViewMarketDataBidAskQueue()
		{
			InitializeComponent();
		}

		public override void initializeUI()
		{
			base.initializeUI();
		}

		private void gridBid_PaintCell(object sender, PaintCellEventArgs e)
		{
		}

		private void gridAsk_PaintCell(object sender, PaintCellEventArgs e)
		{
		}

		private void ViewMarketDataBidAskQueue_SizeChanged(object sender, EventArgs e)
		{
			// Runs on every size change so the bid grid stays at half the panel width.
			resizeLayout();
		}

		private void gridBid_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void gridAsk_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void handlePDGridMouseDown(string a_bs, UIGrid2 a_grid, MouseEventArgs e)
		{
		}

		private decimal getAutoFillQty(string a_bs, int a_row_idx)
		{
			return 0;
		}

		private decimal getAutoFillQtyITF(string a_bs, string a_exchange, string a_product_code, bool a_isOffer)
		{
			return 0;
		}

		protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty)
		{
			//do nothing, please override it
		}

		public static decimal getMaxSellPortfolioQty(string a_cacc_id, string a_product_id)
		{
			return 0;
		}

		private void gridBid_MouseMove(object sender, MouseEventArgs e)
		{

		}

		private void gridAsk_MouseMove(object sender, MouseEventArgs e)
		{

		}

		private bool isShortCutKey(Keys a_key, obmeno.control.OrderInputShortcutKeys a_shortcut_keys)
		{
			return true;
		}

		private void ViewMarketDataBidAskQueue_KeyUp(object sender, KeyEventArgs e)
		{
		}

		public override void clearMarketData()
		{
			// setProduct calls this before registering a new product, so the former product's
			// levels leave the screen.
			this.gridBid.Rows.Clear();
			this.gridAsk.Rows.Clear();
		}

		public override void setLayoutTheme(XmlNode a_theme_node)
		{
		}

		/// <summary>The bid queue takes the left half, the ask queue the rest.</summary>
		public override void resizeLayout()
		{
			// Integer division, so a client width of 401 gives the bid grid 200 and the
			// Fill-docked ask grid the other 201.
			this.gridBid.Width = this.ClientSize.Width / 2;
		}

		public override void repaintLayout()
		{
		}

		private void uiPortionBar_Paint(object sender, PaintEventArgs e)
		{
		}

		private void refreshPortionBar()
		{
		}

		public override void SubmitSnapshot()
		{
		}

		/// <summary>
		/// The queues of the data (ordBk_bid, ordBk_ask: "price,quantity,orders" a level, the price alone where no
		/// order queues, '@' between) fill the grids, best price first.
		/// </summary>
		public override void distributeMarketData(obmeno.pricefeed.Pelvodex.MarketData a_data)
		{
			// The two sides are filled independently, so an update carrying only one queue leaves
			// the other grid as it was.
			fillQueue(this.gridBid, a_data, MKDField.ordBk_bid, true);
			fillQueue(this.gridAsk, a_data, MKDField.ordBk_ask, false);
		}

		private void fillQueue(UIGrid2 a_grid, obmeno.pricefeed.Pelvodex.MarketData a_data, MKDField a_field, bool a_isBid)
		{
			// An absent field leaves the grid untouched; a present field whose text holds no
			// levels clears it.
			if (!a_data.isFieldPresent(a_field))
			{
				return;
			}
			// The grid is rebuilt from scratch on each update rather than patched row by row.
			a_grid.Rows.Clear();
			// RemoveEmptyEntries drops empty pieces, such as the one after a trailing '@', so no
			// blank rows are added.
			foreach (string l_level in Library.toString(a_data.getField(a_field)).Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries))
			{
				MKDataBidAskFeeder l_row = new MKDataBidAskFeeder(MKDataBidAskFeeder.FeederType.Content);
				// "10.5,2000,3" gives price "10.5" and count "2000 (3)"; "10.5" alone gives an
				// empty count; "10.5,2000" gives "2000 ()" because column 2 comes back empty.
				string l_count = splitOnString(l_level, 1) == "" ? "" : splitOnString(l_level, 1) + " (" + splitOnString(l_level, 2) + ")";
				if (a_isBid)
				{
					l_row.Bid = splitOnString(l_level, 0);
					l_row.BidCount = l_count;
				}
				else
				{
					l_row.Ask = splitOnString(l_level, 0);
					l_row.AskCount = l_count;
				}
				a_grid.Rows.Add(l_row);
			}
		}

		/// <summary>
		/// The column of a level ("price,quantity,orders"), empty when the level has no such column.
		/// </summary>
		private string splitOnString(string a_str, int a_col_index)
		{
			// The bounds check means a short level never throws: asking for column 2 of
			// "10.5,2000" returns "".
			string[] l_cols = a_str.Split(',');
			return a_col_index < l_cols.Length ? l_cols[a_col_index] : "";
		}

		protected override void Dispose(bool disposing)
		{
			// The market data receiver is released by the base Dispose.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridBid = createGrid("gridBid", new string[] { MKDataBidAskFeeder.FieldBid, MKDataBidAskFeeder.FieldBidCount }, new string[] { "Bid", "Qty (Orders)" });
			this.gridAsk = createGrid("gridAsk", new string[] { MKDataBidAskFeeder.FieldAsk, MKDataBidAskFeeder.FieldAskCount }, new string[] { "Ask", "Qty (Orders)" });
			this.SuspendLayout();
			this.panelProduct.Visible = true;
			this.gridBid.Dock = System.Windows.Forms.DockStyle.Left;
			this.gridBid.Width = 200;
			this.gridAsk.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.gridBid);
			this.Controls.Add(this.gridAsk);
			this.gridBid.BringToFront();
			this.gridAsk.BringToFront();
			this.ClientSize = new System.Drawing.Size(400, 260);
			this.Name = "ViewMarketDataBidAskQueue";
			this.SizeChanged += new System.EventHandler(this.ViewMarketDataBidAskQueue_SizeChanged);
			this.ResumeLayout(false);
		}

		#endregion
	}
}

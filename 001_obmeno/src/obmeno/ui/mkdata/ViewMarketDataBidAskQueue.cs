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
			/// Cached event args reuse one instance per field name, so raising a change
			/// notification allocates nothing; each entry must name the same field as its Field
			/// attribute.
			/// </summary>
			private static PropertyChangedEventArgs ArgsRowType = new PropertyChangedEventArgs(FieldRowType);
			private static PropertyChangedEventArgs ArgsBid = new PropertyChangedEventArgs(FieldBid);
			private static PropertyChangedEventArgs ArgsBidCount = new PropertyChangedEventArgs(FieldBidCount);
			private static PropertyChangedEventArgs ArgsAsk = new PropertyChangedEventArgs(FieldAsk);
			private static PropertyChangedEventArgs ArgsAskCount = new PropertyChangedEventArgs(FieldAskCount);

			public MKDataBidAskFeeder() { }
			/// <summary>
			/// Lets a row be created already tagged with its queue side or kind, before any price
			/// or count is set.
			/// </summary>
			public MKDataBidAskFeeder(FeederType rowType) { this.RowType = rowType; }

			/// <summary>
			/// The Field name is how Dapfor binds this property to a grid column, so renaming it
			/// breaks the binding even if the property name stays.
			/// </summary>
			[Field("RowType")]
			public FeederType RowType { get; set; }

			[Field("Bid")]
			public string Bid { get; set; }

			[Field("BidCount")]
			public string BidCount { get; set; }

			[Field("Ask")]
			public string Ask { get; set; }

			[Field("AskCount")]
			public string AskCount { get; set; }

			/// <summary>
			/// Returns null, so callers must not rely on getting a copy.
			/// </summary>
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

		public ViewMarketDataBidAskQueue()
		{
		}

		public override void initializeUI()
		{
		}

		private void gridBid_PaintCell(object sender, PaintCellEventArgs e)
		{
		}

		private void gridAsk_PaintCell(object sender, PaintCellEventArgs e)
		{
		}

		private void ViewMarketDataBidAskQueue_SizeChanged(object sender, EventArgs e)
		{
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
			// A quantity of zero means nothing is prefilled; callers should treat it as no
			// auto-fill quantity.
			decimal ret_qty = 0;
			return ret_qty;
		}

		private decimal getAutoFillQtyITF(string a_bs, string a_exchange, string a_product_code, bool a_isOffer)
		{
			return 0;
		}

		/// <summary>
		/// The base version ignores the click; a subclass must override this for a queue click to
		/// reach an order form.
		/// </summary>
		protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty)
		{
			//do nothing, please override it
		}

		/// <summary>
		/// Static, so it can be called without an open queue view; it returns zero until a
		/// portfolio quantity is found.
		/// </summary>
		public static decimal getMaxSellPortfolioQty(string a_cacc_id, string a_product_id)
		{
			decimal ret_amt = 0;

			return ret_amt;
		}

		private void gridBid_MouseMove(object sender, MouseEventArgs e)
		{

		}

		private void gridAsk_MouseMove(object sender, MouseEventArgs e)
		{

		}

		/// <summary>
		/// Returns true for every key, so the key-up handler treats any key as a shortcut.
		/// </summary>
		private bool isShortCutKey(Keys a_key, obmeno.control.OrderInputShortcutKeys a_shortcut_keys)
		{
			return true;
		}

		private void ViewMarketDataBidAskQueue_KeyUp(object sender, KeyEventArgs e)
		{
		}

		public override void clearMarketData()
		{
		}

		public override void setLayoutTheme(XmlNode a_theme_node)
		{
		}

		public override void resizeLayout()
		{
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

		public override void distributeMarketData(obmeno.pricefeed.Pelvodex.MarketData a_data)
		{
		}

		/// <summary>
		/// Returns null for any input, so callers must handle a missing column value.
		/// </summary>
		private string splitOnString(string a_str, int a_col_index)
		{
			return null;
		}

		protected override void Dispose(bool disposing)
		{
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		#endregion
	}
}

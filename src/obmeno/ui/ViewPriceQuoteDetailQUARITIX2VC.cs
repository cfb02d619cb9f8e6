/*
 * A Windows Forms price quote detail view built on UIView. It declares thread-safe binding lists
 * for product info, bid and ask price queues, bid and ask broker queues, a trade ticker and
 * bid/ask summaries, and string-keyed dictionaries that hold raw values as text. The nested
 * ColorPair type turns buy/sell flags into colours, following a per-user setting that is read
 * once. A System.Timers.Timer field and a TimeSpan field sit beside the labels used for the VCM
 * and CAS display. Related methods are grouped by region: screen setup, clearing, receiver
 * registration, message handling, grid painting and keyboard order input.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using lib.message;
using lib.ui;
using lib.ui.control;
using lib.util;

using obmeno.common.DapforBusinessData.PriceQuoteWindow;
using obmeno.control;
using obmeno.global;
using obmeno.info;
using obmeno.pricefeed;
using obmeno.order;
using obmeno.common.DapforBusinessData.Constant;
using obmeno.common.DapforBusinessData.Warrant;

using Dapfor.Net.Data;
using Dapfor.Net.Ui;

using System.Data;
using System.Drawing;

using System.Collections;

namespace obmeno.ui {

	public class ViewPriceQuoteDetailQUARITIX2VC : UIView {

		#region 变量定义
		/// <summary>
		/// Ten price levels are stored per side, which is twice the five levels that
		/// maxDisplayPriceDepth allows on screen.
		/// </summary>
		private const int bidAskPriceDepth = 10;
		private const int maxDisplayTickerRow = 5;
		private const int maxDisplayPriceDepth = 5;
		private const int _FLASH_INTERVAL = 500;
		/// <summary>
		/// getBSFlagColor compares against the one-letter flags "B" and "S", not against these
		/// words.
		/// </summary>
		private const string _BUY = "BUY";
		private const string _SELL = "SELL";

		IContainer components;
		System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private UILabel lblAsk;
		private UILabel lblBid;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel pnlProduct;
		private System.Windows.Forms.Label lblRemark;
		private System.Windows.Forms.Label lblStockName;

		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel pnlTT;
		private System.Windows.Forms.Panel pnlNews;
		private System.Windows.Forms.Label txtNews;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel12;

		protected UILabel lblIev;
		protected UILabel lblIep;
		protected UILabel lblCas;
		protected UILabel lblVcm;
		protected UILabel lblCasVcm5;
		protected UILabel lblCasVcm4;
		protected UILabel lblCasVcm2;
		protected UILabel lblCasVcm3;
		protected UILabel lblCasVcm1;
		protected UILabel lblCasVcmValue5;
		protected UILabel lblCasVcmValue4;
		protected UILabel lblCasVcmValue2;
		protected UILabel lblCasVcmValue3;
		protected UILabel lblCasVcmValue1;
		protected UILabel lblIepValue;
		protected UILabel lblIevValue;

		/// <summary>
		/// Starts at zero, so before any update it is indistinguishable from a real zero nominal.
		/// </summary>
		private decimal lastNominal = 0;

		protected bool showHistReverseOrder = false;

		private PriceQuoteReceiver receiver;

		string lastProductId = null;


		/// <summary>
		/// A ClientPriceSpreadChecker; a separate obmeno.order.PriceSpreadChecker is kept further
		/// down in the checker field.
		/// </summary>
		ClientPriceSpreadChecker priceChecker = new ClientPriceSpreadChecker();
		OrderInputFormFactory orderInputViewFactory;

		/// <summary>
		/// Each grid has its own binding list. Bid and ask are split for both the price queue and
		/// the broker queue, and BidAskInfo has two lists, V and H.
		/// </summary>
		private Dapfor.Net.Data.ThreadSafeBindingList<ProductInfo> productInfoBindingList;
		private ThreadSafeBindingList<UnderlyingProductGrid> underlyingProductGrid;
		private ThreadSafeBindingList<PDBidAskQueue> bidQueueBindingList;
		private ThreadSafeBindingList<PDBidAskQueue> askQueueBindingList;
		private ThreadSafeBindingList<ODBrokerQueue> bidBrokerQueueBindingList;
		private ThreadSafeBindingList<ODBrokerQueue> askBrokerQueueBindingList;
		private ThreadSafeBindingList<TradeTicker> tradeTickerBindingList;
		private ThreadSafeBindingList<BidAskPercent> bidAskPercentBindingList;
		private ThreadSafeBindingList<BidAskInfo> bidAskVInfoBindingList;
		private ThreadSafeBindingList<BidAskInfo> bidAskHInfoBindingList;

		/// <summary>
		/// Each instance starts as the screen foreground on the screen background (white on black).
		/// Every factory returns a new instance, so a caller can recolour its copy without
		/// affecting other cells.
		/// </summary>
		public class ColorPair {
			public static bool IsReverseColor { get; set; }	// true: buy -> red, normal: sell -> red

			/// <summary>
			/// A static constructor runs once, before ColorPair is first used. IsReverseColor
			/// becomes true only when the user's REVERSE_BS_COLOR entry is non-empty and its string
			/// is exactly "Y"; "y", "N" or a missing entry all give false. A later change to the
			/// user info is not picked up unless the property is set again.
			/// </summary>
			static ColorPair() {
				IsReverseColor = (Library.isEmpty(OBMENOClientInfo.userInfo()["REVERSE_BS_COLOR"]) || Library.toString(OBMENOClientInfo.userInfo()["REVERSE_BS_COLOR"]) != "Y") ? false : true;
			}

			/// <summary>
			/// These initializers read static colours of the outer class, so that class's static
			/// fields are initialized before the first ColorPair is built.
			/// </summary>
			private Color foreColor = ViewPriceQuoteDetailQUARITIX2VC._SCREENFORECOLOR;
			private Color backColor = ViewPriceQuoteDetailQUARITIX2VC._SCREENBACKCOLOR;

			public Color ForeColor {
				get { return foreColor; }
				set { foreColor = value; }
			}
			public Color BackColor {
				get { return backColor; }
				set { backColor = value; }
			}

			/// <summary>
			/// The default, bid, ask and price factories all produce the same white-on-black pair.
			/// </summary>
			public static ColorPair getDefaultCellColor() {
				return new ViewPriceQuoteDetailQUARITIX2VC.ColorPair();
			}
			public static ColorPair getBidCellColor() {
				return new ViewPriceQuoteDetailQUARITIX2VC.ColorPair();
			}
			public static ColorPair getAskCellColor() {
				return new ViewPriceQuoteDetailQUARITIX2VC.ColorPair();
			}
			public static ColorPair getPriceCellColor() {
				return new ViewPriceQuoteDetailQUARITIX2VC.ColorPair();
			}
			/// <summary>
			/// The three "change" factories differ from the defaults only in foreground: pure
			/// Color.Red (_SCREENHIGHLIGHTCOLOR), not the muted _RED used for buy/sell flags.
			/// </summary>
			public static ColorPair getChangeBidCellColor() {
				ColorPair color = new ViewPriceQuoteDetailQUARITIX2VC.ColorPair();
				color.ForeColor = ViewPriceQuoteDetailQUARITIX2VC._SCREENHIGHLIGHTCOLOR;
				return color;
			}
			public static ColorPair getChangeAskCellColor() {
				ColorPair color = new ViewPriceQuoteDetailQUARITIX2VC.ColorPair();
				color.ForeColor = ViewPriceQuoteDetailQUARITIX2VC._SCREENHIGHLIGHTCOLOR;
				return color;
			}
			public static ColorPair getChangePriceCellColor() {
				ColorPair color = new ViewPriceQuoteDetailQUARITIX2VC.ColorPair();
				color.ForeColor = ViewPriceQuoteDetailQUARITIX2VC._SCREENHIGHLIGHTCOLOR;
				return color;
			}
			public static ColorPair getBSFlagColor(string a_bs) {
                return getBSFlagColor(a_bs, false);
			}
            /// <summary>
            /// With reverse set, "B" becomes "S" and every other value, including null, becomes
            /// "B". With IsReverseColor false, "S" gives _RED and "B" gives _BLUE; with reverse
            /// true, "B" is swapped to "S" and so gives _RED. Without reverse, a flag that is
            /// neither "B" nor "S" gives _BLUE in both colour modes.
            /// </summary>
            public static ColorPair getBSFlagColor(string a_bs, bool reverse) {
                if (reverse)
                    a_bs = (a_bs == "B" ? "S" : "B");
                ColorPair color = new ViewPriceQuoteDetailQUARITIX2VC.ColorPair();
                bool isRed = IsReverseColor ? a_bs == "B" : a_bs == "S";
                color.ForeColor = isRed ? ViewPriceQuoteDetailQUARITIX2VC._RED : ViewPriceQuoteDetailQUARITIX2VC._BLUE;
                return color;
			}
		}

		#region screen color

		/// <summary>
		/// _RED (153,51,51) and _BLUE (40,81,122) are the buy/sell flag colours; the remaining
		/// named colours are not used by ColorPair.
		/// </summary>
		private static Color _RED = Color.FromArgb(153, 51, 51);
		private static Color _BLUE = Color.FromArgb(40, 81, 122);
		private static Color _YELLOW = Color.FromArgb(255, 255, 128);
		private static Color _GREEN = Color.FromArgb(34, 177, 76);
		private static Color _CYAN = Color.FromArgb(118, 227, 224);
		private static Color _ORANGE = Color.FromArgb(255, 127, 39);
		/// <summary>
		/// These three are the defaults that every ColorPair starts from.
		/// </summary>
		private static Color _SCREENFORECOLOR = Color.White;
		private static Color _SCREENBACKCOLOR = Color.Black;
		private static Color _SCREENHIGHLIGHTCOLOR = Color.Red;

		#endregion screen color


		#endregion 变量定义

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
		}
		#endregion

		#region base method override
		private string l_exchange;
		private int l_preferred_rowHeight;

		/// <summary>
		/// Product info is a flat string-to-string map, while the price queue, broker queue and
		/// ticker stores map a string key to a two-dimensional string grid.
		/// </summary>
		private Dictionary<string, string> productInfoStorage;
		private Dictionary<string, string[,]> bidAskPriceQStorage;
		private Dictionary<string, string[,]> bidAskBrokerQStorage;
		private Dictionary<string, string[,]> tradeTickerStorge;

		private string l_productCode;
		private string lastExchangeCode;
		private string lastProductCode;

		/// <summary>
		/// A plain wrapper over l_productCode with no checks, so null or empty values are stored as
		/// given.
		/// </summary>
		public string productCode {
			get {
				return l_productCode;
			}
			set {
				l_productCode = value;
			}
		}

		private obmeno.pricefeed.IPriceFeedService l_priceFeed;
		#endregion base method override

		int l_pos;
		int l_min_pos;
		int l_max_pos;

		/// <summary>
		/// The obmeno.order checker, separate from the client-side priceChecker field declared
		/// above.
		/// </summary>
		obmeno.order.PriceSpreadChecker checker = new obmeno.order.PriceSpreadChecker();
		public String currentProductCode;
		public String currentExchange;
		public string currentShortcutCode;
		private obmeno.control.OrderInputShortcutKeys_QUARITIXExtend shortcutKeysQUARITIX;
		protected bool reverseBSColor;
		private UIView l_parent_view;
        private string latestMarketStatus;
		/// <summary>
		/// A System.Timers.Timer raises Elapsed on a thread-pool thread, so any control it touches
		/// must be reached through the UI thread.
		/// </summary>
		private System.Timers.Timer clearVcmTimer;
		private TimeSpan priceQuoteVcmClearOffTime;
		/// <summary>
		/// The custom format always shows three decimals and at least one integer digit: 12.5 gives
		/// "12.500" and 0.1234 gives "0.123".
		/// </summary>
		private static readonly string DEFAULT_PRICE_FORMAT = "0.000";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceQuoteDetailQUARITIX2VC(UIView a_view) {
		}

		#region initialize screen
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUIForm() {
		}

		#region initialize receiver
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void initReceiver() {
		}

		#endregion initialize receiver

		#region initialize binding list
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initProductInfoGrid() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initPDBidAskGrid() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initODBrokerGrid() {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initTradeTicker() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initBidAskInfo() {
		}

		#endregion initialize binding list

		#region initialize storage
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initPriceQuoteStorages() {
		}
		#endregion initialize storage
		#endregion initialize screen



		#region clear data

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void clearAll() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool clearProductInfoStorage() {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool clearBidAskPriceQStorage(string a_key) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool clearBidAskBrokerQStorage(string a_key) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool clearTradeTicker(int a_capacity) {
			return true;
		}

		#endregion clear data

		#region re-register, unregister, message receive
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Receiver_reReg_product(string ExchangeCode, string ProductCode) {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Receiver_unReg_product(string ExchangeCode, string ProductCode) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool handlePQFieldList(PQFieldList a_key, System.Collections.IList a_value) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fillPriceDepth(PQFieldList a_pqFieldList, IList a_values) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fillOrderDepth(PQFieldList a_pqFieldList, IList a_values) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fillTradeTicker(IList a_values) {
		}

		#region copyToBindingList
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool copyToBindingList() {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool copyToProductInfoBindingList() {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool copyToPriceQBindingList(string a_queueSide, System.ComponentModel.IBindingList a_bindingList) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool copyToBrokerQBindingList(string q_queueSide, System.ComponentModel.IBindingList a_bindingList) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool copyToTradeTicker() {
			return true;
		}
		#endregion copyToBindingList

		#endregion re-register, unregister, message receive



		#region helper method

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridProductInfo_PaintRow(object sender, PaintRowEventArgs e) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridProductInfo_PaintCell(object sender, PaintCellEventArgs e) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridPDBid_PaintRow(object sender, PaintRowEventArgs e) {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridPDAsk_PaintRow(object sender, PaintRowEventArgs e) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridODBid_PaintCell(object sender, PaintCellEventArgs e) {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridODAsk_PaintCell(object sender, PaintCellEventArgs e) {
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void receiver_Disconnected(object sender, PriceQuoteReceiverEventArgs e) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void receiver_Reconnected(object sender, PriceQuoteReceiverEventArgs e) {
		}

		#region 底部大小版- 輔助順序輸入方法

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridPDBidAsk_KeyDown(object sender, KeyEventArgs e) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void fillPriceFromPDGrid() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fillPriceFromPDGrid(string a_bs, UIGrid2 a_grid, int a_row) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void selectPriceDepthGrid() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void clearPriceDepthGrid() {

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridPDBidAsk_Leave(object sender, EventArgs e) {
		}

		#endregion 底部大小版- 輔助順序輸入方法
        #endregion helper method

		#region new vcm handling
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void handleVcmTrigger(string vcmContent, string productCode) {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void loadLatestVcmInfo(DataTable a_vcm_info, string productCode) {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void clearVcmInfo(object sender, System.Timers.ElapsedEventArgs e, string productCode, DateTime startDate, DateTime endDate) {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void triggerRealTimeVcm(string a_lower_price, string a_ref_price, string a_upper_price, DateTime a_start_vcm, DateTime a_end_vcm) {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void showLatestVcm(DateTime a_start_vcm, DateTime a_end_vcm) {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void toggleVcmCas(bool a_show_visible) {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void enableVcmMode() {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void showCas(string lowerPrice, string refPrice, string upperPrice, string imbalSide, string imbalQty) {
		}
		#endregion new vcm handling
	}
}

/*
 * A UIView subclass for price quote detail that holds ThreadSafeBindingList collections of product
 * info, bid and ask queues, broker queues, trade tickers and bid/ask info, along with string-keyed
 * dictionary storages and the current product and exchange state. The nested ColorPair class
 * builds foreground and background colour pairs for each kind of cell. It chooses between two
 * palettes through one static reverse flag, which is read from the REVERSE_BS_COLOR user info
 * entry when ColorPair is first used. With that flag set, the bid and ask backgrounds, the
 * changed-cell colours and the buy/sell flag colours trade places. The view also holds a price
 * feed service, a quote receiver, spread checkers and two static row filter callbacks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Dapfor.Net;
using Dapfor.Net.Configuration;
using Dapfor.Net.Data;
using Dapfor.Net.Logging;
using Dapfor.Net.Ui;
using Dapfor.Net.Ui.Filter;
using lib.util;
using lib.exception;
using obmeno.pricefeed;
using lib.ui.control;
using obmeno.order;
using System.Collections;
using lib.io;
using obmeno.common;
using obmeno.common.DapforBusinessData.PriceQuoteWindow;
using obmeno.common.DapforBusinessData.Warrant;

namespace obmeno.ui
{
    public class ViewPriceQuoteDetailQUARITIX3 : UIView
    {
        #region Color Constant
        /// <summary>
        /// These fixed RGB shades are shared by the ColorPair factories. Each factory builds a new
        /// pair from them, so editing one shade here changes every cell kind that uses it.
        /// </summary>
        private static readonly Color _RED = Color.FromArgb(153, 51, 51);

        /// <summary>
        /// Blue is the background for both changed bid and changed ask cells, so those two cell
        /// kinds differ only in their text colour.
        /// </summary>
        private static readonly Color _BLUE = Color.FromArgb(40, 81, 122);


        /// <summary>
        /// Yellow is the background of price cells and the text colour of changed price cells.
        /// </summary>
        private static readonly Color _YELLOW = Color.FromArgb(255, 255, 128);

        /// <summary>
        /// Green is the text colour for one of the changed bid or ask cells. It is also the
        /// background of changed price cells when the reverse flag is set.
        /// </summary>
        private static readonly Color _GREEN = Color.FromArgb(34, 177, 76);

        /// <summary>
        /// Cyan and orange are the two bid/ask backgrounds. Which side gets which depends on
        /// ColorPair.IsReverseColor.
        /// </summary>
        private static readonly Color _CYAN = Color.FromArgb(118, 227, 224);

        private static readonly Color _ORANGE = Color.FromArgb(255, 127, 39);

        /// <summary>
        /// The base scheme is white text on a black background. Red is the highlight background
        /// that getBSFlagColor uses for one side of the buy/sell flag.
        /// </summary>
        private static readonly Color _SCREENFORECOLOR = Color.White;
        private static readonly Color _SCREENBACKCOLOR = Color.Black;
        private static readonly Color _SCREENHIGHLIGHTCOLOR = Color.Red;

        #endregion

        #region ColorPair

        /// <summary>
        /// A mutable holder for a foreground and background colour. Each static factory returns a
        /// new instance on every call, so a caller can change the pair it receives without
        /// affecting pairs handed to others.
        /// </summary>
        public class ColorPair
        {
            /// <summary>
            /// This flag is static, so all instances and all views share it. The static constructor
            /// sets it once, and IsReverseColor can change it later.
            /// </summary>
            static bool _isReverseColor;
            private Color _foreColor;
            private Color _backColor;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ColorPair()
            {
                // The flag becomes true only when the entry is non-empty and its string form is
                // exactly "Y", compared with ==. So "y", "N" or a missing entry all leave the
                // normal palette. The entry is read once, when ColorPair is first used, and is not
                // read again.
                if (!lib.util.Library.isEmpty(obmeno.info.MTSClientInfo.userInfo()["REVERSE_BS_COLOR"]) && lib.util.Library.toString(obmeno.info.MTSClientInfo.userInfo()["REVERSE_BS_COLOR"]) == "Y")
                    _isReverseColor = true;
                else
                    _isReverseColor = false;
            }

            /// <summary>
            /// Setting this changes the palette for every later factory call in the process. Pairs
            /// already returned keep their colours.
            /// </summary>
            public static bool IsReverseColor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _isReverseColor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _isReverseColor = value; }
            }

            /// <summary>
            /// These are plain get/set properties, which the factories fill through object
            /// initializers.
            /// </summary>
            public Color ForeColor { get { return _foreColor; } set { _foreColor = value; } }
            public Color BackColor { get { return _backColor; } set { _backColor = value; } }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ColorPair getDefaultCellColor()
            {
                // A default cell is white on black whatever the reverse flag says.
                return new ColorPair { ForeColor = _SCREENFORECOLOR, BackColor = _SCREENBACKCOLOR };
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ColorPair getBidCellColor()
            {
                // Bid and ask backgrounds mirror each other. Normally bid is cyan and ask is
                // orange; with the flag set, bid is orange and ask is cyan. The text stays white
                // in all four cases.
                if (IsReverseColor)
                    return new ColorPair { ForeColor = _SCREENFORECOLOR, BackColor = _ORANGE };
                else
                    return new ColorPair { ForeColor = _SCREENFORECOLOR, BackColor = _CYAN };
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ColorPair getAskCellColor()
            {
                if (IsReverseColor)
                    return new ColorPair { ForeColor = _SCREENFORECOLOR, BackColor = _CYAN };
                else
                    return new ColorPair { ForeColor = _SCREENFORECOLOR, BackColor = _ORANGE };
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ColorPair getPriceCellColor()
            {
                // Price cells always use white on yellow, whatever the reverse flag says.
                return new ColorPair { ForeColor = _SCREENFORECOLOR, BackColor = _YELLOW };
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ColorPair getChangeBidCellColor()
            {
                // A changed bid cell keeps its blue background and switches its text between red
                // (normal) and green (reversed). getChangeAskCellColor does the opposite, so under
                // either palette the two sides never share a text colour.
                if (IsReverseColor)
                    return new ColorPair { ForeColor = _GREEN, BackColor = _BLUE };
                else
                    return new ColorPair { ForeColor = _RED, BackColor = _BLUE };
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ColorPair getChangeAskCellColor()
            {
                // The ask side mirrors the bid side: green text normally and red text when
                // reversed, always on blue.
                if (IsReverseColor)
                    return new ColorPair { ForeColor = _RED, BackColor = _BLUE };
                else
                    return new ColorPair { ForeColor = _GREEN, BackColor = _BLUE };
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ColorPair getChangePriceCellColor()
            {
                // A changed price cell keeps yellow text and switches its background between red
                // (normal) and green (reversed).
                if (IsReverseColor)
                    return new ColorPair { ForeColor = _YELLOW, BackColor = _GREEN };
                else
                    return new ColorPair { ForeColor = _YELLOW, BackColor = _RED };
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ColorPair getBSFlagColor(string a_bs)
            {
                // This overload applies the current shared flag, so its result follows any later
                // change made through IsReverseColor.
                return getBSFlagColor(a_bs, ViewPriceQuoteDetailQUARITIX3.ColorPair.IsReverseColor);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ColorPair getBSFlagColor(string a_bs, bool reverse)
            {
                // Only a match with "BUY" that ignores case under the current culture takes the
                // buy branch. "SELL", null, an empty string or any other text gets the sell
                // colours. For example, "buy" with reverse false gives black on SpringGreen, and
                // "SELL" with reverse false gives black on red.
                if (_BUY.Equals(a_bs, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The reverse argument swaps the two backgrounds, so reversed buy shows red
                    // and reversed sell shows SpringGreen. The text is black in every case.
                    if (reverse)
                        return new ColorPair { ForeColor = Color.Black, BackColor = _SCREENHIGHLIGHTCOLOR };
                    else
                        return new ColorPair { ForeColor = Color.Black, BackColor = Color.SpringGreen };
                }
                else
                {
                    if (reverse)
                        return new ColorPair { ForeColor = Color.Black, BackColor = Color.SpringGreen };
                    else
                        return new ColorPair { ForeColor = Color.Black, BackColor = _SCREENHIGHLIGHTCOLOR };
                }
            }
        }

        #endregion

        #region Constants

        private const int bidAskPriceDepth = 10;
        private const int maxDisplayTickerRow = 5;
        private const int maxDisplayPriceDepth = 5;
        private const int _FLASH_INTERVAL = 500;

        /// <summary>
        /// getBSFlagColor compares only against _BUY, so any value other than BUY, including _SELL,
        /// falls to the sell colours.
        /// </summary>
        private const string _BUY = "BUY";
        private const string _SELL = "SELL";

        private decimal lastNominal;

        private string l_exchange;
        private int l_preferred_rowHeight;
        #endregion

        #region HashTables

		/// <summary>
		/// Each dictionary is keyed by string. The array-valued dictionaries map every key to a
		/// two-dimensional string array.
		/// </summary>
		private Dictionary<string, string> productInfoStorage;
		private Dictionary<string, string[,]> bidAskPriceQStorage;
        private Dictionary<string, string[,]> bidAskBrokerQStorage;
		private Dictionary<string, string[,]> tradeTickerStorge;
        #endregion 

        #region BindingList

        /// <summary>
        /// The bid and ask sides each have their own list of the same item type, and both bid/ask
        /// info lists use BidAskInfo. An item must go into the list for its own side.
        /// </summary>
        private ThreadSafeBindingList<ProductInfo> productInfoBindingList;
        private ThreadSafeBindingList<UnderlyingProductGrid> underlyingProductGrid;
        private ThreadSafeBindingList<PDBidAskQueue> bidQueueBindingList;
        private ThreadSafeBindingList<PDBidAskQueue> askQueueBindingList;
        private ThreadSafeBindingList<ODBrokerQueue> bidBrokerQueueBindingList;
        private ThreadSafeBindingList<ODBrokerQueue> askBrokerQueueBindingList;
		private ThreadSafeBindingList<TradeTicker> tradeTickerBindingList;
        private ThreadSafeBindingList<BidAskPercent> bidAskPercentBindingList;
        private ThreadSafeBindingList<BidAskInfo> bidAskVInfoBindingList;
        private ThreadSafeBindingList<BidAskInfo> bidAskHInfoBindingList;
        #endregion

        #region Define Properties 

        public string productCode { get; set; }
        public string currentProductCode;
		public string currentExchange;
        public string currentShortcutCode;
        /// <summary>
        /// This instance flag is separate from the static ColorPair.IsReverseColor; no code shown
        /// here links the two, so setting one leaves the other unchanged.
        /// </summary>
        protected bool reverseBSColor = false;
        protected bool showHistReverseOrder;

        private string l_productCode;
        private UIView l_parent_view;

        private string lastExchangeCode;
        private string lastProductCode;
        private IPriceFeedService l_priceFeed;
        private obmeno.control.OrderInputShortcutKeys_QUARITIXExtend shortcutKeysQUARITIX;
        #endregion


        #region declaration

        private int l_pos;
        private int l_min_pos;
        private int l_max_pos;

        private PriceQuoteReceiver receiver;
        private PriceSpreadChecker checker;

        private string lastProductId;

        private obmeno.control.ClientPriceSpreadChecker priceChecker;
        private obmeno.control.OrderInputFormFactory orderInputViewFactory;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private lib.ui.control.UILabel lblAsk;
        private lib.ui.control.UILabel lblBid;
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


        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ViewPriceQuoteDetailQUARITIX3() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewPriceQuoteDetailQUARITIX3(UIView a_view)
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUIForm()
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void initReceiver()
        {
        }

		#region Private Init Method

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initProductInfoGrid()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initPDBidAskGrid()
		{
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initODBrokerGrid()
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initTradeTicker()
		{
		}


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initBidAskInfo()
        {
        }


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initPriceQuoteStorages()
		{
		}

		#endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void clearAll()
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool clearProductInfoStorage()
		{
            return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool clearBidAskPriceQStorage(string a_key)
		{
            return true;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool clearBidAskBrokerQStorage(string a_key)
        {
            return true;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool clearTradeTicker(int a_capacity)
		{
            return true;
		}


        #region Event Reciever ===========================================================================
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Receiver_reReg_product(string ExchangeCode, string ProductCode)
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Receiver_unReg_product(string ExchangeCode, string ProductCode)
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual bool handlePQFieldList(PQFieldList a_key, System.Collections.IList a_value)
        {
            return true;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fillPriceDepth(PQFieldList a_pqFieldList, System.Collections.IList a_values)
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fillOrderDepth(PQFieldList a_pqFieldList, System.Collections.IList a_values)
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fillTradeTicker(System.Collections.IList a_values)
        {
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool copyToBindingList()
        {
            return true;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool copyToProductInfoBindingList()
		{
            return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool copyToPriceQBindingList(string a_queueSide, IBindingList a_bindingList)
		{
            return true;
		}



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool copyToBrokerQBindingList(string q_queueSide, IBindingList a_bindingList)
        {
            return true;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool copyToTradeTicker()
        {
            return true;
        }
        #endregion



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool isShortCutKey(System.Windows.Forms.Keys a_key, obmeno.control.OrderInputShortcutKeys a_shortcut_keys)
        {
            return true;
        }

        #region Painting ================================================================================

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridProductInfo_PaintRow(object sender, PaintRowEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridProductInfo_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridPDBid_PaintRow(object sender, PaintRowEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridPDAsk_PaintRow(object sender, PaintRowEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridODBid_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridODAsk_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        #endregion



        #region Grid Event Handle ================================================================================
         
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void receiver_Disconnected(object sender, PriceQuoteReceiverEventArgs e)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void receiver_Reconnected(object sender, PriceQuoteReceiverEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridPDBidAsk_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void fillPriceFromPDGrid(string a_bs)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fillPriceFromPDGrid(string a_bs, lib.ui.control.UIGrid2 a_grid, int a_row)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void selectPriceDepthGrid()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clearPriceDepthGrid()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridPDBidAsk_Leave(object sender, System.EventArgs e)
        {
        }


        #endregion 



        #region Component Designer generated code


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposal is handed entirely to the base class.
            base.Dispose(disposing);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
        #endregion





        #region Row Filter
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool filterRowA(Row row)
        {
            return true;
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool filterRowB(Row row)
        {
            return true;
           
        }
        #endregion
        
        #region memberVariable
        /// <summary>
        /// These callbacks are static, so every instance of the view shares the same two filter
        /// delegates.
        /// </summary>
        private static Callback filterCallbackA;
        private static Callback filterCallbackB;
        #endregion
    }
}

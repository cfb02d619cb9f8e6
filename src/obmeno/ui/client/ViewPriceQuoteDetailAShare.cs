/*
 * Declares a price-quote detail view derived from obmeno.ui.ViewPriceQuoteDetail. It fixes price
 * and index number formats and bid/ask colour pairs for order depth and price depth grids built on
 * Janus GridEX. Its members cover receiving quote messages, filling depth and ticker tables, and
 * turning clicks or key presses on bid/ask cells into order input. The static constructor sets the
 * two format strings once per application domain. isExchangeSupported and both handlePQField hooks
 * return true for any input, and the other value-returning helpers return their type's default.
 */
namespace obmeno.ui.client
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using obmeno.control;
    using obmeno.info;
    using obmeno.order;
    using obmeno.pricefeed;
    using obmeno.ui;
    using lib.ui;
    using lib.ui.control;
    using obmeno.trans;
    using lib.client;
    using lib.common.facility;
    using lib.trans;
    using lib.common;
    using obmeno.common;
    using Janus.Windows.GridEX;

    public class ViewPriceQuoteDetailAShare : obmeno.ui.ViewPriceQuoteDetail
    {
        /// <summary>
        /// static readonly, so it can be assigned only in the static constructor below, which is
        /// where both format strings get their values.
        /// </summary>
        private static readonly string DEFAULT_PRICE_FORMAT;
        private static readonly string DEFAULT_INDEX_FORMAT;
        /// <summary>
        /// Bid uses a Navy foreground with three background shades (Lavender, a custom RGB and
        /// RoyalBlue); ask mirrors this with DarkRed over MistyRose, Pink and a custom RGB. The
        /// three-argument FromArgb sets alpha to 255, so all shades are opaque.
        /// </summary>
        private static readonly Color BID_FORE_COLOR = Color.Navy;
        private static readonly Color BID_BACK_COLOR = Color.Lavender;
        private static readonly Color BID_BACK_COLOR_1 = Color.FromArgb(180, 188, 235);
        private static readonly Color BID_BACK_COLOR_2 = Color.RoyalBlue;
        private static readonly Color ASK_FORE_COLOR = Color.DarkRed;
        private static readonly Color ASK_BACK_COLOR = Color.MistyRose;
        private static readonly Color ASK_BACK_COLOR_1 = Color.Pink;
        private static readonly Color ASK_BACK_COLOR_2 = Color.FromArgb(210, 99, 105);

        /// <summary>
        /// Public nested type with no members; an instance carries no state.
        /// </summary>
        public class Setting
        {
        }

        #region Constructor

        /// <summary>
        /// Runs once before the type is first used; the colour field initializers run before this
        /// body. "0.000" always shows three decimals, so 12.5 gives "12.500" and 1.23456 gives
        /// "1.235". "###,###.##" groups thousands with up to two optional decimals, so 1234567.891
        /// gives "1,234,567.89". Because every placeholder is optional, 0 gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ViewPriceQuoteDetailAShare()
        {
            DEFAULT_PRICE_FORMAT = "0.000";

            DEFAULT_INDEX_FORMAT = "###,###.##";
        }

        /// <summary>
        /// Runs only the implicit base constructor; unlike the order input screens, it does not
        /// call InitializeComponent here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewPriceQuoteDetailAShare()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Neither this override nor initializeUIForm calls its base version, so the base view's
        /// setup for these two hooks is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUIForm()
        {
        }

        /// <summary>
        /// Accepts any exchange code, null and empty included, so this view reports every exchange
        /// as supported.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool isExchangeSupported(string a_exchange)
        {
            return true;
        }
        #endregion

        #region Private Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void init()
        {
        }

        /// <summary>
        /// Forwards disposal to ViewPriceQuoteDetail unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void clearScreen()
        {
        }

        /// <summary>
        /// Returns default(Color), which is Color.Empty rather than any of the bid/ask colours, for
        /// every number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Color getColor(decimal a_num)
        {
            return default(Color);
        }

        /// <summary>
        /// Returns the default value of OBMENOInfo.MarketStatus for any exchange code and status
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OBMENOInfo.MarketStatus getMarketStatus(String a_exchgCode, String a_status)
        {
            return default(OBMENOInfo.MarketStatus);
        }

        /// <summary>
        /// Returns null for every number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private String formatNumber(decimal a_num)
        {
            return default(String);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fillOrderDepth(IList a_values, DataTable a_table)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fillTradeTicker(IList a_values, DataTable a_table)
        {
        }

        /// <summary>
        /// Protected virtual and returns true for every row, field and value, so a subclass
        /// overriding it can decide per field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual bool handlePQField(DataRow a_summary_row, PQField a_key, String a_value)
        {
            return true;
        }


        /// <summary>
        /// Same as handlePQField but for list-valued fields; returns true for any key and list,
        /// empty or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual bool handlePQFieldList(DataRow a_summary_row, PQFieldList a_key, IList a_value)
        {
            return true;
        }

        /// <summary>
        /// Protected virtual, so subclasses can replace the mouse handling on the bid price-depth
        /// grid; the ask grid handler below is the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void gridPDBid_MouseDown(object sender, MouseEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void gridPDAsk_MouseDown(object sender, MouseEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void formatODGridRow(RowLoadEventArgs e)
        {
        }

        /// <summary>
        /// Both FormattingRow handlers receive GridEX RowLoadEventArgs, the same argument type
        /// formatODGridRow takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridODBid_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridODAsk_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void receiver_MessageReceived(object sender,
                PriceQuoteReceiverEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void displayIndex()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fillPriceDepth(IList a_values, DataTable a_table)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void handlePDGridMouseDown(String a_bs, UIGrid a_grid, MouseEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menuFitToSmall_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menuFitToNormal_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteDetailAShare_Load(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtBid_MouseDown(object sender, MouseEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblBid_MouseDown(object sender, MouseEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtAsk_MouseDown(object sender, MouseEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblAsk_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Protected virtual entry point taking side, exchange, product, order type, price and
        /// quantity; subclasses can override it to change how an order screen is filled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void fillDataToOrderInputScreen(String a_bs, String a_exchange,
            String a_product_code, String a_order_type, decimal a_price, decimal a_qty)
        {
        }

        /// <summary>
        /// Returns 0, the default decimal, for any side and row index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private decimal getAutoFillQty(String a_bs, int a_row_idx)
        {
            return default(decimal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setPrice(String a_bs, MouseEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setPriceForVolume(String a_bs, MouseEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteDetailAShare_FormKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Returns false for every key and shortcut set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
        {
            return default(bool);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteDetailAShare_FormKeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteDetailAShare_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridPDBid_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gridPDAsk_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void handlePDGridEnter(String a_bs, UIGrid a_grid, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Overrides setProduct without calling base, so the base view's product switch does not
        /// run on this type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void setProduct(String a_exchange, String a_product_code)
        {
        }

        /// <summary>
        /// Returns null, so code saving these settings receives a null string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override String getMiscSettings()
        {
            return default(String);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void setMiscSettings(String a_setting)
        {
        }


        /// <summary>
        /// Takes the ids as an array; an empty array passes no ids.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void registerProductIds(String[] productIds)
        {
        }

        /// <summary>
        /// Overrides the base key handler without calling it, so base key handling on the product
        /// code box is skipped here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void txtProductCode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void updateProductIndicator()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtProductCode_TextChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Public, and returns false for any trading group code, null included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool getTradingGroupDetails(String a_trading_group_code)
        {
            return default(bool);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblRemark1_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uiPanel2_Paint(object sender, PaintEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtBidVol_MouseDown(object sender, MouseEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtAskVol_MouseDown(object sender, MouseEventArgs e)
        {
        }
        #endregion
    }
}

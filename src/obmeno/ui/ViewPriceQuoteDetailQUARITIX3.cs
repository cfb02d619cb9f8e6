/*
 * A UIView subclass for a price-quote detail screen, holding a shared colour palette and a nested
 * ColorPair type that pairs a fore and a back colour. The class's static constructor sets nine
 * palette colours once, before the type is first used. ColorPair's static constructor reads the
 * REVERSE_BS_COLOR user setting into IsReverseColor the first time ColorPair is touched. The
 * clearing, copying and key-test helpers report true, and the ColorPair factory methods return
 * null. The event handlers, init and fill methods perform no action, so what can be observed is
 * the palette, the reverse-colour flag, the productCode property and disposal passed on to UIView.
 */
namespace obmeno.ui {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Janus.Windows.GridEX;
    using Janus.Windows.CalendarCombo;
    using lib.ui.control;
    using lib.util;
    using obmeno.control;
    using obmeno.common;
    using obmeno.pricefeed;
    using obmeno.info;
    
    
    public class ViewPriceQuoteDetailQUARITIX3 : UIView {
        // Fields
        private static Color _RED;
        private static Color _BLUE;
        private static Color _YELLOW;
        private static Color _GREEN;
        private static Color _CYAN;
        private static Color _ORANGE;
        private static Color _SCREENFORECOLOR;
        private static Color _SCREENBACKCOLOR;
        private static Color _SCREENHIGHLIGHTCOLOR;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ViewPriceQuoteDetailQUARITIX3() {
            // Runs once before the first instance is created or any static member is used, so
            // every later instance sees these values already set.
            _RED = Color.FromArgb(153, 51, 51);
            _BLUE = Color.FromArgb(40, 81, 122);
            _YELLOW = Color.FromArgb(255, 255, 128);
            _GREEN = Color.FromArgb(34, 177, 76);
            _CYAN = Color.FromArgb(118, 227, 224);
            _ORANGE = Color.FromArgb(255, 127, 39);
            // The screen colours use the named system colours, so white on black with red
            // highlighting is the base scheme the ARGB colours above sit on.
            _SCREENFORECOLOR = Color.White;
            _SCREENBACKCOLOR = Color.Black;
            _SCREENHIGHLIGHTCOLOR = Color.Red;
        }
        /// <summary>
        /// The UIView argument is not kept, and no grids or receivers are created here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewPriceQuoteDetailQUARITIX3(UIView a_view) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clearAll() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool clearProductInfoStorage() {
            // Always true, so a caller that stops on a false result never stops at this step.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool clearBidAskBrokerQStorage(string a_key) {
            // Returns true for any key, including null, so a failed clear of the broker queue
            // cannot be detected from the result.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool clearBidAskPriceQStorage(string a_key) {
            // Like the broker-queue clear above, this reports true for every key it is given.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool clearTradeTicker(int a_capacity) {
            // True for any capacity, including zero or a negative number; the capacity is not
            // checked.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool copyToBindingList() {
            // Reports success without copying anything, so binding lists keep whatever they
            // already hold.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool copyToBrokerQBindingList(string q_queueSide, IBindingList a_bindingList) {
            // Neither the side string nor the binding list is read, so a null list does not cause
            // an error.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool copyToPriceQBindingList(string a_queueSide, IBindingList a_bindingList) {
            // Reports true for any side and list, null included.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool copyToProductInfoBindingList() {
            // Returns true without touching the product-info list.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool copyToTradeTicker() {
            // Returns true on every call, so trade-ticker copying never reports a failure.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // Disposal goes straight to UIView with the flag unchanged; no grids or receivers are
            // released here first.
            base.Dispose(disposing);
        }
        /// <summary>
        /// The field list and values are not read, so null arguments leave the order-depth grids as
        /// they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fillOrderDepth(PQFieldList a_pqFieldList, IList a_values) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fillPriceDepth(PQFieldList a_pqFieldList, IList a_values) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fillTradeTicker(IList a_values) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridPDAsk_PaintRow(object sender, Dapfor.Net.Ui.PaintRowEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridPDBid_PaintRow(object sender, Dapfor.Net.Ui.PaintRowEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridProductInfo_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridProductInfo_PaintRow(object sender, Dapfor.Net.Ui.PaintRowEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridODBid_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridODAsk_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridPDBidAsk_KeyDown(object sender, KeyEventArgs e) {
        }
        /// <summary>
        /// The public overload takes only a side string and does not pass on to the private
        /// overload below, which takes a grid and row; neither acts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void fillPriceFromPDGrid(string a_bs) {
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUIForm() {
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initPriceQuoteStorages() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initProductInfoGrid() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void initReceiver() {
        }
        /// <summary>
        /// Answers true for every key and every shortcut set, so a caller using it to filter keys
        /// treats all keys as shortcuts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys) {
            return true;
        }
        /// <summary>
        /// Disconnect, message and reconnect events from the price-quote receiver reach these
        /// handlers but change no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void receiver_Disconnected(object sender, PriceQuoteReceiverEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void receiver_Reconnected(object sender, PriceQuoteReceiverEventArgs e) {
        }
        /// <summary>
        /// Virtual, so subclasses can replace product re-registration and un-registration; the base
        /// versions ignore both codes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Receiver_reReg_product(string ExchangeCode, string ProductCode) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Receiver_unReg_product(string ExchangeCode, string ProductCode) {
        }
        /// <summary>
        /// Protected virtual with a default of true, so a subclass that does not override it
        /// reports every field list as handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool handlePQFieldList(PQFieldList a_key, IList a_value) {
            return true;
        }

        // Properties
        public string productCode {
            // Auto-implemented: holds whatever string is set and is null until the first
            // assignment.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        // Nested Types
        public class ColorPair {
            /// <summary>
            /// Carries one foreground and one background colour; the static factory methods below
            /// are the intended way to get preset pairs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ColorPair() {
                // True only when the user setting is not reported empty and its text is exactly
                // "Y"; "y", "N" or any other text gives false. Computed once on first use of
                // ColorPair, so later changes to the user setting are not seen unless the setter
                // is called.
                IsReverseColor = !Library.isEmpty(OBMENOClientInfo.userInfo()["REVERSE_BS_COLOR"])
                    && Library.toString(OBMENOClientInfo.userInfo()["REVERSE_BS_COLOR"]) == "Y";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ColorPair() {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ViewPriceQuoteDetailQUARITIX3.ColorPair getAskCellColor() {
                // Returns null, so a caller reading BackColor or ForeColor from the result gets a
                // NullReferenceException unless it checks first.
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ViewPriceQuoteDetailQUARITIX3.ColorPair getBidCellColor() {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ViewPriceQuoteDetailQUARITIX3.ColorPair getBSFlagColor(string a_bs) {
                // The one-argument overload does not delegate to the two-argument one with
                // IsReverseColor; both return null for any side string.
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ViewPriceQuoteDetailQUARITIX3.ColorPair getBSFlagColor(string a_bs, bool reverse) {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ViewPriceQuoteDetailQUARITIX3.ColorPair getChangeAskCellColor() {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ViewPriceQuoteDetailQUARITIX3.ColorPair getChangeBidCellColor() {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ViewPriceQuoteDetailQUARITIX3.ColorPair getChangePriceCellColor() {
                return null;
            }
            /// <summary>
            /// Even the default pair is null, so no factory here supplies a usable ColorPair.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ViewPriceQuoteDetailQUARITIX3.ColorPair getDefaultCellColor() {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ViewPriceQuoteDetailQUARITIX3.ColorPair getPriceCellColor() {
                return null;
            }
            /// <summary>
            /// Auto-implemented; a ColorPair made with the public constructor starts with
            /// Color.Empty here and in ForeColor until assigned.
            /// </summary>
            public Color BackColor {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            /// <summary>
            /// One value shared by all ColorPair users; the static constructor seeds it, but the
            /// public setter lets any code change it for every caller afterwards.
            /// </summary>
            public static bool IsReverseColor {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public Color ForeColor {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }
    }
}

/*
 * A larger variant of the QUARITIX2VC price quote view that adds labels for product and derivative
 * fields (open, high, low, change, turnover, strike, expiry, fair value, break-even and similar),
 * a track bar and order-input shortcut action fields. It overrides the base receiver setup, the
 * product re-register and unregister hooks, and the field-list handler. Mouse-click handlers on
 * the bid/ask labels and panels and a key-up handler are declared alongside, with helpers grouped
 * under set-data, track-bar and helper regions.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using lib.ui.control;
using obmeno.pricefeed;
using obmeno.styles;


namespace obmeno.ui
{
    public class ViewPriceQuoteDetailQUARITIX3VC : ViewPriceQuoteDetailQUARITIX2VC
    {
        private TrackBar FTrackBar;
        private UILabel lblProductCode;
        /// <summary>
        /// The base class's lblStockName is private, so this UILabel is a separate field and does
        /// not hide or replace it.
        /// </summary>
        private UILabel lblStockName;
        private UILabel lblLastTime;
        private UILabel txtLastTime;
        private UILabel lblLow;
        private UILabel lblOpen;
        private UILabel lblHigh;
        private UILabel txtOpen;
        private UILabel txtHigh;
        private UILabel txtLow;
        private UILabel lblCLSPrice;
        private UILabel lblChange;
        private UILabel lblTurnover;
        private UILabel lblRefPrice;
        private UILabel txtRefPrice;
        private UILabel txtAmp;
        private UILabel lblDelta;
        private UILabel lblOptionType;
        private UILabel lblExpireDate;
        private UILabel lblStrikePrice;
        private UILabel lblOpenVol;
        private UILabel lblTotalStrikeProduct;
        private UILabel lblTotalDayClosedDeal;
        private UILabel lblFairValue;
        private UILabel lblBreakEven;
        private UILabel lblAccFlowVol;
        private UILabel lblInterestRate;
        private UILabel lblExeRatio;
        private UILabel lblVHLevel;
        private UILabel lblVHPrice;
        private UILabel txtVHLevel;
        private UILabel txtVHPrice;
        private UILabel lblVariInterestRate;
        private UILabel lblIvctInterestRate;
        private UILabel lblAccVol;
        private UILabel txtCLSPrice;
        private UILabel txtChange;
        private UILabel txtTurnover;
        private UILabel txtLastTimeDate;
        private UILabel txtLastTimeTime;
        private UILabel txtOptionType;
        private UILabel txtExpireDate;
        private UILabel txtStrikePrice;
        private UILabel txtOpenVol;
        private UILabel txtDelta;
        private UILabel txtTotalStrikeProduct;
        private UILabel txtTotalDayClosedDeal;
        private UILabel txtFairValue;
        private UILabel txtBreakEven;
        private UILabel txtAccFlowVol;
        private UILabel txtInterestRate;
        private UILabel txtExeRatio;
        private UILabel txtVariInterestRate;
        private UILabel txtIvctInterestRate;
        private UILabel txtAccVol;

        /// <summary>
        /// False until set, since bool fields default to false.
        /// </summary>
        private bool l_expended;


        /// <summary>
        /// Passes the parent view straight to the base constructor, which runs before this
        /// constructor's body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewPriceQuoteDetailQUARITIX3VC(lib.ui.control.UIView a_view)
            : base(a_view) {
        }

        /// <summary>
        /// Only this action field has an explicit start (NONE); m_bid, m_ask, m_unlock and
        /// m_checked hold the enum's zero value until assigned.
        /// </summary>
        private obmeno.control.OrderInputShortCutAction m_already_got_order_input_lock = obmeno.control.OrderInputShortCutAction.NONE;
        private obmeno.control.OrderInputShortCutAction m_bid;
        private obmeno.control.OrderInputShortCutAction m_ask;
        private obmeno.control.OrderInputShortCutAction m_unlock;
        private obmeno.control.OrderInputShortCutAction m_checked;

        #region initReceiver
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initReceiver() {
        }
        #endregion initReceiver

        #region re-register, unregister, message receiver
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Receiver_reReg_product(string ExchangeCode, string ProductCode) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Receiver_unReg_product(string ExchangeCode, string ProductCode) {
        }


        #endregion re-register, unregister, message receiver


        #region gui
        private void Window_KeyUp(object sender, KeyEventArgs e) {
        }
        #endregion gui


        #region set data
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setDataForProduct(DataRow a_row) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setDataForDerivative(DataRow a_row) {
        }

        private void setDataForProductExtraInformation(DataRow row) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setDataForDerivativeExtraInformation(DataRow a_row) {
        }
        #endregion set data



        #region trackBr

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void toggleTrackBr(object sender) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void trackBr_Scroll(object sender, EventArgs e) {
        }

        #endregion trackBr


        #region Helper
        /// <summary>
        /// Returns false for every key, as does isLeftControl below.
        /// </summary>
        private bool isSpace(Keys a_key) {
            return false;
        }

        private bool isLeftControl(Keys a_key) {
            return false;
        }

        private void toggleBidAskVarPanelOrientation(MouseEventArgs e) {


        }

        /// <summary>
        /// Returns false for every key and value list, while the base version returns true. A call
        /// made through a base-typed reference reaches this override.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool handlePQFieldList(PQFieldList a_key, System.Collections.IList a_value) {
            return false;
        }
        #endregion Helper


        private void lblAsk_MouseClick(object sender, MouseEventArgs e) {
        }

        private void lblBid_MouseClick(object sender, MouseEventArgs e) {
        }

        private void panel6_MouseClick(object sender, MouseEventArgs e) {
        }

        private void panel7_MouseClick(object sender, MouseEventArgs e) {
        }
        /// <summary>
        /// Protected, so derived views can reach it, unlike the private click handlers above.
        /// </summary>
        protected void mouseUpDownFilter(MouseEventArgs e) {
        }
    }
}

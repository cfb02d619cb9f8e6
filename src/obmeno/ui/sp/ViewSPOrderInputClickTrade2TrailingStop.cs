/*
 * A UIView for entering a trailing-stop order through four list boxes (price, quantity, tolerance
 * point and step) plus send and cancel buttons. setValue takes a stop trigger price, a buy/sell
 * flag, a product id and a quantity. Public int fields for price step deviation and for the
 * quantity, tolerance point and step maxima can be set by any holder of the view. The list boxes
 * themselves are public too. Both price getters return default(decimal), which is zero.
 */
using System;
using System.ComponentModel;
using System.Data;
using lib.ui.control;
using lib.crypto;
using lib.client;
using obmeno.control;

namespace obmeno.ui.sp
{
    public class ViewSPOrderInputClickTrade2TrailingStop : UIView
    {
        /// <summary>
        /// Public limits left at 0 unless a caller assigns them, since int fields default to zero.
        /// </summary>
        public int priceStepDeviation;
        public int qtyMax;
        public int tolerancePointMax;
        public int stepMax;
        /// <summary>
        /// Both indexes start at 0, which refers to the first entry of a list.
        /// </summary>
        private int priceListTopIndex = 0;
        private int centerIndex = 0;
        private string bs_flag;
        private DataRow productRow;
        private ClientPriceSpreadChecker priceSpreadChecker;
        private System.ComponentModel.IContainer components = null;
        private UISplitContainer uiSplitContainer1;
        private UIButton btnCancel;
        private UIButton btnSend;
        /// <summary>
        /// Public, so an owner can read or change the list contents directly rather than only
        /// through setValue. The same applies to the other three list boxes.
        /// </summary>
        public UIListBox listPrice;
        public UIListBox listTolerancePoint;
        public UIListBox listQty;
        private UILabel labelPrice;
        private UILabel lblQty;
        private UILabel lblTolerancePoint;
        public UIListBox listStep;
        private UILabel lblStep;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewSPOrderInputClickTrade2TrailingStop()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewSPOrderInputClickTrade2TrailingStop_Load(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setValue(decimal a_stop_trigger_price, string a_bs_flag, string a_product_id, decimal a_qty)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSend_Click(Object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private decimal getStopPrice()
        {
            // Returns default(decimal), which is 0m, so a caller using it as a stop price gets
            // zero.
            return default(decimal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private decimal getTrailingStopPrice()
        {
            // Also returns 0m. A trailing-stop price of zero is therefore indistinguishable from
            // an unset value to the caller.
            return default(decimal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposal passes straight to the base view.
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}

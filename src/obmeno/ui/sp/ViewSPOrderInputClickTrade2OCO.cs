/*
 * A UIView dialog for entering an OCO order by clicking. It shows list boxes for execution price,
 * stop trigger price, tolerance point and quantity, with Send and Cancel buttons. Fields keep the
 * top index of each price list, a centre index, the buy/sell flag, the previous execution price
 * selection, a product DataRow and a client price spread checker. setValue takes an execution
 * price, buy/sell flag, product id and quantity.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using lib.ui;
using lib.ui.control;
using obmeno.control;
using obmeno.order;

namespace obmeno.ui.sp
{
    public class ViewSPOrderInputClickTrade2OCO : UIView
    {
        /// <summary>
        /// Public limits (price step deviation, maximum quantity, tolerance points and steps) that
        /// other code can set directly on the view.
        /// </summary>
        public int priceStepDeviation;
        public int qtyMax;
        public int tolerancePointMax;
        public int stepMax;
        private int execPriceListTopIndex;
        private int stopPriceListTopIndex;
        private int centerIndex;
        private string bs_flag;
        /// <summary>
        /// Holds the last selected execution price index, so a selection change can be compared
        /// with the previous one.
        /// </summary>
        private int previousExecPriceSelectedIndex;
        private DataRow productRow;
        private ClientPriceSpreadChecker priceSpreadChecker;

        private IContainer components;
        private UISplitContainer uiSplitContainer1;
        private UIButton btnCancel;
        private UIButton btnSend;
        public UIListBox listExecPrice;
        public UIListBox listTolerancePoint;
        public UIListBox listQty;
        private UILabel lblExecPrice;
        private UILabel lblQty;
        private UILabel lblTolerancePoint;
        public UIListBox listStopPrice;
        private UILabel lblStopTrigger;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewSPOrderInputClickTrade2OCO()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewSPOrderInputClickTrade2OCO_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setValue(decimal a_exec_price, string a_bs_flag, string a_product_id, decimal a_qty)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSend_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private decimal getStopPrice()
        {
            return 0M;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void populateStopTriggerPriceList(decimal a_exec_price)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void listExecPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards straight to the base Dispose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

    }
}

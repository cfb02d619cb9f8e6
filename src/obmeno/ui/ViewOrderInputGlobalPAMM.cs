/*
 * An order-entry view built on ViewOrderInputAll that overrides the base screen's setup, reset,
 * value loading and buy/sell colouring, and the sendOrderBefore, sendOrder and sendOrderAfter
 * steps that take OrderInputInfo and OrderReturnInfo. It adds client-group, quantity and product
 * setters and an allocation grid whose cell edits and quantity changes are handled here.
 * isLocalMarket is a virtual hook that treats every exchange code as local unless a subclass
 * overrides it.
 */
namespace obmeno.ui
{
    using lib.bo;
    using lib.client;
    using lib.dao;
    using lib.ui;
    using lib.ui.controls;
    using lib.ui.events;
    using lib.utils;
    using mts.dialog;
    using obmeno.order;
    using obmeno.ui.controls;
    using obmeno.ui.controls.client;
    using mts.utils;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ViewOrderInputGlobalPAMM : ViewOrderInputAll
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewOrderInputGlobalPAMM()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards the disposing flag so the ViewOrderInputAll base releases its components
            // too.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBuy_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSell_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void resetScreen()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewOrderInputGlobal1_FormKeyDown(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void settleOrder(string a_order_id)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setClientGroup(string a_group_code, string a_bs_flag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setQty(int a_qty)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setProduct(string a_product)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setBSButton(string a_bs_flag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshPSCode()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct_Validated(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void sendOrderAfter(OrderInputInfo a_input_info, OrderReturnInfo a_info)
        {
        }

        /// <summary>
        /// Virtual so a subclass can decide per exchange; this version never reads the argument, so
        /// any code, including null or an empty string, yields true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool isLocalMarket(string a_exchange_code)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void sendOrder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void forceSetBSColor(string a_bs)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void setBSColor(string a_bs)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtBoxClientGroup_ValidatedValueChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void reloadAlloaction(string a_group_code)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void reloadAllocationByPortfolio(string a_group_code, string a_product)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void reloadAlloactionByOrderID(string a_order_id)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridCaccAllocation_UpdatingCell(object sender, Janus.Windows.GridEX.UpdatingCellEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int getCaccAllocationQuantitySum()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private decimal validateCaccAllocationPercentageSum(int a_row, decimal a_value)
        {
            return 0M;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtQty_Validated(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridCaccAllocation_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
        }

    }
}

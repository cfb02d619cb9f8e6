/*
 * A UIView holding a condition combo box, a stop-price numeric up-down, a trigger check box, a
 * nested validity view and a price label, plus a nullable rectangle for the price group box.
 * setCondition takes a typed orders row from DSOrders, while setFields takes a plain DataRow with
 * an OrderCondition. This lets the panel be loaded from either form of order data. cbTrigger is
 * internal and its CheckedChanged handler is public, so other code in the assembly can reach the
 * check box and call the handler directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using lib.ui.control;
using lib.client;
using lib.crypto;
using obmeno.order;
using lib.fx.task;
using obmeno.common;
using obmeno.common.client;
using obmeno.control;
using mts.fx.client;
using mts.fx.task;
using lib.util;
using mts.fx.util;
using lib.util.datatype;

namespace obmeno.ui.sp.client.WELLETO
{
    public class ViewSPOrderInputConditionNormalWELLETO : UIView
    {
        /// <summary>
        /// Nullable, so null means no rectangle stored yet. That stays distinct from an empty
        /// Rectangle at 0,0 with zero size.
        /// </summary>
        private System.Nullable<Rectangle> gbPriceRect;
        private System.ComponentModel.IContainer components = null;
        private UIWinCombo txtNormCond;
        private UINumericUpDown txtStopUpDown;
        /// <summary>
        /// Internal rather than private, so other types in the same assembly can read or toggle the
        /// check box.
        /// </summary>
        internal UICheckBox cbTrigger;
        private ViewSPOrderInputValidityWELLETO viewValidity;
        private UILabel lblPrice;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewSPOrderInputConditionNormalWELLETO()
        {
        }

        /// <summary>
        /// Takes three integer layout inputs: control width, control left edge and left blank
        /// margin, in the pixel units WinForms uses for location and size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitializeLocationAndSize(int a_control_width, int a_control_left, int a_left_blank)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gbPrice_Paint(object sender, PaintEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setCondition(obmeno.order.DSOrders.ordersRow a_row)
        {
        }

        /// <summary>
        /// Plain DataRow counterpart of setCondition. It takes the OrderCondition as a separate
        /// argument instead of reading it from a typed row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setFields(DataRow a_row, obmeno.order.OrderCondition a_cond)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void cbTrigger_CheckedChanged(Object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void setProductInfo(DataRow a_pro_row)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void resetValue()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtNormCond_SelectedIndexChanged(object sender, EventArgs e)
        {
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

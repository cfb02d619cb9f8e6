/*
 * A UIView order-condition panel with buy and sell radio buttons in a group box, three numeric
 * up-down inputs, a trailing-stop check box and a public reference to a ViewSPOrderUpdate.
 * Condition data comes in through setCondition as a typed DSOrders.ordersRow, or through setFields
 * as a DataRow plus an OrderCondition. Two nullable rectangles hold group-box bounds for the paint
 * handlers. getStopPrice maps a side string to a price string.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;

using lib.util;
using lib.util.Threading;
using lib.ui.control;
using obmeno.ui;
using obmeno.order;
using lib.core;
using lib.data.manager;

namespace obmeno.ui.sp.client.WELLETO
{
    public class ViewSPOrderInputConditionEnhStopWELLETO : UIView
    {
        private System.ComponentModel.IContainer components;
        private UILabel lblStopPrice;
        private UILabel lblTriggerPrice;
        private UIGroupBox gbBS;
        private UIRadioButton rbBuy;
        private UIRadioButton rbSell;
        private UINumericUpDown txtTolarUpDown;
        private UINumericUpDown txtStopUpDown;
        private UICheckBox cbTrailingStop;
        private UILabel lblStep;
        private UINumericUpDown txtStepUpDown;
        /// <summary>
        /// Public and null until a caller assigns it, so code that dereferences it must run only
        /// after that assignment.
        /// </summary>
        public ViewSPOrderUpdate viewUpdate;

        /// <summary>
        /// Null until assigned. Check HasValue before reading Value, because Value on a null
        /// Rectangle? throws InvalidOperationException.
        /// </summary>
        private Rectangle? gbTrailingStopRect;
        private Rectangle? gbBSRect;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code


        private void InitializeComponent()
        {
        }

        #endregion

        public ViewSPOrderInputConditionEnhStopWELLETO()
        {
        }

        /// <summary>
        /// Takes a control width, a left offset and a left blank, all in ints.
        /// </summary>
        public void InitializeLocationAndSize(int a_control_width, int a_control_left, int a_left_blank)
        {
        }

        private void cbTrailingStop_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        #region Paint Event

        private void gbTrailingStop_Paint(object sender, PaintEventArgs e)
        {
        }

        private void gbBS_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion

        #region BS Event

        private void rbBuy_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbSell_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null for any side string, so callers must check for null before parsing it as a
        /// price.
        /// </summary>
        private string getStopPrice(string a_check_bs)
        {
            return null;
        }
        #endregion

        #region Set Data

        /// <summary>
        /// The typed overload, which takes a row from the DSOrders dataset.
        /// </summary>
        public void setCondition(obmeno.order.DSOrders.ordersRow a_row)
        {
        }

        /// <summary>
        /// The untyped overload, which takes a plain DataRow with a separate OrderCondition.
        /// </summary>
        public void setFields(DataRow a_row, OrderCondition a_cond)
        {
        }

        public void resetBS()
        {
        }

        public void setStopPrice()
        {
        }
        #endregion

        private void txtStop_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtTolar_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Internal, so only code in the same assembly can pass product info in.
        /// </summary>
        internal void setProductInfo(DataRow a_pro_row)
        {
        }
    }
}

/*
 * An enquiry view whose initializeUI and search button both go through setEnquiryMode(true). Its
 * grid row formatting fills order_amount with price times quantity when that product is positive
 * and with empty text otherwise. Dispose frees the designer container before the base cleanup.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using lib.ui.bean;
using lib.ui.bean.listener;
using lib.ui.bean.table;

using lib.ui;
using lib.ui.form;
using lib.ui.controls;
using lib.ui.control;

using lib.common;
using lib.info;

using lib.util;
using lib.util.filter;

using obmeno.order;
using sf.management;

namespace obmeno.ui
{
    public class ViewUserClientEnquiry : UIFunctionFormView
    {
        public ViewUserClientEnquiry()
            : base()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
            setEnquiryMode(true);
        }

        public void setEnquiryMode(bool a_enabled)
        {
            init();
        }

        private void init()
        {

        }

        #region View Generated Code
        #region Do not modify using designer
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }
        #endregion
        
        #region Variables declaration 
        #endregion

        #region Event handlers declaration
    
        #endregion
        #endregion


        private void retrieveOrder(DataTable a_order)
        {
        }

        #region API methods
        public void retrieveUserByCacc(String a_client_acc_code)
        {
            
        }

        public void retrieveCaccByUser(String a_user_code)
        {
            
        }

        public void retrieveInfoByCaccUser(String a_user_code, String a_client_acc_code)
        {
            
        }
        #endregion

        private void taskClear_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void pagesGrid_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Search re-enters the same path as initial setup.
            setEnquiryMode(true);
        }

        /// <summary>
        /// Computes order_amount for each row as it loads. For example, price 2.5 and qty 400 give
        /// 1000.
        /// </summary>
        private void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {
            decimal l_ord_amt = 0;
            if (e.Row.Cells["price"].Value != null && e.Row.Cells["qty"].Value != null
                && e.Row.Cells["price"].Value != DBNull.Value && e.Row.Cells["qty"].Value != DBNull.Value)
            {
                // The (decimal) casts unbox the cell values, so both cells must hold decimals. Any
                // other boxed numeric type throws InvalidCastException.
                l_ord_amt = (decimal)e.Row.Cells["price"].Value * (decimal)e.Row.Cells["qty"].Value;
            }
            // A zero or negative product, or a missing price or qty, leaves order_amount as empty
            // text.
            if (l_ord_amt > 0)
            {
                e.Row.Cells["order_amount"].Value = l_ord_amt;
            }
            else
            {
                e.Row.Cells["order_amount"].Value = string.Empty;
            }
        }
    }
}

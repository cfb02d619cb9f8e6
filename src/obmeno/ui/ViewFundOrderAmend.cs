/*
 * A function form view driven by a transaction id passed to retrieveFundOrder. A change to the
 * management fee text box triggers recalculateAmount, while the fee and amount boxes react on
 * validation. The exit button closes the view, and Dispose frees the designer's component
 * container before the base cleanup.
 */
using System;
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
    public class ViewFundOrderAmend : UIFunctionFormView
    {
        public ViewFundOrderAmend()
            : base()
        {
            InitializeComponent();
        }

        #region API methods
        //Retrieve fund order under amend/cancel mode
        public void retrieveFundOrder(String a_tran_id)
        {
            
        }
        #endregion

        //Update fund order amend
        private void btnUpdate_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void recalculateAmount()
        {
           
        }

        private void txtFee_Validated(object sender, EventArgs e)
        {
            
        }

        private void txtAmt_Validated(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs the recalculation on every text change, including each keystroke. The fee and
        /// amount fields react only after validation.
        /// </summary>
        private void txtManagementFee_TextChanged(object sender, EventArgs e)
        {
            this.recalculateAmount();
        }

        /// <summary>
        /// Components are freed only when disposing is true, and base.Dispose always runs last.
        /// ViewFundOrderCancel overrides this again and reaches here through base.Dispose, so each
        /// level frees its own container.
        /// </summary>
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

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }

    }
}

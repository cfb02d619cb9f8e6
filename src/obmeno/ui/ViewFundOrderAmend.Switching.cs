/*
 * A function form view that builds its designer components in the constructor, closes itself from
 * the exit button handler, and frees its component container in Dispose before the base cleanup
 * runs. retrieveFundOrder is the public entry point, taking a transaction id. The update, cancel
 * and fee handlers are event handlers for its controls.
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
    public class ViewFundOrderAmendSwitching : UIFunctionFormView
    {
        public ViewFundOrderAmendSwitching()
            : base()
        {
            // Builds this class's own designer components after the base constructor has finished.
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
            Close();
        }
        
        private void recalculateHandlingFee(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Components are freed only on the disposing path. The null check covers a container the
        /// designer never created. base.Dispose runs last on both paths.
        /// ViewFundOrderCancelSwitching chains back here through its own Dispose.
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

        /// <summary>
        /// Method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }
        

    }
}

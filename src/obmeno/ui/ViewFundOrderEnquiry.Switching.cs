/*
 * A form view whose retrieval entry point writes the given transaction ID to debug output.
 * Construction runs InitializeComponent, and disposal releases the components container before the
 * base form's own disposal runs.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using sf.management;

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

namespace obmeno.ui
{
    /// <summary>
    /// Fund switching order enquiry view. Retrieval is keyed by transaction ID.
    /// </summary>
    public class ViewFundOrderEnquirySwitching : UIFunctionFormView
    {
        public ViewFundOrderEnquirySwitching()
            : base()
        {
            InitializeComponent();
        }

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

        #region API methods
        /// <summary>
        /// Debug.WriteLine is conditional on DEBUG, so release builds produce no output here.
        /// </summary>
        public void retrieveFundOrder(String a_tran_id)
        {
            

            // The ID is concatenated as it is, so a null ID prints the prefix with nothing after
            // it.
            Debug.WriteLine("Retrieve Operation on Tran_ID:" + a_tran_id);
        }
        #endregion

        /// <summary>
        /// InitializeComponent here never assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }
    }
}

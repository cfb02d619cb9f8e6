/*
 * A function form view that receives a transaction id through retrieveFundOrder. It holds a
 * designer component container, which Dispose releases on the disposing path before calling the
 * base cleanup.
 */
using System;
using System.Windows.Forms;

using obmeno.order;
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

namespace obmeno.ui
{
    public class ViewFundOrderEnquiry : UIFunctionFormView
    {
        public ViewFundOrderEnquiry()
            : base()
        {
            InitializeComponent();
        }

        #region API methods
        /// <summary>
        /// Public entry point called with a transaction id to load the view.
        /// </summary>
        public void retrieveFundOrder(String a_tran_id)
        {
            
        }
        #endregion

        /// <summary>
        /// The container is freed only when disposing is true and it was created. The base cleanup
        /// runs in every case.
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

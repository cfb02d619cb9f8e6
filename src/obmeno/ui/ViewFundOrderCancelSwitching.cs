/*
 * A subclass of ViewFundOrderAmendSwitching that keeps all of its handlers and retrieval entry
 * point. It adds a separate designer container, which its Dispose frees before the base view's own
 * cleanup runs.
 */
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
    public class ViewFundOrderCancelSwitching : ViewFundOrderAmendSwitching
    {
        public ViewFundOrderCancelSwitching()
            : base()
        {
            // Runs after the base constructor has built the base view's components, so this
            // class's designer setup is applied on top.
            InitializeComponent();
        }

        /// <summary>
        /// Each level owns its own private components field. This override frees its own container,
        /// then base.Dispose frees the switching view's container.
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

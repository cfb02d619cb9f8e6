/*
 * A subclass of ViewFundOrderAmend that reuses its retrieval and button handlers. It adds its own
 * designer container and frees that container in Dispose before the amend view's cleanup runs.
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
    public class ViewFundOrderCancel : ViewFundOrderAmend
    {
        public ViewFundOrderCancel()
            : base()
        {
            // Runs after the base constructor has already run the amend view's private
            // InitializeComponent, so both levels apply their designer setup.
            InitializeComponent();
        }

        /// <summary>
        /// Frees this level's container first, then hands off to ViewFundOrderAmend.Dispose for the
        /// base container.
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

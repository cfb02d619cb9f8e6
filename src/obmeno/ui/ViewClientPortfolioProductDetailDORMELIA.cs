using System;
using System.Windows.Forms;
using lib.core;
using lib.util;
using lib.ui.control;
using mts.core;
using obmeno.order;
using lib.api;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    public partial class ViewClientPortfolioProductDetailDORMELIA : UIView
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewClientPortfolioProductDetailDORMELIA()
        {
            // The designer-built control tree has to exist before showData or any handler touches
            // a control.
            this.InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose. When called from a
            // finalizer (disposing false), other managed objects may already be finalized.
            if (disposing)
            {
                // components stays null when the designer added no components, so it has to be
                // checked before use.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always runs, even when disposing is false, so the base class can release its own
            // resources.
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="a_control"></param>
        /// <param name="a_cacc_id"></param>
        /// <param name="a_product_id"></param>
        public void showData(IWin32Window a_control, string a_cacc_id, string a_product_id)
        {
        }
    }
}

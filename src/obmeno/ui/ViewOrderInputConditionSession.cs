using System;
using System.Windows.Forms;
using lib.core;
using lib.ui.control;
using lib.ui.widget;
using mts.core;
using obmeno.order;
using mts.util;
using obmeno.ui;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    public partial class ViewOrderInputConditionSession : UIView
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 
        /// </summary>
        public ViewOrderInputConditionSession()
        {
            // Controls must be created before setCondition or getCondition reads them.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// 
        /// </summary>
        public override void initializeUI()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public void resetValue()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public void setCondition(OrderCondition a_cond)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public OrderCondition getCondition()
        {
            // Always null, so callers must treat a null condition as "no session condition".
            return null;
        }

        private void ViewOrderInputConditionTime_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion //Component Designer generated code
    }
}

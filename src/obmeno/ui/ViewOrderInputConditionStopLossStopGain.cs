using System;
using System.Windows.Forms;
using lib.api;
using lib.core;
using lib.ui.control;
using lib.util;
using obmeno.ui;
using obmeno.order;
using mts.core;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    public partial class ViewOrderInputConditionStopLossStopGain : UIView
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 
        /// </summary>
        public event EventHandler ConditionChanged;

        /// <summary>
        /// 
        /// </summary>
        public ViewOrderInputConditionStopLossStopGain()
        {
            // Controls must exist before setPSCode or setCondition is called, and before
            // ConditionChanged can be raised.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// PSCode info.
        /// </summary>
        public void setPSCode(string a_ps_code, decimal a_decimal_denom)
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
            // Always null, so callers receive no stop-loss or stop-gain condition and must accept
            // null.
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        public void resetValue()
        {
        }

        #region UI Events

        private void rbCond_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion //UI Events
    }
}

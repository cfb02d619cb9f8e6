using System.Windows.Forms;
using lib.api;
using lib.core;
using lib.ui.control;
using lib.util;
using mts.hk.ui;
using obmeno.order;
using obmeno.ui;
using lib.ui.events;
using lib.ui.form;
using lib.ui.widget;
using mts.util;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    public partial class ViewOrderInputVELTEVELPreIPO : ViewOrderInputVELTEVEL
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewOrderInputVELTEVELPreIPO()
        {
            // The base VELTEVEL order view is built first, then this class's controls are added on
            // top.
            InitializeComponent();
        }

        #region Component Designer generated code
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
        #endregion

        /// <summary>
        /// 
        /// </summary>
        protected override void resetValue()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public override void resetScreen()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void sendOrder()
        {
        }
    }
}

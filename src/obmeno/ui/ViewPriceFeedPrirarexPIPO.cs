using System.Windows.Forms;
using lib.core;
using lib.util;
using mts.core;
using obmeno.order;
using mts.util;
using lib.ui.control;
using lib.ui.widget;
using gui;
using obmeno.ui;
using DotNet.IO;
using System.Runtime.InteropServices;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    [ComVisible(true)]
    public partial class ViewPriceFeedPrirarexPIPO : ViewPriceFeed
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewPriceFeedPrirarexPIPO()
        {
            // [ComVisible(true)] exposes public members such as CloseCurrForm to COM callers, so
            // renaming or changing their signatures affects those callers.
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        public override void initializeUI()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public void CloseCurrForm()
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are freed only when disposing is true.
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
    }
}

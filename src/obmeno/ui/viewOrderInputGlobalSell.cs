using System.ComponentModel;
using System.Windows.Forms;

using obmeno.order;
using lib.util;
using lib.data;
using lib.ui;

namespace obmeno.ui
{
    /// <summary>
    /// Global-market order screen that accepts every buy/sell flag.
    /// </summary>
    public class ViewOrderInputGlobalSell : ViewOrderInputGlobal
    {
        public ViewOrderInputGlobalSell()
            : base()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
            base.initializeUI();
        }

        /// <summary>
        /// Returns if the bs is supported
        /// </summary>
        public override bool isBSFlagSupported(string a_bs)
        {
            // Every flag is accepted, so this screen never rejects a side.
            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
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

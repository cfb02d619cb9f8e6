using System.Windows.Forms;

using lib.ui.control;
using lib.client;
using lib.client.Business.Proxy;

using lib.util;

using obmeno.common;
using obmeno.order;

namespace obmeno.ui.sp.client
{
    /// <summary>
    /// For CYVEVEX
    /// </summary>
    public class ViewSPOrderInputCYVEVEX : ViewSPOrderInput
    {
        #region [ Function ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewSPOrderInputCYVEVEX()
            : base()
        {
            // Builds this variant's designer controls on top of the ones the base constructor
            // already created.
            InitializeComponent();
        }
        #endregion

        #region [ Override Function ]
        /// <summary>
        /// Initialize UI
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();

            // This variant hides the close-all menu item, so it must run after base.initializeUI()
            // or the base setup could make it visible again.
            this.miCloseAll.Visible = false;
        }
        #endregion

        #region [ Dispose ]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Base disposal runs last, after this class has released its own designer components.
            base.Dispose(disposing);
        }
        #endregion

        #region [ Component Designer generated code ]
        /// <summary>
        /// This method is used by the GUI designer to put UI items here.
        /// Don't use code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.miCloseAll = new System.Windows.Forms.MenuItem();
            // 
            // miCloseAll
            // 
            this.miCloseAll.Text = "=SP.OrderInput.CloseAll";
        }

        private System.Windows.Forms.MenuItem miCloseAll;
        #endregion
    }
}

using System.Windows.Forms;

using lib.ui.control;

using obmeno.common;

namespace obmeno.ui.sp.client
{
    /// <summary>
    /// For IXRIVEX
    /// </summary>
    public class ViewSPOrderQuickInputIXRIVEX : ViewSPOrderQuickInput
    {
        #region [ Function ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewSPOrderQuickInputIXRIVEX()
            : base()
        {
            // Builds this variant's designer controls after the base constructor has finished.
            InitializeComponent();
        }
        #endregion

        #region [ Override Function ]
        /// <summary>
        /// This override only calls the base, so the caption buttons are the same as on the base
        /// quick input form.
        /// </summary>
        public override void addCaptionButton()
        {
            base.addCaptionButton();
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
        }
        #endregion
    }
}

/*
 * Order input variant that changes only form-level designer settings. The client area becomes 1414
 * by 866 pixels, the minimize box is enabled, and the form name is set. initializeUI defers to the
 * base, and disposal frees the designer container before the base cleanup.
 */
using System.Windows.Forms;
using lib.client;
using lib.ui.control;
using lib.util;
using obmeno.common;
using obmeno.order;

namespace obmeno.ui.sp.client
{
    /// <summary>
    /// Order input
    /// </summary>
    public class ViewSPOrderInputSELVINEX : ViewSPOrderInput
    {
        #region [ Function ]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewSPOrderInputSELVINEX()
            : base()
        {
            // Runs after the base constructor, so the size and minimize settings assigned here
            // replace whatever the base constructor assigned.
            InitializeComponent();
        }
        #endregion

        #region [ Override Function ]
        /// <summary>
        /// Initialize UI
        /// </summary>
        public override void initializeUI()
        {
            // Only the base initialization runs, so the settings from the designer setup are left
            // as they are.
            base.initializeUI();
        }
        #endregion

        #region [ Dispose ]
        /// <summary>
        /// Releases the designer container when disposing and present, then hands off to the base.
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
        #endregion

        #region [ Component Designer generated code ]
        #region [ InitializeComponent ]
        /// <summary>
        /// コンポーネント デザイナ生成コード
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewSPOrderInputSELVINEX
            // 
            this.ClientSize = new System.Drawing.Size(1414, 866);
            this.MinimizeBox = true;
            this.Name = "ViewSPOrderInputSELVINEX";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}

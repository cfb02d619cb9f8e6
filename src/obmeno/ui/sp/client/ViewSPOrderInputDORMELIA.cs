using System.Windows.Forms;

using lib.ui.control;

using obmeno.common;

namespace obmeno.ui.sp.client
{
    /// <summary>
    /// For DORMELIA
    /// </summary>
    public class ViewSPOrderInputDORMELIA : ViewSPOrderInput
    {
        #region [ Function ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewSPOrderInputDORMELIA()
            : base()
        {
            // This variant adds no overrides, so it behaves like the base order input form apart
            // from its own designer setup.
            InitializeComponent();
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

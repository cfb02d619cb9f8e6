/*
 * Order input variant whose UI initialization, order sending, condition reset and form key
 * handling each forward straight to the base implementation. Its behavior therefore follows the
 * base order input view. The designer setup adds no controls, and disposal frees the designer
 * container before the base cleans up.
 */
using System.Windows.Forms;

using lib.ui.control;
using lib.client;

using obmeno.common;
using obmeno.order;

namespace obmeno.ui.sp.client
{
    /// <summary>
    /// For IXRIVEX
    /// </summary>
    public class ViewSPOrderInputIXRIVEX : ViewSPOrderInput
    {
        #region [ Function ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewSPOrderInputIXRIVEX()
            : base()
        {
            // Runs after the base constructor has built the form, and adds nothing to it.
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
        }

        private void setSingleCacc()
        {
        }

        protected override void sendOrder()
        {
            base.sendOrder();
        }

        /// <summary>
        /// The validation flag is passed through unchanged, so validation during a reset behaves as
        /// in the base.
        /// </summary>
        protected override void resetCondition(bool a_validate)
        {
            base.resetCondition(a_validate);
        }

        /// <summary>
        /// Key events reach the base handler unmodified, so the base key handling stays in effect
        /// for this form.
        /// </summary>
        protected override void onFormKeyDown(KeyEventArgs e)
        {
            base.onFormKeyDown(e);
        }
        #endregion

        #region [ Dispose ]
        /// <summary>
        /// The container is disposed only on the managed path and only when it exists. Base
        /// disposal follows in every case.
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

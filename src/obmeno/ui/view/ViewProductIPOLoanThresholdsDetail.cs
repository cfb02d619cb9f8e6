/*
 * Detail view for IPO loan thresholds whose rows are edited through
 * ViewProductIPOLoanThresholdsDetailInput, supplied by createInputView. It declares its own
 * components container and disposes it when one is present.
 */
using System.ComponentModel;
using lib.ui.appform;

namespace obmeno.ui.view
{
    public partial class ViewProductIPOLoanThresholdsDetail : UIDetailInputView
    {
        public ViewProductIPOLoanThresholdsDetail()
        {
            InitializeComponent();
        }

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

        #region Component Designer generated code
        /// <summary>
        /// Stays null unless something assigns it, in which case Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
           
        }
        #endregion

        protected override UIDetailDataRowInputView createInputView()
        {
            return new ViewProductIPOLoanThresholdsDetailInput();
        }
    }
}

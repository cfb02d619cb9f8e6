using System.ComponentModel;
using lib.ui.appform;
using obmeno.ui.view;

namespace obmeno.ui.view
{
    public partial class ViewProductIPOGroupQuotaDetail : UIDetailInputView
    {
        public ViewProductIPOGroupQuotaDetail()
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
           
        }
        #endregion

        /// <summary>
        /// The generic detail view hosts this input panel for editing one group-quota row.
        /// </summary>
        protected override UIDetailDataRowInputView createInputView()
        {
            return new ViewProductIPOGroupQuotaDetailInput();
        }
    }
}

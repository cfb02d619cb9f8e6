/*
 * Pairs a detail window for IPO client groups with its input panel. The outer view sets its size
 * and title, and createInputView returns a new ViewProductIPOClientGroupDetailInput, which sets
 * its own slightly smaller size and the same title.
 */
using lib.ui.appform;

namespace obmeno.ui.view
{
    public class ViewProductIPOClientGroupDetail : UIDetailInputView
    {
	
        public ViewProductIPOClientGroupDetail()
            : base()
        {
            InitializeComponent();
        }	

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.SuspendLayout();
			//
			// ViewProductIPOClientGroupDetail
			//
            this.ClientSize = new System.Drawing.Size(584, 321);
			this.Name = "ViewProductIPOClientGroupDetail";
			this.Text = "IPO Client Group Detail ";
			this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds a new input panel on every call.
        /// </summary>
        protected override UIDetailDataRowInputView createInputView()
        {
            return new ViewProductIPOClientGroupDetailInput();
        }
    }

    /// <summary>
    /// Input panel built by ViewProductIPOClientGroupDetail.createInputView.
    /// </summary>
    public class ViewProductIPOClientGroupDetailInput : UIDetailDataRowInputView
    {
	
        public ViewProductIPOClientGroupDetailInput()
            : base()
        {
            InitializeComponent();
        }	

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.SuspendLayout();
			//
			// ViewProductIPOClientGroupDetailInput
			//
            this.ClientSize = new System.Drawing.Size(556, 320);
			this.Name = "ViewProductIPOClientGroupDetailInput";
			this.Text = "IPO Client Group Detail ";
			this.ResumeLayout(false);

        }

        private void uiNumericTextBox1_TextChanged(object sender, System.EventArgs e)
        {
        }
    }
}

/*
 * Detail window sized 584 by 361 and titled for CACC-SMD ID details; createInputView supplies the
 * input area it shows.
 */
using System.Drawing;
using System.Windows.Forms;
using lib.ui.appform;

namespace obmeno.ui.view
{
    public class ViewCaccSmpIdDetail : UIDetailInputView
    {

        public ViewCaccSmpIdDetail()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new ViewCaccSmpIdDetailInput on every call.
        /// </summary>
        protected override UIDetailDataRowInputView createInputView()
        {
            return new ViewCaccSmpIdDetailInput();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ViewCaccSmpIdDetail
            //
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Name = "ViewCaccSmpIdDetail";
            this.Text = "CACC-SMD ID Details";
            this.ResumeLayout(false);
        }
    }
}

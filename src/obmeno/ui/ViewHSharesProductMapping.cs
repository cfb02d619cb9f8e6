/*
 * Form view derived from UIControlFormView whose constructor runs InitializeComponent and which
 * declares a handler that takes UIDataSetControlDataSetCancelEventArgs for the data set's
 * save-before event.
 */
using lib.ui.appform;

namespace obmeno.ui
{
    public class ViewHSharesProductMapping : lib.ui.appform.UIControlFormView {

        public ViewHSharesProductMapping() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e) {
        }

        private void InitializeComponent() {
        }
    }
}

/*
 * Form view derived from UIControlFormView; construction and component setup do nothing, and
 * disposal passes straight to the base class.
 */
using lib.ui.appform;
using lib.util;

namespace obmeno.ui
{
    public class ViewFIXSessions : lib.ui.appform.UIControlFormView {

        public ViewFIXSessions() {
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
        }
    }
}

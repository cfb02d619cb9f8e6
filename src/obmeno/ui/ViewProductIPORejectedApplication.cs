/*
 * Form view derived from UIControlFormView that can be built with or without a mode string. It
 * declares data-set open, save, commit-save and clear handlers, a broadcast message handler and a
 * timer. It also declares releaseIPOHold and acknowledgeIPO, each of which takes an id string and
 * a list. Nullable reference annotations are enabled for the whole file.
 */
#nullable enable

using System.Collections;
using System.Data;

namespace obmeno.ui
{
    public class ViewProductIPORejectedApplication : lib.ui.appform.UIControlFormView {

        public ViewProductIPORejectedApplication() {
        }

        public ViewProductIPORejectedApplication(string a_mode) {
        }

        protected override void Dispose(bool disposing) { base.Dispose(disposing); }

        private void InitializeComponent() {}

        private void datasetControl_DataSetOpenBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e) {}

        private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e) {}
        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e) {}

        public override void initializeUI() {
        }

        private void datasetControl_DataSetSaveBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e) {}

        private void btnInfo_Click(object sender, System.EventArgs e) {}

        private void btnReleaseHold_Click(object sender, System.EventArgs e) {}

        /// <summary>
        /// When only a message is passed, a_param is an empty array because of the params modifier.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param) {
        }

        private void datasetControl_DataSetCommitSaveBefore(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e) {}

        private void ViewProductIPOApplication_BeforeExit(object sender, System.ComponentModel.CancelEventArgs e) {}

        private void viewIPOApp_Load(object sender, System.EventArgs e) {}

        /// <summary>
        /// Receives BroadcastReceiverEventArgs from a lib.streaming receiver.
        /// </summary>
        private void receiver_MessageReceived(object sender, lib.streaming.BroadcastReceiverEventArgs e) {
        }

        /// <summary>
        /// Takes an id string and an IList, the same shape acknowledgeIPO takes, so both receive a
        /// list of entries under one id.
        /// </summary>
        private void releaseIPOHold(string a_ipo_id, IList a_release_list) {
        }

        private void refreshGrid() {}

        private void updateAvailLoan(DataTable a_table) {}

        private void viewIPOApp_DataRowValuesChanged(object sender, System.EventArgs e) {}

        private void acknowledgeIPO(string a_ipo_id, IList l_ack_list) {}

        private void restoreGridSelection(string a_client_acc_id) {}

        private void timer1_Tick(object sender, System.EventArgs e) {
        }

        private string getRole(string a_mode) {
            return default;
        }

        /// <summary>
        /// Takes the application table and a mode string, the same kind of value that the mode
        /// constructor and getRole receive.
        /// </summary>
        private void filterApp(DataTable a_tableApp, string a_mode) {
        }

        private void btnIPOAppFilter_Click(object sender, System.EventArgs e) {
        }
    }
}

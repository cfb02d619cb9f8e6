/*
 * Function form view derived from UIFunctionFormView that can be built with or without a role
 * string. It publishes a BeforeApprove event and declares release, reject, refresh, timer, filter,
 * row-click, and grid loading and formatting handlers. Settings pass to and from the base class
 * through the overridden getMiscSettings and setMiscSettings pair, and retrieval conditions go
 * through a protected virtual hook.
 */
namespace obmeno.ui
{
    public partial class ViewHoldProductReleaseApproval : lib.ui.form.UIFunctionFormView {
        /// <summary>
        /// Handlers take the nested TransactionCancelEventArgs, which is a CancelEventArgs, so a
        /// subscriber can set Cancel to true to signal cancellation to whatever raises
        /// BeforeApprove.
        /// </summary>
        public delegate void TransactionCancelEventHandler(object sender, TransactionCancelEventArgs e);

        /// <summary>
        /// Has no subscribers until one is added, so code that raises it needs a null check.
        /// </summary>
        public event TransactionCancelEventHandler BeforeApprove;

        public ViewHoldProductReleaseApproval() {
        }

        public ViewHoldProductReleaseApproval(string a_role) {
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
        }

        public override void initializeUI() {
        }

        protected virtual void initRetreiveCondition(lib.data.ParameterRow a_param, lib.data.SqlParameterRow a_sql_param) {
        }

        public override void setMiscSettings(string a_setting) {
        }

        protected System.Collections.IList getSelectedRows() {
            return null;
        }

        public override string getMiscSettings() {
            return default;
        }

        protected void refreshScreen() {
        }

        private void btnRefresh_Click(object sender, System.EventArgs e) {
        }

        private void btnRelease_Click(object sender, System.EventArgs e) {
        }

        protected lib.ui.control.UIGrid grid {
            get {
                return default;
            }
        }

        private void btnReject_Click(object sender, System.EventArgs e) {
        }

        private void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
        }

        private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
        }

        private void taskFilter_ActionPerformed(object sender, System.EventArgs e) {
        }

        private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        }

        private void timer_Tick(object sender, System.EventArgs e) {
        }

        public class Setting {
            public Setting() {
            }
        }

        /// <summary>
        /// Adds nothing beyond CancelEventArgs, so Cancel starts out false.
        /// </summary>
        public class TransactionCancelEventArgs : System.ComponentModel.CancelEventArgs {
            public TransactionCancelEventArgs() {
            }
        }
    }
}

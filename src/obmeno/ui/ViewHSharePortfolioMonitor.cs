/*
 * Function form view derived from UIFunctionFormView that can be built with or without a role
 * string. It exchanges its saved settings with the base class through the overridden
 * getMiscSettings and setMiscSettings pair. It also declares handlers for refresh, timer ticks,
 * filtering, row clicks, exchange changes and product-code keys.
 */
using System.Collections;

namespace obmeno.ui
{
    public class ViewHSharePortfolioMonitor : lib.ui.form.UIFunctionFormView {
        public ViewHSharePortfolioMonitor() {
        }

        public ViewHSharePortfolioMonitor(string a_role) {
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
        }

        public override void initializeUI() {
        }

        /// <summary>
        /// Receives both a ParameterRow and a SqlParameterRow, and because it is protected virtual,
        /// a subclass can override it to set its own retrieval conditions.
        /// </summary>
        protected virtual void initRetreiveCondition(lib.data.ParameterRow a_param, lib.data.SqlParameterRow a_sql_param) {
        }

        public override void setMiscSettings(string a_setting) {
        }

        protected IList getSelectedRows() {
            return null;
        }

        public override string getMiscSettings() {
            return default;
        }

        protected void refreshScreen() {
        }

        private void btnRefresh_Click(object sender, System.EventArgs e) {
        }

        protected lib.ui.control.UIGrid grid {
            get {
                return default;
            }
        }


        private void taskFilter_ActionPerformed(object sender, System.EventArgs e) {
        }

        private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        }

        private void timer_Tick(object sender, System.EventArgs e) {
        }

        private void txtExchange_ValueChanged(object sender, System.EventArgs e) {
        }

        private void txtProductCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        }

        private void setDefaultFocus() {
        }

        public class Setting {
            public Setting() {
            }
        }

        public class TransactionCancelEventArgs : System.ComponentModel.CancelEventArgs {
            public TransactionCancelEventArgs() {
            }
        }
    }
}

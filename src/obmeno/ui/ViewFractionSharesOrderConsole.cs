/*
 * Function form view derived from UIFunctionFormView that declares paired row-loading,
 * row-formatting and filter handlers for two Janus GridEX grids, gridClientTrades and
 * gridHouseTrades. It also declares search, allocate, send, notification and Excel export actions.
 * Helpers pass data around as DataTable objects: the key builders read either a DataRow or a
 * UIGridRow, and the export helpers take a table plus a column list string.
 */
using System.Data;

namespace obmeno.ui
{
    public class ViewFractionSharesOrderConsole : lib.ui.form.UIFunctionFormView {
        public ViewFractionSharesOrderConsole() {
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
        }

        /// <summary>
        /// Public entry point that takes a flag and a product id, the same two values the filtered
        /// getSelectedClientOrderRows overload accepts, though in the opposite order.
        /// </summary>
        public void retreiveTrades(string a_bs_flag, string a_product_id) {
        }

        private DataTable SummarizeClientTable(DataTable a_clientTable) {
            return default;
        }

        public override void initializeUI() {
        }

        /// <summary>
        /// Key builders come in pairs: getKey and getHtKey read a DataRow, while getGridKey and
        /// getHtGridKey read a UIGridRow, so a key can be formed either from table data or from a
        /// grid row.
        /// </summary>
        private string getKey(DataRow a_row) {
            return default;
        }

        private string getGridKey(lib.ui.control.UIGridRow a_row) {
            return default;
        }

        private string getHtKey(DataRow a_row) {
            return default;
        }

        private string getHtGridKey(lib.ui.control.UIGridRow a_row) {
            return default;
        }

        private object[] getKeyArray(DataRow a_row) {
            return default;
        }

        /// <summary>
        /// When it is called with only the message, a_param is an empty array rather than null,
        /// because of the params modifier.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param) {
        }

        private void ViewFractionSharesOrderConsole_Load(object sender, System.EventArgs e) {
        }

        private void gridClientTrades_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
        }

        private void gridClientTrades_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
        }

        private void gridClientTrades_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        private void gridHouseTrades_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
        }

        private void gridHouseTrades_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
        }

        private void gridHouseTrades_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        private void ViewFractionSharesOrderConsole_BeforeExit(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        private void tbExportExcel_ActionPerformed(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// The separator is a char array, so a column list may use more than one delimiter
        /// character.
        /// </summary>
        private bool columnNameExists(string a_column_list, string a_column_name, char[] a_separator) {
            return false;
        }

        public void exportExcelVisible(string a_excel_file) {
        }

        private string GetExcelVisibleCols(DataTable a_table, string a_col_list) {
            return default;
        }

        private DataTable convertDataTableDateTimeToString(DataTable a_table) {
            return default;
        }

        private DataTable getDataTableVisible(DataTable a_table, string a_visible_columns) {
            return default;
        }

        private DataTable getSelectedClientOrderRows() {
            return default;
        }

        /// <summary>
        /// Overload of the parameterless version that also takes a product id and a flag.
        /// </summary>
        private DataTable getSelectedClientOrderRows(string a_product_id, string a_bs_flag) {
            return default;
        }

        private DataTable getSelectedHouseOrderRows() {
            return default;
        }

        private void searchOrders() {
        }

        private void resetColumnsVisible() {
        }

        private void gridClientTrades_RowClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        }

        private void btnSearch_Click(object sender, System.EventArgs e) {
        }

        private void btnAlloc_Click(object sender, System.EventArgs e) {
        }

        private void btnSend_Click(object sender, System.EventArgs e) {
        }

        private void btnNotification_Click(object sender, System.EventArgs e) {
        }

        public class TradeInfo {
            public TradeInfo() {
            }
        }
    }
}

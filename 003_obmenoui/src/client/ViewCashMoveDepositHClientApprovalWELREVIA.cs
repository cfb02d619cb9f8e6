using lib.data;
using lib.util;
using obmeno.ui.client;

namespace obmeno.ui.client
{
    /// <summary>
    /// Deposit approval view that supplies its own retrieve condition to the shared approval base.
    /// </summary>
    public class ViewCashMoveDepositHClientApprovalWELREVIA : ViewCashMoveDepositApproval
    {
        public ViewCashMoveDepositHClientApprovalWELREVIA()
        {
        }

        /// <summary>
        /// Adds this client's filter to the query parameters; does nothing here.
        /// </summary>
        protected override void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}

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
        /// Lists the deposits awaiting approval, as the base does; this client adds no filter of its own.
        /// </summary>
        protected override void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
        {
            base.initRetreiveCondition(a_param, a_sql_param);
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

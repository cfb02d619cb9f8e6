/*
 * Limits the inherited cash-move approval screen to moves with status FOR_APPROVAL, keyed by the
 * withdraw-detail status parameter. Construction and disposal defer to the base class.
 */
using lib.rpc;
using lib.ui;
using lib.ui.appform;
using System.Windows.Forms;


namespace obmeno.ui
{
	public class ViewCashMoveWithdrawApproval : ViewCashMoveApproval
    {
        public ViewCashMoveWithdrawApproval()
            : base()
        {
        }

        /// <summary>
        /// The value row holds FOR_APPROVAL and the SQL row holds the SP-qualified status column,
        /// both under the same key.
        /// </summary>
        protected override void initRetreiveCondition(lib.data.ParameterRow a_param, lib.data.SqlParameterRow a_sql_param)
        {
            a_param.setValue(ViewCashWithdrawDetail.PRM_SETT_STAT, "FOR_APPROVAL");
            a_sql_param.setValue(ViewCashWithdrawDetail.PRM_SETT_STAT, "SP."+ViewCashMoveApprovalDetail.ColCashMoveStatus);
        }

        #region Component Designer generated code


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            // none
        }

        #endregion
    }
}

/*
 * Limits the inherited cash-move approval screen to moves with status REJECTED through the
 * retrieval-condition override; everything else defers to the base class.
 */
using lib.data;
using lib.data.garteto.master;
using lib.data.ui;
using lib.rpc;
using lib.ui;
using lib.ui.appform;
using lib.ui.events;
using System.Windows.Forms;


namespace obmeno.ui
{
    public class ViewCashMoveRejectApproved : ViewCashMoveApproval
    {

        public ViewCashMoveRejectApproved()
            : base()
        {
           
        }

        /// <summary>
        /// Sets the status value and, under the same parameter key, the SP-qualified status column
        /// it is matched against.
        /// </summary>
        protected override void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
        {
            a_param.setValue(ViewCashWithdrawDetail.PRM_SETT_STAT, "REJECTED");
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

        }

        #endregion
    }
}

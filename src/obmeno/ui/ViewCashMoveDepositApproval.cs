/*
 * Limits the inherited cash-move approval screen to moves whose status is FOR_APPROVAL by
 * overriding its retrieval-condition hook. The constructor and disposal only defer to the base
 * class.
 */
using lib.data.garteto.master;
using lib.rpc;
using lib.ui;
using lib.ui.appform;
using System.Windows.Forms;


namespace obmeno.ui
{
    public class ViewCashMoveDepositApproval : ViewCashMoveApproval
    {

        public ViewCashMoveDepositApproval()
            : base()
        {
           
        }

        /// <summary>
        /// Fills two parallel parameter sets: the plain row carries the status value, and the SQL
        /// row carries the column that value is compared with.
        /// </summary>
        protected override void initRetreiveCondition(lib.data.ParameterRow a_param, lib.data.SqlParameterRow a_sql_param)
        {
            a_param.setValue(ViewCashMoveApprovalDetail.PRM_SETT_STAT, "FOR_APPROVAL");
            // The column is qualified with the SP alias, giving "SP." followed by the status
            // column name.
            a_sql_param.setValue(ViewCashMoveApprovalDetail.PRM_SETT_STAT, "SP."+ViewCashMoveApprovalDetail.ColCashMoveStatus);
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

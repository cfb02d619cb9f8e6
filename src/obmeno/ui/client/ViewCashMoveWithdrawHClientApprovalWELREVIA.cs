using lib.util;
using lib.data;
using obmeno.ui.client;

namespace obmeno.ui.client
{
	/// <summary>
	/// Withdrawal approval view with its own retrieve condition.
	/// </summary>
	public class ViewCashMoveWithdrawHClientApprovalWELREVIA : ViewCashMoveWithdrawApproval
	{
		public ViewCashMoveWithdrawHClientApprovalWELREVIA()
		{
		}

		/// <summary>
		/// Builds the query filter for withdrawals: those awaiting approval, as the base does.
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

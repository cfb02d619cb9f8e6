namespace obmeno.ui
{
	/// <summary>
	/// Keys of a cash movement under approval: the retrieve parameter of its settlement status and
	/// the column that holds it by name (FOR_APPROVAL, APPROVED, REJECTED).
	/// </summary>
	public class ViewCashMoveApprovalDetail
	{
		public const string PRM_SETT_STAT = "sett_stat";
		public const string ColCashMoveStatus = "sett_stat";
	}
}

namespace obmeno.ui
{
	/// <summary>
	/// Keys of a cash withdrawal: the retrieve parameter of its settlement status.
	/// </summary>
	public class ViewCashWithdrawDetail
	{
		public const string PRM_SETT_STAT = "sett_stat";
	}
}

namespace obmeno.common.constant
{
	/// <summary>The columns of the client cash movements (cacc_cash_move).</summary>
	public class CaccCashMoveTable
	{
		public const string ID = "id";
		public const string REMARK = "remark";
	}
}

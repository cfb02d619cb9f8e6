namespace obmeno.common.constant
{
	/// <summary>The columns of the client cash movements (cacc_cash_move).</summary>
	public class CaccCashMoveTable
	{
		public const string ID = "id";
		public const string REMARK = "remark";
		/// <summary>The approval of the movement: 0 while it waits for one.</summary>
		public const string STATUS = "approve_status";
		/// <summary>The business unit of the movement.</summary>
		public const string _B_BSNO = "b_bsno";
		/// <summary>The message batch the movement was sent in.</summary>
		public const string PLT_HEADER = "plt_header";
	}
}

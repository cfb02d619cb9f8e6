namespace lib.impl
{
	/// <summary>The classes of data the approvals retrieve and record, and the actions on them; a class's data comes back as a table of its name.</summary>
	public class SecConsts
	{
		public const string CLASS_CASH_MOVE_APPROVAL_EXTEND_INFO = "ViewCashMove";
		public const string CLASS_CASH_MOVE_DEPOSIT_INFO = "CashMoveDepositInfo";
		public const string ACTION_RETRIEVE = "retrieve";
		public const string ACTION_APPROVE = "approve";
	}
}

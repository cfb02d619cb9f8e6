namespace mts.permission
{
	/// <summary>
	/// The roles that act on securities fund transactions awaiting approval.
	/// </summary>
	public class SecFundApproval
	{
		public class Role
		{
			/// <summary>The supervisor of the bank transactions.</summary>
			public const string BankTrxSupervisor = "SecFundApproval.BankTrxSupervisor";
		}
	}
}

namespace mts.permission
{
	/// <summary>
	/// The roles that act on bank fund transactions awaiting approval.
	/// </summary>
	public class FundApproval
	{
		public class Role
		{
			/// <summary>The supervisor of the bank transactions.</summary>
			public const string BankTrxSupervisor = "FundApproval.BankTrxSupervisor";
		}
	}
}

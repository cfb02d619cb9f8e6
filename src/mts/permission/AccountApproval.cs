namespace mts.permission
{
	/// <summary>
	/// The roles that act on bank account transactions awaiting approval.
	/// </summary>
	public class AccountApproval
	{
		public class Role
		{
			/// <summary>The supervisor of the bank transactions.</summary>
			public const string BankTrxSupervisor = "AccountApproval.BankTrxSupervisor";
		}
	}
}

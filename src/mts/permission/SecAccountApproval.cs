namespace mts.permission
{
	/// <summary>
	/// The roles that act on securities account transactions awaiting approval.
	/// </summary>
	public class SecAccountApproval
	{
		public class Role
		{
			/// <summary>The supervisor of the bank transactions.</summary>
			public const string BankTrxSupervisor = "SecAccountApproval.BankTrxSupervisor";
		}
	}
}

namespace lib.util.constant
{
	/// <summary>States of an account as the JSON web client's "personal" data gives them.</summary>
	public enum e_account_state
	{
		ACTIVE = 1
	}
}

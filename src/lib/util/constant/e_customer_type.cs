namespace lib.util.constant
{
	/// <summary>Customer types of the user information ids (ClientRequest.p_ids_userinfo).</summary>
	public enum e_customer_type
	{
		FIRST_RALDEREL_RETAIL = 1
	}
}

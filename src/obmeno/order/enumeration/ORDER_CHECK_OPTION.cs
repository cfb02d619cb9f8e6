namespace obmeno.order.enumeration
{
	/// <summary>
	/// The checks an order entry may ask the user to confirm before sending (the credit check
	/// dialog imports it statically); no caller names a value yet.
	/// </summary>
	public enum ORDER_CHECK_OPTION
	{
	}
}

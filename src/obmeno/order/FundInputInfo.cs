using System;


namespace obmeno.order
{
	/// <summary>
	/// A fund subscription or redemption as it is entered, handed to ViewFundConfirmation.setOrder.
	/// </summary>
	[Serializable]
	public class FundInputInfo
	{
	}
}

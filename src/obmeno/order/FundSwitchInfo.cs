using System;


namespace obmeno.order
{
	/// <summary>
	/// A fund switch (redeem one fund, subscribe another) as it is entered, handed to ViewFundSwitchConfirmation.setOrder.
	/// </summary>
	[Serializable]
	public class FundSwitchInfo
	{
	}
}

using System;

namespace obmeno.ui
{
	/// <summary>
	/// The trade allocation action set for a client account (see ViewCaccTradeAllocAction), as
	/// the allocation screens look it up per account; null where the account has none.
	/// </summary>
	public class TradeAllocationAction
	{
	}
}

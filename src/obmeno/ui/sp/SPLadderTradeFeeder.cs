using System;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The quote source of one ladder trade contract; the ladder reads its decimal denominator
	/// through it. No caller reads a member of it yet.
	/// </summary>
	public class SPLadderTradeFeeder
	{
	}
}

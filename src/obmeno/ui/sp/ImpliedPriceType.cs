using System;

namespace obmeno.ui.sp
{
	/// <summary>
	/// Which implied prices the ladder trade shows (setImpliedPrices). No caller names a value yet.
	/// </summary>
	public enum ImpliedPriceType
	{
	}
}

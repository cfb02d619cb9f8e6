using System;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The validity codes of SP orders (two characters; the SP validity list, lookup SP_ORDER_VALIDITY,
	/// shows each as the second word of its text).
	/// </summary>
	public class OrderValidity
	{
		public const string Day = "DY";
		public const string GoodTillDate = "GD";
		public const string GoodTillCancel = "GC";
	}
}

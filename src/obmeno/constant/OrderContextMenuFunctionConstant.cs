
namespace obmeno.constant
{
	/// <summary>
	/// The function keys of the order context menu items.
	/// </summary>
	public static class OrderContextMenuFunctionConstant
	{
		public const string ACTION_SETTLE_LEFT_CUT_FUND_ORDER = "ACTION_SETTLE_LEFT_CUT_FUND_ORDER";
	}
}

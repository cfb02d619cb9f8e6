
namespace obmeno.constant
{
	/// <summary>
	/// What a manage-order request asks of an order: approve it with no reason, or start its stop loss.
	/// </summary>
	public enum ManageOrdersMethod
	{
		approveNoReason,
		startSL
	}
}

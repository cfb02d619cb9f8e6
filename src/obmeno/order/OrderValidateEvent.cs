namespace obmeno.order
{
	/// <summary>
	/// Attached to an order while the screen checks it before the save (OrderInputInfo.ev_validate);
	/// a check that fails sets cancel and the order is not sent.
	/// </summary>
	public class OrderValidateEvent
	{
		public bool cancel;
	}
}

namespace lib.client
{
	/// <summary>
	/// Whether an order's sequence (its place in the exchange's queue) is active; while it is, only
	/// the order's sizes can change.
	/// </summary>
	public class SequenceAddr
	{
		public bool IsActive;
	}
}

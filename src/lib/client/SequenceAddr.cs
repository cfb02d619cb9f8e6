using System.Collections.Generic;

namespace lib.client
{
	/// <summary>
	/// Whether an order's sequence (its place in the exchange's queue) is active; while it is, only
	/// the order's sizes can change. AddInfo keeps values saved with the sequence by name.
	/// </summary>
	public class SequenceAddr
	{
		public bool IsActive;
		public Dictionary<string, object> AddInfo = new Dictionary<string, object>();
	}
}

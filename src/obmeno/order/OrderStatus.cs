namespace obmeno.order
{
	/// <summary>
	/// The status codes of an order (column order_status); the journal settings also name their columns after them.
	/// </summary>
	public class OrderStatus
	{
		public const string New = "N";
		public const string Queuing = "U";
		public const string Queued = "Q";
		public const string PartialExec = "P";
		public const string FullyExec = "F";
		public const string Cancelled = "C";
		public const string Rejected = "R";
		public const string WaitForApprove = "W";
		public const string Processing = "S";
		public const string Error = "E";

		/// <summary>The statuses of an order that can still trade, be amended or be cancelled.</summary>
		public static bool isOutstanding(string a_status)
		{
			return a_status == New || a_status == Queuing || a_status == Queued || a_status == PartialExec || a_status == WaitForApprove || a_status == Processing;
		}
	}
}

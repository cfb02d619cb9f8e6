namespace obmeno.order
{
	/// <summary>
	/// The status of an amendment that waits for approval.
	/// </summary>
	public class AmendStatus
	{
		public const string WaitForApprove = "W";
		public const string Rejected = "R";
	}
}

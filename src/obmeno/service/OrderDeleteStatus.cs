namespace obmeno.service
{
	/// <summary>The state of an order's cancel request: rejected when the exchange refused it.</summary>
	public class OrderDeleteStatus
	{
		public const char Rejected = 'R';
	}
}

namespace obmeno.service
{
	/// <summary>The quantity type of an SP order: whole lots, or odd lots (of a top bill).</summary>
	public class OrderQtyType
	{
		public const int Normal = 0;
		public const int OddThed = 1;
		public const int OddOdThOd = 2;
	}
}

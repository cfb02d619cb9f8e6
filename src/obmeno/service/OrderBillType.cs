namespace obmeno.service
{
	/// <summary>The bill type of an SP order: a normal bill or a top (odd lot) bill.</summary>
	public class OrderBillType
	{
		public const int Normal = 0;
		public const int Top = 1;
	}
}

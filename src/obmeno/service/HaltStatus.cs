namespace obmeno.service
{
	/// <summary>The status of a product whose trading is halted (product status column).</summary>
	public class HaltStatus
	{
		public const string StatusTradeHalt = "H";
	}
}

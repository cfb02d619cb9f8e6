namespace obmeno.order
{
	/// <summary>Flag codes of the condition list: the blank entry shown before a receipt order's flag is chosen.</summary>
	public class FlagOrderCode
	{
		public const string NULLFLAG_WHITE = "";
	}
}

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Data type codes of the feed's field table: UNDEFINED as MsgDataTypeF gives it.</summary>
	public class AYI
	{
		public const int UNDEFINED = (int)MsgDataTypeF.UNDEFINED;
	}
}

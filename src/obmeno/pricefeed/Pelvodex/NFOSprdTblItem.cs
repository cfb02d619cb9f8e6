namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Byte offsets of the fields of a spread table item (4 byte lower, 4 byte upper, 4 byte spread, as SprdTblItem.toByte writes them).</summary>
	public enum NFOSprdTblItem
	{
		LOWER = 0,
		UPPER = 4,
		SPRD = 8,
	}
}

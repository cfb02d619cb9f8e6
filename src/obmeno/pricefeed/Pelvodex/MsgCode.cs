namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// Message codes the codec classes stamp on what they encode. No file gives their values: these are the project's own, distinct.
	/// </summary>
	public enum MsgCode : byte
	{
		BCHART_S = 0x61,
		LCHART_S = 0x62,
		LCHART_V = 0x63,
		LINK = 0x64,
		SPRDTBL = 0x65,
	}
}

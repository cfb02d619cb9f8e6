namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Limits of the transport protocol.</summary>
	public class TransProtConst
	{
		/// <summary>Longest content of an SLine (its length is a two-byte count). No file gives the value: the project's own.</summary>
		public const int LEN_MAX_SLINE_CONTENT = 1024;
	}
}

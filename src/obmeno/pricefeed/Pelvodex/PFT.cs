namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The type code reported for a field of undefined type. No file gives its value: the project's own, outside the type codes.</summary>
	public class PFT
	{
		public const int ERR = -1;
	}
}

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Keys of the session messages a gateway link logs on with. No file gives them: the project's own.</summary>
	public class ClientSessionMessage
	{
		public const string KEY__COUNTRY_CODE = "cc";
	}
}

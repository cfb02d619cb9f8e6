namespace lib.convert
{
	/// <summary>
	/// The answer of a single-sign-on server, read from its XML reply.
	/// </summary>
	public class SSOResponse
	{
		public string errorMsg;
		public string key;
	}
}

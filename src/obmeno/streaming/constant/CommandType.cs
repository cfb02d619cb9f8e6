namespace obmeno.streaming.constant
{
	/// <summary>
	/// The commands sent to the streaming server.
	/// </summary>
	public static class CommandType
	{
		/// <summary>Asks the server to check (and join again) the client's room of a module.</summary>
		public const string APPX_CHECKROOM = "CHECKROOM";
	}
}

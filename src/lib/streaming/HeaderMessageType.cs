namespace lib.streaming
{
	/// <summary>What the body of a HeaderMessage holds: text or bytes.</summary>
	public enum HeaderMessageType
	{
		TYPE_STRING = 0,
		TYPE_BINARY = 1
	}
}

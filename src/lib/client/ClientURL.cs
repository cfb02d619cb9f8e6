namespace lib.client
{
	/// <summary>The kind of server address a message of the JSON web client concerns.</summary>
	public enum ClientURL
	{
		HTTP
	}
}

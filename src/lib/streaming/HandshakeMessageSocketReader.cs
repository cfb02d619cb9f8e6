namespace lib.streaming
{
	/// <summary>Reads the handshake messages of the feed gateway: data messages of the handshake link.</summary>
	public class HandshakeMessageSocketReader : DataMessageSocketReader
	{
	}
}

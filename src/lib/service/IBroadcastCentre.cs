using lib.streaming;

namespace lib.service
{
	/// <summary>
	/// The server's broadcast centre: sends a streaming message to every connected client.
	/// </summary>
	public interface IBroadcastCentre
	{
		void sendMsg(StreamingMessage a_message);
	}
}

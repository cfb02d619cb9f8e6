using obmeno.pricefeed.Pelvodex.packetDefinition;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The keep-alive a gateway link sends its host: a heartbeat packet with no body.</summary>
	public class KeepAliveMessage
	{
		public byte[] encode()
		{
			return new BinPacket(PacketDefinition.ST_PKT_HEARTBEAT, new byte[0]).packet;
		}
	}
}

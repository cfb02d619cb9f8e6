namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>A packet cut from the bytes of a gateway link (BinPacketFactory.parse).</summary>
	public interface IBinPacket
	{
		ushort PacketType { get; }
		byte[] PacketBinary { get; }
	}
}

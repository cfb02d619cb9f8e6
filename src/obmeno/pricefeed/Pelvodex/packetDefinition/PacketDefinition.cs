namespace obmeno.pricefeed.Pelvodex.packetDefinition
{
	/// <summary>
	/// Packet types of the links between the feed gateways (BinPacket.packetType). No file gives their values: these are the
	/// project's own, distinct.
	/// </summary>
	public class PacketDefinition
	{
		public const ushort ST_PKT_HEARTBEAT = 1;
		public const ushort ST_PKT_SYS_CTRL = 2;
		public const ushort PKT_BUY_BACK_PRICE = 3;

		/// <summary>Packet types of the kick-out link.</summary>
		public class PKT_TYPE
		{
			public const ushort KICK_OUT = 100;
		}
	}
}

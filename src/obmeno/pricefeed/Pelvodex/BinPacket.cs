using System;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// A packet of the feed gateway as it travels between gateways: a two-byte length, a two-byte packet type, then the body
	/// (the project's own layout; the binary messages it carries are BinMessageF's).
	/// </summary>
	public class BinPacket : IBinPacket
	{
		public const int HEADER_LENGTH = 2 * sizeof(ushort);

		private byte[] _packet;

		/// <summary>The packet read from its bytes.</summary>
		public BinPacket(byte[] a_packet)
		{
			_packet = a_packet;
		}

		/// <summary>A packet of type a_type carrying a_body.</summary>
		public BinPacket(ushort a_type, byte[] a_body)
		{
			_packet = new byte[HEADER_LENGTH + a_body.Length];
			BitConverter.GetBytes((ushort)_packet.Length).CopyTo(_packet, 0);
			BitConverter.GetBytes(a_type).CopyTo(_packet, sizeof(ushort));
			a_body.CopyTo(_packet, HEADER_LENGTH);
		}

		/// <summary>The whole packet, header and body.</summary>
		public byte[] packet
		{
			get { return _packet; }
		}

		/// <summary>The packet's bytes and their count, as a distributor sends them.</summary>
		public byte[] data
		{
			get { return _packet; }
		}

		public int length
		{
			get { return _packet.Length; }
		}

		public byte[] PacketBinary
		{
			get { return _packet; }
		}

		public ushort packetType
		{
			get { return _packet != null && _packet.Length >= HEADER_LENGTH ? BitConverter.ToUInt16(_packet, sizeof(ushort)) : (ushort)0; }
		}

		public ushort PacketType
		{
			get { return packetType; }
		}
	}
}

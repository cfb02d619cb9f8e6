using System;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Cuts the bytes of a gateway link into its packets, each as long as its two-byte length says (BinPacket).</summary>
	public class BinPacketFactory
	{
		/// <summary>The whole packets of a_data; a trailing part shorter than its length says is left out.</summary>
		public static IBinPacket[] parse(byte[] a_data)
		{
			List<IBinPacket> l_packets = new List<IBinPacket>();
			int l_offset = 0;
			while (a_data != null && l_offset + BinPacket.HEADER_LENGTH <= a_data.Length)
			{
				int l_length = BitConverter.ToUInt16(a_data, l_offset);
				if (l_length < BinPacket.HEADER_LENGTH || l_offset + l_length > a_data.Length)
				{
					break;
				}
				byte[] l_packet = new byte[l_length];
				Array.Copy(a_data, l_offset, l_packet, 0, l_length);
				l_packets.Add(new BinPacket(l_packet));
				l_offset += l_length;
			}
			return l_packets.ToArray();
		}
	}
}

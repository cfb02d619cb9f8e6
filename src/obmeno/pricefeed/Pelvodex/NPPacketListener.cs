using System;
using System.Net.Sockets;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The listener of the new packets the gateway's links bring (NewPacketThreadPool works them off).</summary>
	public class NPPacketListener
	{
		/// <summary>A new packet and the socket it came on, the key that keeps a socket's packets in order in the pool.</summary>
		public class NewPacketReceiveEventArgs : EventArgs
		{
			public Socket sortKey;
			public byte[] data;

			public NewPacketReceiveEventArgs(Socket a_sortKey, byte[] a_data)
			{
				sortKey = a_sortKey;
				data = a_data;
			}
		}
	}
}

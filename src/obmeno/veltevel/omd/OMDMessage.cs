using System;

namespace obmeno.veltevel.omd
{
	/// <summary>
	/// A message of the OMD market data feed: the header (sequence number, size, type) and the fields
	/// that each message class reads from the raw packet in loadFromByteArray.
	/// </summary>
	public abstract class OMDMessage
	{
		public int seqNum;
		public int msgSize;
		public int msgType;

		/// <summary>
		/// Load from byte[]: keeps the header; the message classes read their fields from a_offset on.
		/// </summary>
		public virtual void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset)
		{
			seqNum = a_seqNum;
			msgSize = a_msgSize;
			msgType = a_msgType;
		}
	}
}

using System;
using obmeno.veltevel.encryption;
using obmeno.veltevel;

namespace obmeno.veltevel.omd
{
    /// <summary>
    /// Contains the Add Fields of an Order
    /// </summary>
    public class OMDDAddOrderMessage : OMDMessage
    {
        /// <summary>
        /// Identifies the order book this order is added to; together with orderID it names the
        /// order across later messages on the same book.
        /// </summary>
        public uint orderBookID;
        /// <summary>
        /// Order ID 
        /// </summary>
        public UInt64 orderID;
        /// <summary>
        /// Order Price
        /// </summary>
        public int price;
        /// <summary>
        /// Original Order Quantity
        /// </summary>
        public uint quantity;
        /// <summary>
        /// Buy or Sell
        /// </summary>
        public uint side;
        /// <summary>
        /// Lot Type
        /// </summary>
        public uint lotType;
        /// <summary>
        /// Order Type
        /// </summary>
        public uint orderType;
        /// <summary>
        /// Position of the order within its order book, as carried by the feed; kept unsigned like
        /// the other count fields.
        /// </summary>
        public uint orderBookPosition;
        /// <summary>
        /// Load from byte[]
        /// </summary>
        /// <param name="a_seqNum">message sequence number</param>
        /// <param name="a_msgSize">message size</param>
        /// <param name="a_msgType">message type</param>
        /// <param name="a_rawData">data</param>
        /// <param name="a_offset">offset</param>

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset)
        {
        }
    }
}

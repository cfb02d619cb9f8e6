/*
 * Derivatives quote request message: order book id, a signed lot count and a bid/ask flag, with a
 * loadFromByteArray override.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDQuoteRequestMessage : OMDMessage
    {
        public UInt32 orderBookID;

        public Int32 numberOfLots;

        public UInt32 bidAskFlag;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset)
        {
        }
    }
}

/*
 * Derivatives message pairing an order book id with an implied volatility value, both unsigned
 * 32-bit, with a loadFromByteArray override.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDImpliedVolatilityMessage : OMDMessage
    {
        public UInt32 orderBookID;

        public UInt32 impliedVolatility;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset)
        {
        }
    }
}

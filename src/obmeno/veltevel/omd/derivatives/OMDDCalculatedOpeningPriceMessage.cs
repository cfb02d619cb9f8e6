/*
 * Derivatives market data message for a calculated opening price: order book id, a signed 32-bit
 * price and an unsigned 64-bit quantity, with a loadFromByteArray override.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDCalculatedOpeningPriceMessage : OMDMessage
    {
        public UInt32 orderBookID;

        public Int32 calculatedOpeningPrice;

        public UInt64 quantity;
        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {

        }
    }
}

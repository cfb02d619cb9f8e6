/*
 * Derivatives market data message giving a commodity code and a suspended value, both unsigned
 * 32-bit, with a loadFromByteArray override.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDCommodityStatusMessage : OMDMessage
    {
        public UInt32 commodityCode;

        public UInt32 suspended;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {
        }
    }
}

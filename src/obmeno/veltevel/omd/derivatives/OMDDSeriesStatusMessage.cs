/*
 * Derivatives message giving the suspended value for one order book id, both unsigned 32-bit.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDSeriesStatusMessage : OMDMessage
    {
        public UInt32 orderBookID;

        public UInt32 suspended;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {
        }
    }
}

/*
 * Derivatives open interest message per order book: day indicator, signed settlement value, deal
 * count, gross and net open interest as unsigned 32-bit values, and a 64-bit turnover.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDOpenInterestMessage : OMDMessage
    {
        public UInt32 dayIndicator;

        public UInt32 orderBookID;

        public Int32 settlement;

        public UInt32 dealCount;

        public UInt32 grossOI;

        public UInt32 netOI;

        public UInt64 turnover;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {

        }
    }
}

/*
 * Derivatives per-series statistics message: order book id, session, signed open, high, low and
 * price values, trade report volume, deal count and unsigned 64-bit turnover, with a
 * loadFromByteArray override.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDSeriesStatisticsMessage : OMDMessage
    {
        public UInt32 orderBookID;

        public UInt32 session;

        public Int32 open;

        public Int32 high;

        public Int32 low;

        public UInt64 tradeReportVolume;

        public UInt32 dealCount;

        public Int32 price;

        public UInt64 turnover;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {
        }
    }
}

/*
 * Derivatives trade statistics message for one order book: price, deal source, session, signed
 * 64-bit aggregate quantity, open, high and low, trade report volume, deal count and turnover,
 * with a loadFromByteArray override.
 */
using System;


namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDTradeStatisticsMessage : OMDMessage
    {
        public UInt32 orderBookID;

        public Int32 price;

        public UInt32 dealSource;

        public UInt32 session;

        public Int64 aggregateQuantity;

        public Int32 open;

        public Int32 high;

        public Int32 low;

        public UInt64 tradeReportVolume;

        public UInt32 dealCount;

        public UInt64 turnover;
        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {

        }
    }
}

/*
 * Derivatives market status message covering state level, market, instrument, order book and
 * commodity identifiers, actual and planned start dates and times kept as strings, a
 * seconds-to-state-change count and the state and priority values, all numbers unsigned 32-bit.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDMarketStatusMessage : OMDMessage
    {
        public UInt32 stateLevel;

        public UInt32 market;

        public UInt32 instrument;

        public UInt32 orderBookID;

        public UInt32 commodityCode;

        //TradingCalendarDate
        public string actualStartDate;

        //TradingDeadline
        public string actualStartTime;

        //TradingCalendarDate
        public string plannedStartDate;

        //TradingDeadline
        public string plannedStartTime;

        public UInt32 secondsToStateChange;

        public UInt32 state;

        public UInt32 priority;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {

        }
    }
}

/*
 * Derivatives trade amendment message: trade id, combo group id, signed price, quantity, trade
 * time as an unsigned 64-bit value and trade state, with a loadFromByteArray override.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDTradeAmendmentMessage : OMDMessage
    {
        public UInt64 tradeID;

        public UInt32 comboGroupID;

        public Int32 price;

        public UInt64 quantity;

        public UInt64 tradeTime;

        public UInt32 tradeState;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {

        }
    }
}

/*
 * Derivatives message holding an estimated average settlement value as a signed 64-bit number,
 * plus its type and instrument code as strings.
 */
using System;

namespace obmeno.veltevel.omd.derivatives
{
    public class OMDDEstimatedAverageSettlementPriceMessage : OMDMessage
    {
        public string easType;
        public string instrumentCode;
        public Int64 eas;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {

        }
    }
}

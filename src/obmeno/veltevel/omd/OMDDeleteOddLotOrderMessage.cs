/*
 * Holds an OMD delete odd-lot order message: security code, order id, broker id and side, with an
 * override of OMDMessage.loadFromByteArray taking sequence number, size, type, buffer and offset.
 */
using System;

namespace obmeno.veltevel.omd
{
    public class OMDDeleteOddLotOrderMessage : OMDMessage
    {
        public UInt32 securityCodeNumber;
        public UInt64 orderId;
        public Int32 brokerID;
        public Int32 side;

        public override void loadFromByteArray(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset)
        {
        }

        public void printMessage()
        {
        }
    }
}

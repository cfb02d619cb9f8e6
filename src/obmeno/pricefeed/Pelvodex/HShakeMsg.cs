/*
 * Packs and unpacks a fixed 10-byte handshake record holding a service ID, server ID, sequence
 * number and one-character status. loadFromByteArray and toByte share one layout: byte 0 length,
 * bytes 1-2 service ID, byte 3 server ID, bytes 4-7 sequence, status from byte 8, with multi-byte
 * values in the machine's byte order as BitConverter uses it.
 */
using System;

namespace obmeno.pricefeed.Pelvodex {
    public class HShakeMsg {

        private byte _MsgSize;
        private ushort _ServiceID;
        private byte _ServerID;
        private uint _MsgSeq;
        private char _Status;

        /// <summary>
        /// Total encoded length; toByte sizes its array by this and writes it into byte 0.
        /// </summary>
        public static uint Size = 10;

        public HShakeMsg() {

        }
        public HShakeMsg(byte[] a_body) {
            this.loadFromByteArray(a_body);
        }
        public HShakeMsg(ushort a_svcID, byte a_svrID, char a_status) {
            this.setID(a_svcID, a_svrID);
            this.setStatus(a_status);
        }
        //-------------------------------------------------
        public void setStatus(char a_status) {
            this._Status = a_status;
        }
        //-------------------------------------------------
        public char getStatus() {
            return this._Status;
        }
        //-------------------------------------------------
        public ushort getServiceID() {
            return this._ServiceID;
        }
        //-------------------------------------------------
        public byte getServerID() {
            return this._ServerID;
        }
        //-------------------------------------------------
        public void setID(ushort a_serviceID, byte a_serverID) {
            this._ServiceID = a_serviceID;
            this._ServerID = a_serverID;
        }
        //-------------------------------------------------
        public void reset() {
            // Clears only the status; both IDs and the sequence keep their values.
            this._Status = '\0';

        }
        //-------------------------------------------------
        public void loadFromByteArray(byte[] a_body) {
            // Needs at least 9 bytes, else an index or BitConverter read throws. The length byte
            // is kept in _MsgSize, but toByte writes Size instead.
            this._MsgSize = a_body[0];
            this._ServiceID = BitConverter.ToUInt16(a_body, 1);
            this._ServerID = a_body[3];
            this._MsgSeq = BitConverter.ToUInt32(a_body, 4);
            // Reads one of the two status bytes toByte writes; on a little-endian machine that is
            // the low byte, so a status above 255 does not survive a round trip.
            this._Status = (char)a_body[8];
        }
        //-------------------------------------------------
        public byte[] toByte() {

            int index = 0;
            byte[] b;
            byte[] retByteArray = new byte[HShakeMsg.Size];

            retByteArray[index] = (byte)HShakeMsg.Size;
            index += 1;

            b = BitConverter.GetBytes(this._ServiceID);
            Array.Copy(b, 0, retByteArray, index, b.Length);
            index += b.Length;

            retByteArray[index] = this._ServerID;
            index += 1;

            // Only loadFromByteArray sets _MsgSeq, so a message built by the other constructors
            // sends sequence 0.
            b = BitConverter.GetBytes(this._MsgSeq);
            Array.Copy(b, 0, retByteArray, index, b.Length);
            index += b.Length;

            // GetBytes(char) gives 2 bytes at offsets 8 and 9: 1+2+1+4+2 = 10, exactly Size.
            b = BitConverter.GetBytes(this._Status);
            Array.Copy(b, 0, retByteArray, index, b.Length);
            index += b.Length;

            return retByteArray;
        }
    }
}

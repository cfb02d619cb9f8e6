/*
 * Reads and writes a 6-byte retransmission request: a UInt32 starting sequence number at offset 0,
 * followed by a UInt16 message count at offset 4.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.SqlTypes;

namespace obmeno.pricefeed.Pelvodex {
    public class ReTrans {
        private UInt32 _startSeq;
        private UInt16 _numMsg;
        public ReTrans() {
        }
        public ReTrans(byte[] a_body) {
            loadFromByteArray(a_body);
        }
        public UInt32 startSeq {
            get {
                return _startSeq;
            }
            set {
                _startSeq = value;
            }
        }
        public UInt16 numMsg {
            get {
                return _numMsg;
            }
            set {
                _numMsg = value;
            }
        }
        /// <summary>
        /// The body must hold at least 6 bytes. Both fields use BitConverter's byte order, and
        /// toByte writes them in the same order.
        /// </summary>
        public void loadFromByteArray(byte[] a_body) {
            startSeq = BitConverter.ToUInt32(a_body, 0);
            numMsg = BitConverter.ToUInt16(a_body, 4);
        }
        public byte[] toByte() {
            byte[] ret = new byte[(4 + 2)];
            MemoryOut mem = new MemoryOut(ref ret);
            mem.fill(startSeq);
            mem.fill(numMsg);
            return ret;
        }
    }
}

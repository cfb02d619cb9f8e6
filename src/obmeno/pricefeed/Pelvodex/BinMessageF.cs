/*
 * Encodes and decodes the feed's binary frames: a packet is a 5-byte header (body size, sequence
 * number, server ID) followed by messages, and each message is a 3-byte header (body length, type)
 * followed by tagged body parts. Serialising runs down the chain: BinPacketF.toByte calls each
 * BinMessageF.toByte, which calls each body part's toByte. Parsing runs the same chain through
 * loadFromByteArray. BinMessageF can also split its body into several frames under MSG_BYTE_LIMIT,
 * and it merges updates by tag when its type is conflatable. Both pktSize and msgLen are
 * recomputed while serialising, so callers read them after toByte has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
namespace obmeno.pricefeed.Pelvodex
{
    public partial class BinPacketF
    {
        // First 2 byte unsigned short integer indicates the byte count of the packet excluding the packet header
        private ushort _pktSize;

        // The next 2 bytes are message sequence number. On each client login the client is expected specify a 16 bit sequence id
        private ushort _msgSeq;

        //server ID the next 1 byte of the header.
        private byte _serverID;

        /// <summary>
        /// Messages in send order; toByte writes them in list order after the header.
        /// loadFromByteArray appends to this list without clearing it, so loading twice into the
        /// same packet accumulates messages.
        /// </summary>
        private List<BinMessageF> _messages = new List<BinMessageF>();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinPacketF()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinPacketF(byte[] a_body)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinPacketF(ushort a_seq, byte a_svrID, BinMessageF a_msg)
        {
            setValues(a_seq, a_svrID, a_msg);
        }

        public ushort pktSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return this._pktSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._pktSize = value; }
        }

        public ushort msgSeq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return this._msgSeq; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._msgSeq = value; }
        }

        public byte serverID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return this._serverID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._serverID = value; }
        }

        /// <summary>
        /// Fixed at 5 bytes: 2 for the size, 2 for the sequence and 1 for the server ID, in the
        /// order loadFromByteArray reads them and toByte writes them.
        /// </summary>
        public int hdrLen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return sizeof(ushort) + sizeof(ushort) + sizeof(byte); } 
        }
        /// <summary>
        /// Returns the live list rather than a copy, so messages added through it are serialised by
        /// toByte just like those added by addMessage.
        /// </summary>
        public List<BinMessageF> Msg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return this._messages; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._messages = value; }
        }
        /// <summary>
        /// Appends without checking for null or duplicates and always reports true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool addMessage(BinMessageF a_msg)
        {
            this._messages.Add(a_msg);
            return true;
        }

        /// <summary>
        /// Parses a wire packet: the three header fields first, then messages until the size from
        /// the header is used up. Throws MessageException when the header claims more bytes than
        /// follow it, and BinaryReader throws EndOfStreamException when fewer than 5 bytes are
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void loadFromByteArray(byte[] a_body)
        {
            MemoryStream l_stream = new MemoryStream(a_body);
            BinaryReader l_reader = new BinaryReader(l_stream);

            this._pktSize = l_reader.ReadUInt16();
            this._msgSeq = l_reader.ReadUInt16();
            this._serverID = l_reader.ReadByte();

            int l_totalLen = this._pktSize;

            if (l_totalLen > a_body.Length - hdrLen)
                throw new MessageException("Packet size exceeds available data");

            while (l_totalLen > 0)
            {
                BinMessageF l_msg = new BinMessageF();
                byte[] l_data = new byte[l_totalLen];

                // Each pass copies the last l_totalLen bytes of a_body, so messages are taken from
                // the tail and the packet must end exactly at the end of the buffer. Example: a
                // 25-byte buffer with pktSize 20 copies bytes 5..24; a first message with msgLen 7
                // uses 3+7=10 bytes, leaving 10, so the next pass copies bytes 15..24.
                Array.Copy(a_body, a_body.Length - l_totalLen, l_data, 0, l_totalLen);

                l_msg.loadFromByteArray(l_data);

                this._messages.Add(l_msg);
                // Every message consumes at least its 3-byte header, so the count always falls and
                // the loop ends once it reaches zero or goes below it.
                l_totalLen -= l_msg.hdrLen + l_msg.msgLen;
            }
        }

        /// <summary>
        /// Serialises the packet and recomputes pktSize from the messages; msgSeq and serverID are
        /// written as currently set. Returns null when there are no messages or when the running
        /// size would pass Int16.MaxValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] toByte()
        {
            byte[] l_out = null;
            List<Byte> l_outList = new List<Byte>();
            List<Byte> l_tmpList;

            this._pktSize = 0;

            foreach (BinMessageF l_msg in this._messages)
            {
                // The message's toByte has to run before its msgLen is read on the next line,
                // because that call rewrites msgLen to the number of body bytes it actually
                // emitted.
                l_tmpList = new List<Byte>(l_msg.toByte());
                // Example: with 32000 bytes already counted, a message of 3 + 800 bytes gives
                // 32803, which is above 32767, so null is returned for the whole packet and
                // pktSize keeps the partial total.
                if((this._pktSize + l_msg.hdrLen + l_msg.msgLen) > Int16.MaxValue)
                    return null;

                this._pktSize += (ushort)(l_msg.hdrLen + l_msg.msgLen);
                l_outList.AddRange(l_tmpList);
            }

            // Every message yields at least its 3 header bytes, so this is false only when the
            // message list is empty, and null is then returned.
            if(l_outList.Count > 0)
            {
                MemoryStream l_ms = new MemoryStream();
                BinaryWriter l_bw = new BinaryWriter(l_ms);
                // BinaryWriter writes little-endian, the same byte order that BinaryReader uses in
                // loadFromByteArray.
                l_bw.Write((UInt16)this._pktSize);
                l_bw.Write((UInt16)this._msgSeq);
                l_bw.Write((Byte)this._serverID);

                l_tmpList = new List<Byte>();
                Byte[] l_byteHdr = l_ms.ToArray();

                foreach (Byte l_b in l_byteHdr)
                    l_tmpList.Add(l_b);

                l_tmpList.AddRange(l_outList);
                l_out = l_tmpList.ToArray();
            }

            return l_out;
        }
    }

    public partial class BinMessageF
    {
        // First 2 byte short integer indicates the byte count of the message excluding the message header
        private ushort _msgLen;

        //    1 byte message type
        // Message type definition
        // 0. Control message
        // 1. Load conflatable messages (These are conflated using message body byte limit below or transaction count of 10, whichever is happens earlist)
        // 2. Load non conflated messages (Messages are treated in LIFO i.e. client gets the latest message first followed by the previous ones)
        // 3. Regular update (In this mode conflatable messages are sent as and when one does not pipeline)
        private byte _msgType;

        // Contains ProdID and Vector of updated contents
        // ----------------------------------------------------
        // ProdID is of type "short"
        // Client sends request for ProductID in form of text "ABC.DEF"
        // Product subscription is based on the ProductID
        private List<MsgBodyPartF> _msgBody = new List<MsgBodyPartF>();

        // Everything below does not appear in message body. It is used internally or for debugging
        private string _prod_ID;

        // This is parameter used to limit the size of body being sent
        private uint _msgLimit;

        // Create message
        // Create a byte stream of the message ready to be sent on the wire
        // The trans size indicates bytes in the TRANS_STREAM field
        private byte[][] _outBytes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinMessageF() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinMessageF(byte[] a_data) : this()
        {

        }

        /// <summary>
        /// Only stores the limit. toByte(bool) resets it to MSG_BYTE_LIMIT and toByte() compares
        /// against the constant directly, so a value set here does not shape their output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinMessageF(uint a_byteLimit) : this()
        {
            _msgLimit = a_byteLimit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinMessageF(string a_prod, byte a_type, MsgBodyPartF a_part) : this()
        {
            setValues(a_prod, a_type, a_part);
        }

        /// <summary>
        /// Folds another message's parts into this body. For each incoming part, a conflatable
        /// message whose tag is not in NotConflatableMap has its first existing part with the same
        /// tag updated in place; every other part is appended. Example: existing tags {5,7} and
        /// incoming {7,9} on a type-1 message give {5,7,9}, with 7 updated. msgLen is not adjusted
        /// here, and toByte recomputes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void mergeDeltaData(BinMessageF new_data)
        {
            List<MsgBodyPartF> l_new_body = new_data.msgBody;
            foreach (MsgBodyPartF l_newPart in l_new_body)
            {
                // When the message is not conflatable, or the tag is listed, every update is kept,
                // so later parts sit after earlier ones with the same tag.
                if (!isConflatable() || MsgConstantsF.NotConflatableMap.ContainsKey(l_newPart.tag))
                {
                    this.msgBody.Add(l_newPart);
                    continue;
                }

                bool l_found = false;
                foreach (MsgBodyPartF l_old in this.msgBody)
                {
                    if (l_old.tag == l_newPart.tag)
                    {
                        // The existing content object takes the new value through init, so the
                        // part keeps its place in the body and only the first match is touched.
                        l_old.value.init(l_newPart.value);
                        l_found = true;
                        break;
                    }
                }
                if (!l_found)
                    this.msgBody.Add(l_newPart);
            }
        }

        public string prodID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _prod_ID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { _prod_ID = value; }
        }

        public ushort msgLen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return this._msgLen; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._msgLen = value; }
        }

        public byte msgType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return this._msgType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._msgType = value; }
        }

        public uint msgLimit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return this._msgLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._msgLimit = value; }
        }

        public List<MsgBodyPartF> msgBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return this._msgBody; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._msgBody = value; }
        }

        /// <summary>
        /// Frames from the most recent toByte(bool) call; null until that method has run.
        /// </summary>
        public byte[][] outBytes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return this._outBytes; }
        }

        /// <summary>
        /// 3 bytes: the 2-byte length followed by the 1-byte type.
        /// </summary>
        public int hdrLen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return sizeof(ushort) + sizeof(byte); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setByteLimit(uint a_limit)
        {
            this._msgLimit = a_limit;
        }
        /// <summary>
        /// Adds the part's encoded size to msgLen, so msgLen counts body bytes only when every part
        /// arrives this way; the ushort cast wraps past 65535.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool addBodyPart(MsgBodyPartF a_part)
        {
            this._msgBody.Add(a_part);
            this._msgLen += (ushort)a_part.toByte().Length;
            return true;
        }

        /// <summary>
        /// Sets prodID and msgType and then appends the part, leaving msgLen unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool addBodyPart(string a_prod, byte a_type, MsgBodyPartF a_part)
        {
            this._prod_ID = a_prod;
            this._msgType = a_type;
            this._msgBody.Add(a_part);
            return true;
        }

        /// <summary>
        /// Appends every part in order, with no tag matching and no msgLen update; mergeDeltaData
        /// provides the replace-by-tag behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void mergeBodyPart(List<MsgBodyPartF> a_part)
        {
            foreach (MsgBodyPartF l_part in a_part)
            {
                this._msgBody.Add(l_part);
            }
        }

        /// <summary>
        /// Only type 1 counts as conflatable, and mergeDeltaData relies on this to choose between
        /// replacing and appending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isConflatable()
        {
            return this._msgType == 1;
        }

        /// <summary>
        /// Reads the 3-byte header, checks that the declared length fits in the data that follows,
        /// and then decodes body parts from the copied body, appending to msgBody without clearing
        /// it first. Throws MessageException when msgLen exceeds the bytes available after the
        /// header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void loadFromByteArray(byte[] a_data)
        {
            MemoryStream l_mss = new MemoryStream(a_data);
            BinaryReader l_read = new BinaryReader(l_mss);

            _msgLen = l_read.ReadUInt16();
            _msgType = l_read.ReadByte();

            int l_lenLeft = _msgLen;

            if (l_lenLeft > a_data.Length - (sizeof(ushort) + sizeof(byte)))
                throw new MessageException("Message length exceeds available data");

            byte[] l_body = new byte[_msgLen];

            Array.Copy(a_data, sizeof(ushort) + sizeof(byte), l_body, 0, l_body.Length);

            while (l_lenLeft > 0)
            {
                MsgBodyPartF l_bodyPart = new MsgBodyPartF();
                byte[] l_partBody = new byte[l_lenLeft];

                // On the first pass l_lenLeft equals the body length and the whole body is copied;
                // later passes copy the trailing l_lenLeft bytes, so parts are read front to back.
                if (l_lenLeft < l_body.Length)
                    Array.Copy(l_body, l_body.Length - l_lenLeft, l_partBody, 0, l_partBody.Length);
                else
                    Array.Copy(l_body, 0, l_partBody, 0, l_body.Length);

                l_bodyPart.loadFromByteArray(l_partBody);
                _msgBody.Add(l_bodyPart);

                // Each part takes 4 bytes for its length and tag plus its value bytes. Example:
                // msgLen 12 with two parts whose values are 2 bytes each: the first pass sees all
                // 12 bytes and leaves 6, and the second copies body bytes 6..11 and leaves 0.
                l_lenLeft -= l_bodyPart.value.getByteLength() + sizeof(ushort) + sizeof(ushort);
            }

            // Only a zero limit is replaced here, so a limit set earlier through the constructor
            // or setByteLimit stays in place after loading.
            if (_msgLimit == 0)
                _msgLimit = MsgConstantsF.MSG_BYTE_LIMIT;
        }

        /// <summary>
        /// Builds the 3-byte header and, as a side effect, stores a_len in msgLen, so after
        /// toByte(bool) msgLen holds the length of the last frame built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] getMessageHeader(int a_len)
        {
            MemoryStream l_mss = new MemoryStream();
            this._msgLen = (ushort)a_len;
            BinaryWriter l_write = new BinaryWriter(l_mss);

            l_write.Write((UInt16)this._msgLen);
            l_write.Write((Byte)this._msgType);

            return l_mss.ToArray();
        }

        /// <summary>
        /// Splits the body into frames, each with its own header and a body kept under the limit,
        /// and stores them in outBytes as well as returning them. Parts are packed greedily in list
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[][] toByte(bool l_new = true)
        {
            this._msgLimit = MsgConstantsF.MSG_BYTE_LIMIT;

            List<Byte[]> l_messageList = new List<byte[]>();
            List<Byte> l_byteList = new List<Byte>();
            List<Byte> l_tmpList = new List<Byte>();

            ushort l_msgLen = 0;

            foreach (MsgBodyPartF l_bodyPart in this._msgBody)
            {
                int l_partLen = l_bodyPart.getByteLength();

                // Parts with no bytes, and parts bigger than the limit on their own, are dropped
                // without any error.
                if (l_partLen == 0 || l_partLen > this._msgLimit) continue;

                // Example with limit 1000: parts of 400, 400 and 300 bytes. After two parts the
                // total is 800, and 800+300=1100 reaches the limit, so an 800-byte frame is
                // emitted and the 300-byte part starts a new frame.
                if ((l_msgLen + l_partLen) >= this._msgLimit)
                {
                    l_tmpList = new List<Byte>(l_byteList);

                    this._msgLen = l_msgLen;
                    byte[] l_header = getMessageHeader(l_msgLen);

                    l_msgLen = 0;
                    l_byteList = new List<Byte>();
                    l_tmpList.InsertRange(0, l_header);
                    l_messageList.Add(l_tmpList.ToArray());
                    l_tmpList = new List<Byte>();
                }

                l_tmpList = new List<Byte>(l_bodyPart.toByte());
                l_byteList.AddRange(l_tmpList);

                l_msgLen += (ushort)l_partLen;
            }

            // Emits the final pending frame; when every part was skipped, or the body is empty,
            // the result is an empty array.
            if (l_msgLen > 0)
            {
                byte[] l_header = getMessageHeader(l_msgLen);

                l_byteList.InsertRange(0, l_header);
                l_messageList.Add(l_byteList.ToArray());
            }

            // The stored array and the returned array are separate outer arrays that hold the same
            // frame arrays.
            this._outBytes = l_messageList.ToArray();

            return l_messageList.ToArray();
        }

        /// <summary>
        /// Builds a single frame. Parts are added in order while they fit under MSG_BYTE_LIMIT; a
        /// part that does not fit is skipped, and later smaller parts may still be added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] toByte()
        {
            byte[] l_out = null;
            List<Byte> l_bytes = new List<Byte>();

            uint l_len = 0;
            foreach (MsgBodyPartF l_bodyPart in this._msgBody)
            {
                if (l_len >= MsgConstantsF.MSG_BYTE_LIMIT) break;
                // The fit test adds only the value length to the total, and the total then grows
                // by the value plus its 4 header bytes. Example: at 950, a 60-byte value (1010) is
                // skipped, and a following 40-byte value (990) is added, bringing the total to
                // 994.
                if (l_len + l_bodyPart.value.getByteLength() >= MsgConstantsF.MSG_BYTE_LIMIT)
                    continue;
                l_len += (uint)(l_bodyPart.value.getByteLength() + (sizeof(ushort) + sizeof(ushort)));
                l_bytes.AddRange(l_bodyPart.toByte());
            }
            // msgLen becomes the count of body bytes actually written, which BinPacketF.toByte
            // reads right after this call.
            this._msgLen = (ushort)l_bytes.Count;
            MemoryStream l_mss = new MemoryStream();
            BinaryWriter l_write = new BinaryWriter(l_mss);

            l_write.Write((UInt16)this._msgLen);
            l_write.Write((Byte)this._msgType);

            l_bytes.InsertRange(0, l_mss.ToArray());
            l_out = l_bytes.ToArray();
            return l_out;
        }
    }
}

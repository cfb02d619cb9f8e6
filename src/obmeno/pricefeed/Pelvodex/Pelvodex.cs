/*
 * Encodes and decodes a binary price message made of a 13-byte header (length, item code, type,
 * part count) followed by tagged parts, each a two-byte tag and a fixed-width value whose type the
 * tag selects. BinMessage collects MsgBodyPart records under a byte limit, encodes them with
 * toByte into a cached array and decodes them with loadFromByteArray; adding or merging parts
 * clears the cache so the next toByte encodes again. MsgBodyPart pairs a tag with a MsgContents
 * subclass, and Init maps tags 0 to 8 to byte, short, ushort, int, uint, long, ulong, float and
 * double contents, each knowing its width, encoding and text form. mergeDeltaData uses the
 * contents' isChanged to keep or replace parts by tag when newer data arrives. Every multi-byte
 * value goes through BitConverter, so it uses the machine's byte order.
 */
using System.Collections.Generic;
using System;
using System.Linq;

namespace obmeno.pricefeed.Pelvodex
{

    /// <summary>
    /// Holds one message's header fields and its ordered parts; an instance is filled by
    /// addBodyPart, mergeBodyPart or loadFromByteArray, updated by mergeDeltaData, and encoded by
    /// toByte.
    /// </summary>
    [Serializable]
    public class BinMessage
    {
        /// <summary>
        /// Written at bytes 2 to 9 of the header and read back from the same place.
        /// </summary>
        ulong _itemCode;
        string _prod_ID;
        /// <summary>
        /// Running length in bytes, starting at the 13-byte header (2 + 8 + 1 + 2) and growing by
        /// each added part's getByteLength; being a ushort, it wraps past 65535.
        /// </summary>
        ushort _msgLen = (ushort)(sizeof(ushort) + sizeof(ulong) + sizeof(byte) + sizeof(short));
        byte _msgType = 0;
        /// <summary>
        /// Upper bound tested by addBodyPart and toByte; it is zero until set, so a message from
        /// the default constructor accepts no part through addBodyPart.
        /// </summary>
        uint _msgLimit = 0;

        /// <summary>
        /// Parts are written in list order; tags need not be unique here, but mergeDeltaData's
        /// ToDictionary throws ArgumentException when the new message repeats a tag.
        /// </summary>
        List<MsgBodyPart> _msgBody;

        /// <summary>
        /// Cache of the last encoding, one array inside the outer array; the add and merge methods
        /// set it to null, while the property setters and setByteLimit leave it, so after changing
        /// those call toByte(true) to encode again.
        /// </summary>
        byte[][] _outBytes;

        public BinMessage()
        {
            _msgBody = new List<MsgBodyPart>();
        }

        public BinMessage(byte[] a_data)
        {
            _msgBody = new List<MsgBodyPart>();
            loadFromByteArray(a_data);
        }

        /// <summary>
        /// The limit set here lets addBodyPart accept parts while header plus parts stay below it.
        /// </summary>
        public BinMessage(uint a_byteLimit)
        {
            _msgBody = new List<MsgBodyPart>();
            setByteLimit(a_byteLimit);
        }

        public BinMessage(string a_prod, byte a_type, MsgBodyPart a_part)
        {
            _msgBody = new List<MsgBodyPart>();
            // A limit of 65535 matches the largest value _msgLen can hold.
            setByteLimit(ushort.MaxValue);
            // The result is dropped: a part too large for the limit leaves the message empty with
            // prodID and type unset.
            addBodyPart(a_prod, a_type, a_part);
        }

        // assume two list contain the same tag and type, and the '_msgs' is new and pick it out to replace the orig
        public void mergeDeltaData(BinMessage new_data)
        {// this one take the new data, 
            // Keyed by tag; ToDictionary throws ArgumentException if new_data holds the same tag
            // twice.
            var l_newData = new_data._msgBody.ToDictionary(a => a.tagID);
            // Parts whose tag is absent from new_data are dropped; tags found only in new_data are
            // not added, so the body keeps at most its old tags.
            var l_needRemove = _msgBody.Where(a => !l_newData.ContainsKey(a.tagID)).ToList();
            ulong l_removeSize = 0;
            foreach (var d in l_needRemove)
            {
                l_removeSize += (ulong)d.getByteLength();
                _msgBody.Remove(d);
            }
            // The limit becomes the old length less the removed parts, e.g. _msgLen 33 holding two
            // 10-byte parts with one removed gives 23; _msgLen itself is not lowered.
            uint l_newSize = (uint)_msgLen - (uint)l_removeSize;
            setByteLimit(l_newSize);

            for (int i = 0; i < _msgBody.Count; ++i)
            {
                // Each remaining tag is present in l_newData, since every other tag was removed
                // above, so this lookup finds a record.
                var l_newRec = l_newData[_msgBody[i].tagID];

                // When either side has no contents there is nothing to compare, so the new record
                // replaces the old one outright.
                if (!_msgBody[i].isConflatable || !l_newRec.isConflatable)
                {
                    _msgBody[i] = l_newRec;
                }
                else if (_msgBody[i].msgCont.isChanged(l_newRec.msgCont))
                {
                    _msgBody[i] = l_newRec;
                }
                else
                {
                    // An unchanged value keeps the old part and does not raise the limit.
                    continue;
                }

                // Each replaced part raises the limit by its size; in the example above, replacing
                // the one kept 10-byte part lifts the limit from 23 to 33.
                _msgLimit += (uint)_msgBody[i].getByteLength();
            }

            _outBytes = null;
        }

        public ulong itemCode
        {
            get
            {
                return _itemCode;
            }
            set
            {
                _itemCode = value;
            }
        }
        public string prodID
        {
            get
            {
                return _prod_ID;
            }
            set
            {
                _prod_ID = value;
            }
        }

        public ushort msgLen
        {
            get
            {
                return _msgLen;
            }
            set
            {
                _msgLen = value;
            }
        }

        public byte msgType
        {
            get
            {
                return _msgType;
            }
            set
            {
                _msgType = value;
            }
        }

        public uint msgLimit
        {
            get
            {
                return _msgLimit;
            }
            set
            {
                _msgLimit = value;
            }
        }

        public List<MsgBodyPart> msgBody
        {
            get
            {
                return _msgBody;
            }
            set
            {
                _msgBody = value;
            }
        }

        public byte[][] outBytes
        {
            get
            {
                return _outBytes; ;
            }
        }

        /// <summary>
        /// Marshal.SizeOf gives 2, 8, 1 and 2 for these types, 13 in all, the same size
        /// getMessageHeader builds and the start value of _msgLen.
        /// </summary>
        public int hdrLen
        {
            get
            {
                return System.Runtime.InteropServices.Marshal.SizeOf(typeof(ushort)) + // _len
                    System.Runtime.InteropServices.Marshal.SizeOf(typeof(ulong)) + // _item_code
                    System.Runtime.InteropServices.Marshal.SizeOf(typeof(byte)) + // _type
                    System.Runtime.InteropServices.Marshal.SizeOf(typeof(short)); // _count
            }
        }

        /// <summary>
        /// Only stores the limit; parts already held are neither checked nor dropped.
        /// </summary>
        public void setByteLimit(uint a_limit)
        {
            _msgLimit = a_limit;
        }

        /// <summary>
        /// Accepts the part only if the new length stays strictly below the limit: with limit 30, a
        /// 10-byte part on the 13-byte header gives 23 and fits, and a second would give 33 and
        /// returns false with nothing changed. A limit of exactly 23 would already refuse the first
        /// part.
        /// </summary>
        public bool addBodyPart(MsgBodyPart a_part)
        {
            if ((ulong)_msgLen + (ulong)a_part.getByteLength() >= _msgLimit)
                return false;

            _msgBody.Add(a_part);
            // The test above adds in ulong so it cannot wrap; only the stored total is cut to
            // ushort.
            _msgLen += (ushort)a_part.getByteLength();

            _outBytes = null;
            return true;
        }

        /// <summary>
        /// Same limit test as the overload above, but on success it also resets the item code to 0
        /// and sets the product and type; on failure none of these change.
        /// </summary>
        public bool addBodyPart(string a_prod, byte a_type, MsgBodyPart a_part)
        {
            if ((ulong)_msgLen + (ulong)a_part.getByteLength() >= _msgLimit)
                return false;

            _itemCode = 0;
            _prod_ID = a_prod;
            _msgType = a_type;
            _outBytes = null;

            _msgBody.Add(a_part);
            _msgLen += (ushort)a_part.getByteLength();

            return true;
        }

        /// <summary>
        /// Appends every part with no limit check, so the total may pass _msgLimit, and toByte then
        /// leaves the excess parts out.
        /// </summary>
        public void mergeBodyPart(List<MsgBodyPart> a_part)
        {
            foreach (var part in a_part)
            {
                _msgLen += (ushort)part.getByteLength();
                _msgBody.Add(part);
            }

            _outBytes = null;
        }

        /// <summary>
        /// True when at least one part has contents; an empty body, or one whose parts all lack
        /// contents, gives false.
        /// </summary>
        public bool isConflatable()
        {
            var l_tagList = from m in _msgBody where m.isConflatable == true select m;

            if (l_tagList.Count() == 0)
                return false;

            return true;
        }

        public void loadFromByteArray(byte[] a_data)
        {
            // Starts past the two-byte length field; that field is not read, since a_data.Length
            // serves as both length and limit.
            int l_offset = sizeof(ushort);

            setByteLimit(System.Convert.ToUInt32(a_data.Length));
            _msgLen = System.Convert.ToUInt16(a_data.Length);

            // The two-byte length written by getMessageHeader is skipped: the item code is read
            // from offset 2, the type from offset 10, the count from offsets 11 and 12, and parts
            // start at offset 13. Each too-short input returns early and leaves the earlier fields
            // and the body as they were.
            if (l_offset < 0 || l_offset + sizeof(ulong) > a_data.Length)
                return;

            _itemCode = System.BitConverter.ToUInt64(a_data, l_offset);

            l_offset += sizeof(ulong);

            if (l_offset < 0 || l_offset >= a_data.Length)
                return;

            _msgType = a_data[l_offset];

            l_offset += sizeof(byte);
            if (l_offset < 0 || l_offset + sizeof(short) > a_data.Length)
                return;

            // Signed count; zero or a negative value reads no part.
            short l_count = System.BitConverter.ToInt16(a_data, l_offset);

            l_offset += sizeof(short);
            if (l_offset < 0 || l_offset >= a_data.Length)
                return;

            // The body is cleared only once at least one byte follows the header, so a header-only
            // array keeps the previous parts.
            _msgBody.Clear();

            // Stops at the count or at the end of data, whichever comes first; a count larger than
            // the parts present simply ends at the end of the array.
            while (l_count > 0 && l_offset < a_data.Length)
            {
                MsgBodyPart l_msg_part = new MsgBodyPart();
                // The part's two-byte tag selects its content type; the content receives a copy of
                // all the remaining bytes after the tag, not just its own slice.
                l_msg_part.tagID = System.BitConverter.ToUInt16(a_data, l_offset);
                // Each content reads its fixed width from the start of that copy; an unknown tag
                // leaves msgCont null, so the part counts as 2 bytes and the next tag is read
                // right after it.
                l_msg_part.loadFromByteArray(a_data.Skip(l_offset + sizeof(ushort)).ToArray());


                _msgBody.Add(l_msg_part);
                // Advances by 2 plus the content's width, e.g. 10 for a long; if only one byte is
                // left at the next step, BitConverter.ToUInt16 throws ArgumentException.
                l_offset += l_msg_part.getByteLength();
                l_count--;
            }
        }

        /// <summary>
        /// The layout is bytes 0 and 1 for the total length as a short, bytes 2 to 9 for the item
        /// code, byte 10 for the type, and bytes 11 and 12 for the number of parts written.
        /// </summary>
        byte[] getMessageHeader(int a_len, int a_count)
        {
            // 13 bytes, the leading 2 being the short length field.
            byte[] l_result = new byte[2 + sizeof(ulong) + sizeof(byte) + sizeof(short)];
            // a_len is cast to short, so a size above 32767 is written as a negative number
            // holding its low 16 bits.
            Buffer.BlockCopy(System.BitConverter.GetBytes((short)a_len), 0, l_result, 0, sizeof(short));
            Buffer.BlockCopy(System.BitConverter.GetBytes((ulong)_itemCode), 0, l_result, 2, sizeof(ulong));
            l_result[2 + sizeof(ulong)] = _msgType;
            Buffer.BlockCopy(System.BitConverter.GetBytes((short)a_count), 0, l_result, 2 + sizeof(ulong) + sizeof(byte), sizeof(short));
            return l_result;
        }

        /// <summary>
        /// Parts are written in order until the next one would pass the limit; from that point
        /// every later part is left out, even a smaller one. For example, with a limit of 30 and
        /// 10-byte parts (2-byte tag plus 8-byte long), the first part gives 23 bytes, the second
        /// would give 33, and writing stops at 23. A message read back keeps its length as its
        /// limit, so it is written again whole.
        /// </summary>
        public byte[][] toByte(bool l_new = true)
        {
            // Each part's own encoding, gathered before the total size is known.
            List<byte[]> l_contents = new List<byte[]>();
            // Begins at the 13-byte header, so the limit covers header and parts together.
            int l_current_size = hdrLen;

            for (int i = 0; i < _msgBody.Count; i++)
            {
                int l_body_part_size = _msgBody[i].getByteLength();

                // Uses > while addBodyPart uses >=, so a body filled only through addBodyPart
                // under the same limit (up to 65535) is written whole.
                if ((ulong)l_current_size + (ulong)l_body_part_size > _msgLimit)
                    break;

                // Needs non-null contents: a part without them, such as one from readBodyParts,
                // throws NullReferenceException here.
                l_contents.Add(_msgBody[i].toByte());

                l_current_size += l_body_part_size;
            }

            // Replaces any cached encoding, so calling toByte(true) encodes again every time.
            _outBytes = new byte[1][];

            // Exact size: the header plus the parts that passed the check.
            var l_final = new byte[l_current_size];

            // The length field holds the size actually written, header included, not _msgLen, and
            // the count the parts actually written.
            var l_output = getMessageHeader(l_current_size, l_contents.Count);
            Buffer.BlockCopy(l_output, 0, l_final, 0, l_output.Length);

            // Parts follow directly at offset 13, in body order.
            int l_offset = l_output.Length;

            for (int i = 0; i < l_contents.Count; i++)
            {
                Buffer.BlockCopy(l_contents[i], 0, l_final, l_offset, l_contents[i].Length);
                l_offset += l_contents[i].Length;
            }

            _outBytes[0] = l_final;

            return _outBytes;
        }

        /// <summary>
        /// Returns the cached encoding when present, else encodes; the loop joins the outer array,
        /// which toByte(true) fills with a single array.
        /// </summary>
        public byte[] toByte()
        {
            // The cached array itself is returned, not a copy, so changing its bytes changes later
            // results.
            if (_outBytes != null)
                return _outBytes.First();

            byte[] l_result = new byte[0];
            foreach (byte[] l_part in toByte(true))
            {
                l_result = l_result.Concat(l_part).ToArray();
            }

            return l_result;
        }

        public string toRawString()
        {
            // Decodes binary bytes as UTF-8; sequences that are not valid UTF-8 become U+FFFD, so
            // the string need not map back to the same bytes.
            var l_outStr = System.Text.Encoding.UTF8.GetString(toByte());
            return l_outStr;
        }
        /// <summary>The message encoded, as a distributor sends it; idx is its length.</summary>
        public byte[] data
        {
            get { return toByte(); }
        }

        public int idx
        {
            // Goes through toByte, so a cached encoding is reused rather than built again.
            get { return toByte().Length; }
        }
    } // end of Binmessage


    #region "Class - MsgBodyPart"

    /// <summary>
    /// One tagged value; its encoding is the two-byte tag followed by the contents' own bytes, and
    /// when read from bytes the tag chooses the contents type.
    /// </summary>
    [Serializable]
    public class MsgBodyPart
    {
        ushort _tag;
        /// <summary>
        /// Null when no type matched or when the part came from readBodyParts; such a part has no
        /// toByte encoding, and its value is reachable only through sValue.
        /// </summary>
        MsgContents _msgCont;

        public MsgBodyPart()
        {
        }
        public ushort tagID
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        public MsgContents msgCont
        {
            get
            {
                return _msgCont;
            }
            set
            {
                _msgCont = value;
            }
        }

        /// <summary>
        /// True whenever contents are set; mergeDeltaData compares two parts' values only when both
        /// are true.
        /// </summary>
        public bool isConflatable
        {
            get
            {
                return _msgCont != null;
            }

        }

        public MsgBodyPart(ushort a_tag, MsgContents a_cont)
        {
            _tag = a_tag;
            _msgCont = a_cont;
        }

        /// <summary>
        /// Picks the contents class from the runtime type of a_obj; any other type, such as a
        /// string or decimal, logs to the console and leaves msgCont null, and a null a_obj throws
        /// at GetType. The tag is stored as given and is not matched to the chosen type, so reading
        /// the encoding back through Init may select another type.
        /// </summary>
        public MsgBodyPart(ushort a_tag, object a_obj)
        {
            _tag = a_tag;
            switch (Type.GetTypeCode(a_obj.GetType()))
            {
                case TypeCode.Byte: _msgCont = new ByteContent((byte)a_obj); break;
                case TypeCode.Int16: _msgCont = new ShortContent((short)a_obj); break;
                case TypeCode.UInt16: _msgCont = new UShortContent((ushort)a_obj); break;
                case TypeCode.Int32: _msgCont = new IntContent((int)a_obj); break;
                case TypeCode.UInt32: _msgCont = new UIntContent((uint)a_obj); break;
                case TypeCode.Int64: _msgCont = new LongContent((long)a_obj); break;
                case TypeCode.UInt64: _msgCont = new ULongContent((ulong)a_obj); break;

                case TypeCode.Single: _msgCont = new FloatContent((float)a_obj); break;
                case TypeCode.Double: _msgCont = new DoubleContent((double)a_obj); break;

                default:
                    Console.WriteLine("MsgBodyPart - Undefined object cast. {0}", this.GetType());
                    break;
            }
        }

        /// <summary>
        /// Reads the tag from the first two bytes, then shifts the rest left by two inside a_body
        /// itself, so the caller's array changes and its last two bytes stay as they were; Init
        /// then reads the value from index 0.
        /// </summary>
        public MsgBodyPart(byte[] a_body)
        {
            ushort l_type = System.BitConverter.ToUInt16(a_body, 0);
            Array.Copy(a_body, sizeof(ushort), a_body, 0, a_body.Length - sizeof(ushort));
            Init(l_type, a_body);
        }

        /// <summary>
        /// 2 for the tag plus the contents' width, e.g. 2 + 8 = 10 for a double; 2 alone when there
        /// are no contents.
        /// </summary>
        public int getByteLength()
        {
            return sizeof(ushort) +  // int type
                (msgCont != null ? msgCont.getByteLength() : 0);
        }

        /// <summary>
        /// Tag bytes then content bytes, so the length matches getByteLength for the fixed-width
        /// contents.
        /// </summary>
        public byte[] toByte()
        {
            List<byte> l_output = new List<byte>();

            ushort l_type = this.tagID;
            l_output.AddRange(System.BitConverter.GetBytes(l_type));

            l_output.AddRange(msgCont.toByte());

            return l_output.ToArray();
        }

        public static byte[] ToByte(MsgBodyPart a_part)
        {
            return a_part.toByte();
        }

        /// <summary>
        /// Uses the tag already set; BinMessage.loadFromByteArray sets tagID first and then calls
        /// this.
        /// </summary>
        public virtual void loadFromByteArray(byte[] a_body)
        {
            Init(_tag, a_body);
        }

        /// <summary>
        /// Maps tags 0 to 8 to the nine content types and has each read its value from the start of
        /// a_body; any other tag logs and leaves msgCont as it was, null on a new part. A body
        /// shorter than the chosen type's width throws.
        /// </summary>
        public virtual void Init(ushort a_tag, byte[] a_body)
        {
            this.tagID = a_tag;

            switch (a_tag)
            {
                // Only the first byte is passed, so ByteContent's length stays 1 and no base
                // parsing runs.
                case 0x00: this.msgCont = new ByteContent(a_body[0]); break;
                case 0x01: this.msgCont = new ShortContent(a_body); break;
                case 0x02: this.msgCont = new UShortContent(a_body); break;
                case 0x03: this.msgCont = new IntContent(a_body); break;
                case 0x04: this.msgCont = new UIntContent(a_body); break;
                case 0x05: this.msgCont = new LongContent(a_body); break;
                case 0x06: this.msgCont = new ULongContent(a_body); break;
                case 0x07: this.msgCont = new FloatContent(a_body); break;
                case 0x08: this.msgCont = new DoubleContent(a_body); break;

                default:
                    Console.WriteLine("MsgBodyPart - Undefined content tag. {0}", this.GetType());
                    break;
            }
        }
        /// <summary>The bytes of the part's value as they came (a table row's definition, a cell), else its contents encoded.</summary>
        public byte[] sValue
        {
            // Raw bytes stored by readBodyParts win over the encoded contents; null when neither
            // is present.
            get { return _sValue ?? (msgCont != null ? msgCont.toByte() : null); }
            set { _sValue = value; }
        }
        private byte[] _sValue;
        /// <summary>The tag of the part (tagID), as the field messages name it.</summary>
        public ushort tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>The contents of the part (msgCont), as the field messages name them.</summary>
        public MsgContents value
        {
            get { return _msgCont; }
            set { _msgCont = value; }
        }
    } // end of class MsgBodyPart
    #endregion

    #region "Class - MsgContents"
    /// <summary>
    /// Base of the typed values, keeping the byte width, a reading of tag-length-value parts, and a
    /// message code, key time and raw contents that callers may attach. Its own toByte and
    /// toTextStream return null and init and isChanged return true, so a part whose contents are of
    /// this base type is always replaced in mergeDeltaData.
    /// </summary>
    [Serializable]
    public class MsgContents
    {
        /// <summary>
        /// Set by each subclass constructor to the same number Init uses for its tag.
        /// </summary>
        protected int contentType;
        /// <summary>
        /// A fixed width in the subclasses; the base loadFromByteArray sets it to the whole array
        /// length instead.
        /// </summary>
        protected int byteLength;
        protected bool _loaded;

        public MsgContents()
        {
        }

        public MsgContents(byte[] a_body)
        {
            loadFromByteArray(a_body);
        }

        public virtual int getByteLength()
        {
            return byteLength;
        }

        /// <summary>
        /// Takes the whole array as the length and splits it with readBodyParts; each subclass
        /// except ByteContent overrides this to read one fixed-width value.
        /// </summary>
        public virtual void loadFromByteArray(byte[] a_body)
        {
            byteLength = a_body.Length;
            readBodyParts(a_body);
        }

        public virtual byte[] toByte()
        {
            return null;
        }

        public virtual string toTextStream()
        {
            return null;
        }

        public virtual bool init(object a_obj)
        {
            return true;
        }

        public virtual bool isChanged(object a_obj)
        {
            return true;
        }

        /// <summary>
        /// Equal when counts match and each key of x is in y with a value equal by Equals; with
        /// equal counts and unique keys this check covers both directions.
        /// </summary>
        public static bool EqualSortedDict<K, V>(System.Collections.Generic.SortedDictionary<K, V> x, System.Collections.Generic.SortedDictionary<K, V> y)
        {
            if (x.Count != y.Count)
                return false;

            foreach (var kvp in x)
            {
                if (!y.TryGetValue(kvp.Key, out var v) || !v.Equals(kvp.Value))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same test as EqualSortedDict, applied to SortedList.
        /// </summary>
        public static bool EqualSortedList<K, V>(System.Collections.Generic.SortedList<K, V> x, System.Collections.Generic.SortedList<K, V> y)
        {
            if (x.Count != y.Count)
                return false;

            foreach (var kvp in x)
            {
                if (y.TryGetValue(kvp.Key, out var v) == false || !v.Equals(kvp.Value))
                    return false;
            }

            return true;
        }
        #region Message code, key time and encoded contents
        /// <summary>Bytes of the length header in front of an encoded order book (OrderBkP: "5 byte body length").</summary>
        protected const int _bodyLength = 5;
        /// <summary>Bytes of the key time in front of an encoded table (an int of HHMMSSmm).</summary>
        protected const int sKeyTimeByteLength = sizeof(int);
        /// <summary>Most entries the text streams list before " ... and N records". No file gives the value: the project's own.</summary>
        public const int _CNT_COLUMN_DATA_LIMIT = 20;

        private byte _msgCode;
        /// <summary>
        /// Defaults to the local time at which the contents were created.
        /// </summary>
        private DateTime _keyTime = DateTime.Now;
        private byte[] _msgContents;

        public void setMsgCode(byte a_code)
        {
            _msgCode = a_code;
        }

        public byte getMsgCode()
        {
            return _msgCode;
        }

        /// <summary>The time the contents stand for.</summary>
        public DateTime keyTime
        {
            get { return _keyTime; }
            set { _keyTime = value; }
        }

        public DateTime getKeyTime()
        {
            return _keyTime;
        }

        /// <summary>Keeps the bytes the last toByte encoded, which the text stream shows.</summary>
        public void setMsgContents(byte[] a_contents)
        {
            _msgContents = a_contents;
        }

        public byte[] getMsgContents()
        {
            // An empty array, never null, when nothing was set.
            return _msgContents ?? new byte[0];
        }

        /// <summary>Copies a_dst.Length bytes of a_src from a_ptr into a_dst.</summary>
        protected void loadBody(sbyte[] a_src, int a_ptr, sbyte[] a_dst)
        {
            // Buffer.BlockCopy counts bytes, which for sbyte equals elements; a source shorter
            // than a_ptr plus a_dst.Length throws ArgumentException.
            Buffer.BlockCopy(a_src, a_ptr, a_dst, 0, a_dst.Length);
        }
        #endregion
        #region Body parts
        /// <summary>The parts of a body read by the base loadFromByteArray.</summary>
        protected List<MsgBodyPart> cont_body = new List<MsgBodyPart>();

        /// <summary>The length of the body read.</summary>
        protected int totalLen
        {
            get { return byteLength; }
        }

        protected int byteLen
        {
            get { return byteLength; }
            set { byteLength = value; }
        }

        /// <summary>
        /// Reads the parts of a body: each a two-byte tag, a two-byte length and that many bytes (the
        /// project's own layout of a part of variable length). Stops at the first part that does not fit.
        /// </summary>
        protected void readBodyParts(byte[] a_body)
        {
            // Replaces any earlier list, so parts from a previous call are dropped.
            cont_body = new List<MsgBodyPart>();
            int l_offset = 0;
            // A null body or fewer than four bytes left ends the loop; trailing bytes too short
            // for a tag and length are ignored.
            while (a_body != null && l_offset + 2 * sizeof(ushort) <= a_body.Length)
            {
                // On a little-endian machine, the bytes 01 00 03 00 AA BB CC give tag 1, length 3
                // and value AA BB CC, and the next part starts at offset 7.
                ushort l_tag = BitConverter.ToUInt16(a_body, l_offset);
                ushort l_len = BitConverter.ToUInt16(a_body, l_offset + sizeof(ushort));
                l_offset += 2 * sizeof(ushort);
                // A length running past the end stops reading; the parts read so far stay in the
                // list.
                if (l_offset + l_len > a_body.Length)
                {
                    break;
                }
                MsgBodyPart l_part = new MsgBodyPart();
                l_part.tagID = l_tag;
                // The value is kept as raw bytes in sValue with msgCont left null, so these parts
                // count only 2 bytes in getByteLength.
                l_part.sValue = new byte[l_len];
                Array.Copy(a_body, l_offset, l_part.sValue, 0, l_len);
                cont_body.Add(l_part);
                l_offset += l_len;
            }
        }
        #endregion
    } // end of class MsgContents
    #endregion

    #region "Class - ByteContent"

    /// <summary>
    /// One byte value for tag 0x00; it has no byte-array constructor or loadFromByteArray override,
    /// so MsgBodyPart.Init passes it the first byte directly.
    /// </summary>
    [Serializable]
    public class ByteContent : MsgContents
    {
        byte _byteData;

        public ByteContent()
        {
            contentType = 0x00;
            byteLength = sizeof(byte);
        }

        public ByteContent(byte a_byte)
        {
            contentType = 0x00;
            byteLength = sizeof(byte);
            _byteData = a_byte;
        }

        public byte byteData
        {
            get
            {
                return _byteData;
            }
            set
            {
                _byteData = value;
            }
        }

        public override byte[] toByte()
        {
            List<byte> l_output = new List<byte>();
            l_output.Add(_byteData);
            return l_output.ToArray();
        }

        /// <summary>
        /// Decimal text of the byte with a trailing semicolon, e.g. the value 7 gives the text 7
        /// followed by a semicolon.
        /// </summary>
        public override string toTextStream()
        {
            return byteData + ";";
        }

        /// <summary>
        /// Accepts only a boxed byte; any other type, even an int holding a small number, returns
        /// false and leaves the value as it was.
        /// </summary>
        public override bool init(object a_obj)
        {
            if (!(a_obj is byte))
                return false;

            byteData = (byte)a_obj;
            return true;
        }

        /// <summary>
        /// Casts a_obj to ByteContent, so another type throws InvalidCastException; equal bytes
        /// mean unchanged.
        /// </summary>
        public override bool isChanged(object a_obj)
        {
            var l_obj_content = (ByteContent)a_obj;

            if (this.byteData == l_obj_content.byteData)
                return false;

            return true;
        }
    }
    #endregion

    #region "Class - ShortContent"
    /// <summary>
    /// Two-byte signed value for tag 0x01.
    /// </summary>
    [Serializable]
    public class ShortContent : MsgContents
    {
        short _shortData;

        public ShortContent()
        {
            contentType = 0x01;
            byteLength = sizeof(short);
        }

        /// <summary>
        /// Reads the value through the override below from index 0; byteLength stays 2 whatever the
        /// array length.
        /// </summary>
        public ShortContent(byte[] a_body)
        {
            contentType = 0x01;
            byteLength = sizeof(short);

            loadFromByteArray(a_body);
        }

        public ShortContent(short a_short)
        {
            contentType = 0x01;
            byteLength = sizeof(short);
            _shortData = a_short;
        }

        /// <summary>
        /// Reads bytes 0 and 1 in the machine's byte order; a shorter array throws
        /// ArgumentException, and bytes past the second are ignored.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body)
        {
            _shortData = System.BitConverter.ToInt16(a_body, 0);
        }

        public short shortData
        {
            get
            {
                return _shortData;
            }
            set
            {
                _shortData = value;
            }
        }

        /// <summary>
        /// Only a boxed short is accepted; a boxed int of the same number returns false.
        /// </summary>
        public override bool init(object a_obj)
        {
            if (!(a_obj is short))
                return false;

            shortData = (short)a_obj;
            return true;
        }

        public override byte[] toByte()
        {
            return System.BitConverter.GetBytes(_shortData);
        }

        public override string toTextStream()
        {
            return shortData + ";";
        }

        /// <summary>
        /// The cast throws InvalidCastException when a_obj is not a ShortContent.
        /// </summary>
        public override bool isChanged(object a_obj)
        {
            var l_obj_content = (ShortContent)a_obj;

            if (this.shortData == l_obj_content.shortData)
                return false;

            return true;
        }

    }
    #endregion

    #region "Class - UShortContent"
    /// <summary>
    /// Two-byte unsigned value for tag 0x02.
    /// </summary>
    [Serializable]
    public class UShortContent : MsgContents
    {
        ushort _ushortData;

        public UShortContent()
        {
            contentType = 0x02;
            byteLength = sizeof(ushort);
        }

        public UShortContent(byte[] a_body)
        {
            contentType = 0x02;
            byteLength = sizeof(ushort);

            loadFromByteArray(a_body);
        }

        public UShortContent(ushort a_ushort)
        {
            contentType = 0x02;
            byteLength = sizeof(ushort);
            _ushortData = a_ushort;
        }

        /// <summary>
        /// Reads bytes 0 and 1 as unsigned; a shorter array throws ArgumentException.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body)
        {
            _ushortData = System.BitConverter.ToUInt16(a_body, 0);
        }

        public ushort ushortData
        {
            get
            {
                return _ushortData;
            }
            set
            {
                _ushortData = value;
            }
        }

        public override bool init(object a_obj)
        {
            if (!(a_obj is ushort))
                return false;

            ushortData = (ushort)a_obj;
            return true;
        }

        public override byte[] toByte()
        {
            return System.BitConverter.GetBytes(_ushortData);
        }

        public override string toTextStream()
        {
            return ushortData + ";";
        }

        public override bool isChanged(object a_obj)
        {
            var l_obj_content = (UShortContent)a_obj;

            if (this.ushortData == l_obj_content.ushortData)
                return false;

            return true;
        }

    }
    #endregion

    #region "Class - IntContent"
    /// <summary>
    /// Four-byte signed value for tag 0x03.
    /// </summary>
    [Serializable]
    public class IntContent : MsgContents
    {
        int _intData;
        public IntContent()
        {
            contentType = 0x03;
            byteLength = sizeof(int);
        }

        public IntContent(byte[] a_body)
        {
            contentType = 0x03;
            byteLength = sizeof(int);

            loadFromByteArray(a_body);
        }

        public IntContent(int a_int)
        {
            contentType = 0x03;
            byteLength = sizeof(int);
            _intData = a_int;
        }

        /// <summary>
        /// Reads bytes 0 to 3; a shorter array throws ArgumentException.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body)
        {
            _intData = System.BitConverter.ToInt32(a_body, 0);
        }

        public int intData
        {
            get
            {
                return _intData;
            }
            set
            {
                _intData = value;
            }
        }

        public override bool init(object a_obj)
        {
            if (!(a_obj is int))
                return false;

            intData = (int)a_obj;
            return true;
        }

        public override byte[] toByte()
        {
            return System.BitConverter.GetBytes(_intData);
        }

        /// <summary>
        /// Do NOT change this format even though the record is unofficial.
        /// </summary> 
        public override string toTextStream()
        {
            return intData + ";";
        }

        public string toTextStream(int a_decimal)
        {
            return intData + ";";
        }

        public override bool isChanged(object a_obj)
        {
            var l_obj_content = (IntContent)a_obj;

            if (this.intData == l_obj_content.intData)
                return false;

            return true;
        }
    }
    #endregion

    #region "Class - UIntContent"
    /// <summary>
    /// Four-byte unsigned value for tag 0x04.
    /// </summary>
    [Serializable]
    public class UIntContent : MsgContents
    {
        uint _uintData;
        public UIntContent()
        {
            contentType = 0x04;
            byteLength = sizeof(uint);
        }

        public UIntContent(byte[] a_body)
        {
            contentType = 0x04;
            byteLength = sizeof(uint);

            loadFromByteArray(a_body);
        }

        public UIntContent(uint a_uint)
        {
            contentType = 0x04;
            byteLength = sizeof(uint);
            _uintData = a_uint;
        }

        /// <summary>
        /// Reads bytes 0 to 3 as unsigned; a shorter array throws ArgumentException.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body)
        {
            _uintData = System.BitConverter.ToUInt32(a_body, 0);
        }

        public uint uintData
        {
            get
            {
                return _uintData;
            }
            set
            {
                _uintData = value;
            }
        }

        public override bool init(object a_obj)
        {
            if (!(a_obj is uint))
                return false;

            uintData = (uint)a_obj;
            return true;
        }

        public override byte[] toByte()
        {
            return System.BitConverter.GetBytes(_uintData);
        }

        /// <summary>
        /// Do NOT change this format even though the record is unofficial.
        /// </summary> 
        public override string toTextStream()
        {
            return uintData + ";";
        }

        public string toTextStream(int a_decimal)
        {
            return uintData + ";";
        }
        public override bool isChanged(object a_obj)
        {
            var l_obj_content = (UIntContent)a_obj;

            if (this.uintData == l_obj_content.uintData)
                return false;

            return true;
        }

    }
    #endregion

    #region "Class - LongContent"
    /// <summary>
    /// Eight-byte signed value for tag 0x05, giving a 10-byte part with its tag.
    /// </summary>
    [Serializable]
    public class LongContent : MsgContents
    {
        long _longData;
        public LongContent()
        {
            contentType = 0x05;
            byteLength = sizeof(long);
        }

        public LongContent(byte[] a_body)
        {
            contentType = 0x05;
            byteLength = sizeof(long);

            loadFromByteArray(a_body);
        }

        public LongContent(long a_long)
        {
            contentType = 0x05;
            byteLength = sizeof(long);
            _longData = a_long;
        }

        /// <summary>
        /// Reads bytes 0 to 7; a shorter array throws ArgumentException.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body)
        {
            _longData = System.BitConverter.ToInt64(a_body, 0);
        }

        public long longData
        {
            get
            {
                return _longData;
            }
            set
            {
                _longData = value;
            }
        }

        public override bool init(object a_obj)
        {
            if (!(a_obj is long))
                return false;

            longData = (long)a_obj;
            return true;
        }

        public override byte[] toByte()
        {
            return System.BitConverter.GetBytes(_longData);
        }

        /// <summary>
        /// Do NOT change this format even though the record is unofficial.
        /// </summary> 
        public override string toTextStream()
        {
            return longData + ";";
        }

        public string toTextStream(int a_decimal)
        {
            return longData + ";";
        }

        public override bool isChanged(object a_obj)
        {
            var l_obj_content = (LongContent)a_obj;

            if (this.longData == l_obj_content.longData)
                return false;

            return true;
        }
    }
    #endregion

    #region "Class - ULongContent"
    /// <summary>
    /// Eight-byte unsigned value for tag 0x06.
    /// </summary>
    [Serializable]
    public class ULongContent : MsgContents
    {
        ulong _ulongData;

        public ULongContent()
        {
            contentType = 0x06;
            byteLength = sizeof(ulong);
        }

        public ULongContent(byte[] a_body)
        {
            contentType = 0x06;
            byteLength = sizeof(ulong);

            loadFromByteArray(a_body);
        }

        public ULongContent(ulong a_ulong)
        {
            contentType = 0x06;
            byteLength = sizeof(ulong);
            _ulongData = a_ulong;
        }

        public ulong ulongData
        {
            get
            {
                return _ulongData;
            }
            set
            {
                _ulongData = value;
            }
        }

        public override bool init(object a_obj)
        {
            if (!(a_obj is ulong))
                return false;

            ulongData = (ulong)a_obj;
            return true;
        }

        /// <summary>
        /// Reads bytes 0 to 7 as unsigned; a shorter array throws ArgumentException.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body)
        {
            _ulongData = System.BitConverter.ToUInt64(a_body, 0);
        }

        public override byte[] toByte()
        {
            return System.BitConverter.GetBytes(_ulongData);
        }

        /// <summary>
        /// Do NOT change this format even though the record is unofficial.
        /// </summary> 
        public override string toTextStream()
        {
            return ulongData + ";";
        }

        public string toTextStream(int a_decimal)
        {
            return ulongData + ";";
        }

        public override bool isChanged(object a_obj)
        {
            var l_obj_content = (ULongContent)a_obj;

            if (this.ulongData == l_obj_content.ulongData)
                return false;

            return true;
        }

    }
    #endregion

    #region "Class - FloatContent"
    /// <summary>
    /// Four-byte IEEE single value for tag 0x07.
    /// </summary>
    [Serializable]
    public class FloatContent : MsgContents
    {
        float _floatData;
        public FloatContent()
        {
            contentType = 0x07;
            byteLength = sizeof(float);
        }

        public FloatContent(byte[] a_body)
        {
            contentType = 0x07;
            byteLength = sizeof(float);

            loadFromByteArray(a_body);
        }

        public FloatContent(float a_float)
        {
            contentType = 0x07;
            byteLength = sizeof(float);
            _floatData = a_float;
        }

        public float floatData
        {
            get
            {
                return _floatData;
            }
            set
            {
                _floatData = value;
            }
        }

        public override bool init(object a_obj)
        {
            if (!(a_obj is float))
                return false;

            floatData = (float)a_obj;
            return true;
        }

        /// <summary>
        /// Reads bytes 0 to 3 as a float; a shorter array throws ArgumentException.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body)
        {
            _floatData = System.BitConverter.ToSingle(a_body, 0);
        }

        public override byte[] toByte()
        {
            return System.BitConverter.GetBytes(_floatData);
        }

        /// <summary>
        /// Do NOT change this format even though the record is unofficial.
        /// </summary> 
        public override string toTextStream()
        {
            // float's ToString follows the current culture, so the decimal separator can differ
            // between machines.
            return floatData + ";";
        }

        public string toTextStream(int a_decimal)
        {
            return floatData + ";";
        }

        /// <summary>
        /// Compares with ==, so NaN against NaN counts as changed, and 0.0 against -0.0 as
        /// unchanged.
        /// </summary>
        public override bool isChanged(object a_obj)
        {
            var l_obj_content = (FloatContent)a_obj;

            if (this.floatData == l_obj_content.floatData)
                return false;

            return true;
        }
    }
    #endregion

    #region "Class - DoubleContent"
    /// <summary>
    /// Eight-byte IEEE double value for tag 0x08.
    /// </summary>
    [Serializable]
    public class DoubleContent : MsgContents
    {
        double _doubleData;
        public DoubleContent()
        {
            contentType = 0x08;
            byteLength = sizeof(double);
        }

        public DoubleContent(byte[] a_body)
        {
            contentType = 0x08;
            byteLength = sizeof(double);

            loadFromByteArray(a_body);
        }

        public DoubleContent(double a_double)
        {
            contentType = 0x08;
            byteLength = sizeof(double);
            _doubleData = a_double;
        }

        public double doubleData
        {
            get
            {
                return _doubleData;
            }
            set
            {
                _doubleData = value;
            }
        }

        public override bool init(object a_obj)
        {
            if (!(a_obj is double))
                return false;

            doubleData = (double)a_obj;
            return true;
        }

        /// <summary>
        /// Reads bytes 0 to 7 as a double; a shorter array throws ArgumentException.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body)
        {
            _doubleData = System.BitConverter.ToDouble(a_body, 0);
        }

        public override byte[] toByte()
        {
            return System.BitConverter.GetBytes(_doubleData);
        }

        /// <summary>
        /// Do NOT change this format even though the record is unofficial.
        /// </summary> 
        public override string toTextStream()
        {
            // double's ToString follows the current culture, so the decimal separator can differ
            // between machines.
            return doubleData + ";";
        }

        public string toTextStream(int a_decimal)
        {
            return doubleData + ";";
        }

        /// <summary>
        /// Compares with ==, so NaN against NaN counts as changed, and 0.0 against -0.0 as
        /// unchanged.
        /// </summary>
        public override bool isChanged(object a_obj)
        {
            var l_obj_content = (DoubleContent)a_obj;

            if (this.doubleData == l_obj_content.doubleData)
                return false;

            return true;
        }

    }
    #endregion
}

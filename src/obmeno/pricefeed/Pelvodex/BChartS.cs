/*
 * Holds bar chart items keyed by an int index, each item a four-value sbyte array laid out by
 * ChartByteVal, and converts them to and from a byte message body. loadFromByteArray reads a
 * three-byte header holding the block item count and the block position. It then replaces or
 * merges into the table, depending on whether the incoming block position equals the current item
 * count. toByte writes a five-byte header and then each index with its four values in ascending
 * index order, and stores the result with setMsgContents. toTextStream formats the stored body
 * into a delimited text record.
 */
#pragma warning disable
using System;
using System.Text;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
   
    [Serializable]
    public class BChartS : MsgContents {

        #region Body

        /// <summary>
        /// Slot positions inside each bar array. BYTE_TOTAL is the slot count, and it also serves
        /// as the element size and bar length when parsing and writing.
        /// </summary>
        public enum ChartByteVal {
            BYTE_OPEN = 0,  /* open   barvalue  */
            BYTE_HIGH = 1,  /* high   barvalue  */
            BYTE_LOW = 2,  /* low    barvalue  */
            BYTE_CLOSE = 3,  /* close  barvalue  */
            BYTE_TOTAL = 4,  /* total  barvalue  */
        }

       

        private byte _blockItems = 64;       /* #blockItems variation per a block ( "64" basement ) */
        private UInt16 _blockPos = 0;        /* block position                                     */
        /// <summary>
        /// Set only by loadFromByteArray. It is true when the incoming block position equals the
        /// current item count, which selects the merge path.
        /// </summary>
        private bool blockExists = false;    /* block existence flag                               */

        /*  bar data   */
        private SortedDictionary<int, sbyte[]> _items = null;



        /// <summary>
        /// Readable by anyone but assignable only inside this class.
        /// </summary>
        public byte[] hashValue {
            get;
            private set;
        }


        #endregion

        #region Constructor

        public BChartS() {
        }

        public BChartS(byte[] a_body)
            : base(a_body) {
        }

        #endregion

        #region Property

        public ushort count {
            // Returns 0 while the table is null, so callers need not check items first. The UInt16
            // cast matches the two-byte count field that toByte writes.
            get { return (UInt16)(_items == null ? 0 : _items.Count); }
        }

        public byte blockItems {
            set {
                _blockItems = value;
            }
            get {
                return this._blockItems;
            }
        }

        public UInt16 blockPos {
            set {
                _blockPos = value;
            }
            get {
                return this._blockPos;
            }
        }

        public SortedDictionary<int, sbyte[]> items {
            set {
                _items = value;
            }
            get {
                return this._items;
            }
        }


        #endregion

        #region Additional

        /// <summary>
        /// Creates the table on first use and then assigns by index, so adding an existing index
        /// replaces its bar instead of throwing. The array is stored as passed, so later changes by
        /// the caller show through.
        /// </summary>
        public void addItem(int a_idx, sbyte[] a_value) {

            if (this._items == null) {
                this._items = new SortedDictionary<int, sbyte[]>();
            }


            _items[a_idx] = a_value;




            return;
        }
        //============================================================================

        public void addItems(SortedDictionary<int, sbyte[]> a_items) {
            // Adds each pair through addItem, so duplicate indexes overwrite existing bars. A null
            // argument makes the foreach throw.
            foreach(KeyValuePair<int, sbyte[]> item in a_items) {
                this.addItem(item.Key, item.Value);
            }
        }
        //============================================================================

        public void removeItem(int a_idx) {
            // Does nothing when the table was never created or the index is absent.
            if (this._items != null)
            {
                if (this._items.ContainsKey(a_idx))
                {
                    _items.Remove(a_idx);
                }
            }
        }
        //============================================================================

        public void Clear() {
            // Drops the table itself, not just its entries. count then returns 0, and the next
            // addItem or full load builds a fresh table.
            if (_items != null) {
                _items.Clear();
                _items = null;
            }
        }
        //============================================================================
        
        #endregion

        #region overriding mode

        public override bool init(object a_obj) {

            // Accepts any argument and reports success without changing state.
            return true;
        }
        //============================================================================

        public override void loadFromByteArray(byte[] a_body) {

            int nOffset = 0;

            if ((a_body == null) || (a_body.Length == 0)) {
                Log.i("body is null or zero length");
                return;
            }

            // Three bytes are the minimum: one for the block item count and two for the block
            // position.
            if (a_body.Length < 3) {
                Log.i("body is too short");
                return;
            }

            this._blockItems = a_body[nOffset];
            nOffset += 1;
            // Reads the position in the machine's byte order, matching BitConverter.GetBytes in
            // toByte.
            _blockPos = BitConverter.ToUInt16(a_body, nOffset);
            nOffset += 2;

            blockExists = false;
            // Compares the freshly read position with the item count held before this load. For
            // example, a table holding 64 bars with an incoming position of 64 takes the merge
            // path, while position 0 on the same table replaces everything.
            if (blockPos == count) {
                blockExists = true;
            }

            // Primes ArrayUtil with the body, the start offset after the header and the four-byte
            // bar size. The loops below then take each index from getIdx and the offset of its bar
            // from getNextArrayPtr.
            ArrayUtil.setBufOffset(a_body, nOffset, (int)ChartByteVal.BYTE_TOTAL);

            int idx;

            // Full load: the existing table is emptied but kept, and entries go in with Add, so a
            // repeated index within one body throws.
            if (!blockExists) {
                if (_items == null) {
                    _items = new SortedDictionary<int, sbyte[]>();
                }
                _items.Clear();

                while (ArrayUtil.getIdx(out idx)) {
                    sbyte[] arr = new sbyte[(byte)ChartByteVal.BYTE_TOTAL];
                    int ptr = ArrayUtil.getNextArrayPtr();
                    // Stops at the first bar that would start before the body or run past its end,
                    // keeping the bars read so far. With a 20-byte body, offsets above 16 are
                    // rejected.
                    if (ptr < 0 || ptr > a_body.Length - (int)ChartByteVal.BYTE_TOTAL) {
                        Log.i("body is too short");
                        break;
                    }
                    // The body is viewed as sbyte[] through object, which the runtime permits for
                    // these same-size element types, so loadBody reads signed values directly.
                    loadBody((sbyte[])(object)a_body, ptr,  arr);
                    this._items.Add(idx, arr);
                }
            } else {
                // Merge load: bars go through addItem, so indexes already present are replaced and
                // new ones join the existing table.
                while (ArrayUtil.getIdx(out idx)) {
                    sbyte[] arr = new sbyte[(byte)ChartByteVal.BYTE_TOTAL];
                    int ptr = ArrayUtil.getNextArrayPtr();
                    if (ptr < 0 || ptr > a_body.Length - (int)ChartByteVal.BYTE_TOTAL) {
                        Log.i("body is too short");
                        break;
                    }
                    loadBody((sbyte[])(object)a_body, ptr, arr);
                    this.addItem(idx, arr);
                }
            }

        }
        //============================================================================

        public override byte[] toByte() {

            byte[] msgBody = null;


            ushort msgCount = (ushort)this.count;
            // An empty table yields null and leaves the message code and stored contents
            // unchanged.
            if (msgCount == 0) {
                return msgBody; // return null;
            }

            // Tags the message as BCHART_S before the body is built and stored.
            this.setMsgCode((byte)MsgCode.BCHART_S);

            // Each entry takes eight bytes: a four-byte index and a four-byte bar. For example, two
            // bars give 5 + 16 = 21 bytes.
            int nLength = (5 + (msgCount * 8));
            msgBody = new byte[nLength];

            int offset = 0;

            // Header order: block item byte, two-byte block position, then two-byte entry count.
            msgBody[offset] = this._blockItems;
            offset += 1;


            ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(_blockPos), ref offset);
            ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(msgCount), ref offset);

            // SortedDictionary enumerates in ascending key order, so entries are written sorted by
            // index.
            foreach (KeyValuePair<int, sbyte[]> item in items) {
                ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(item.Key), ref offset);
                // The copy length is fixed at four values per bar.
                ArrayUtil.copy(msgBody, (sbyte[])(item.Value), ref offset, (int)ChartByteVal.BYTE_TOTAL);
            }


           
            // Stores the body so toTextStream can render it.
            setMsgContents(msgBody);

            return msgBody;
        }

        public override string toTextStream() {
            StringBuilder stream = new StringBuilder();

            // The message code becomes the first character. Chars 254, 253 and 252 separate
            // fields, mark the remainder section and split its length from its data.
            char did = (char)getMsgCode();
            char seg = (char)(254);
            char rem = (char)(253);
            char dis = (char)(252);

            #region DID

            stream.Append(did);
            stream.Append(seg);
            // Key time is written as hours, minutes, seconds and milliseconds with no separators,
            // so 09:30:05.123 becomes 093005123.
            stream.Append(String.Format("{0:HHmmssfff}", this.getKeyTime()));
            stream.Append(seg);

            #endregion

            #region db idx


            // Fixed value for the db idx field, followed by an empty subject field.
            stream.Append("0");


            stream.Append(seg);



            #endregion

            #region subject


            stream.Append(seg);
            #endregion


            #region BChartS(p) :  from 1 to 999

            stream.Append(_blockPos).Append(seg);

            // Reads the body stored by setMsgContents. Call toByte first so the text reflects the
            // current table.
            byte[] byteData = getMsgContents();
            #region BChartS(p) : from 1000 onwards.

            int nLength = byteData.Length;

            stream.Append(nLength).Append(seg);


            stream.Append(ArrayUtil.convertByteArray2String(ref byteData));


            stream.Append(seg);
            #endregion

            #region scope

            stream.Append(seg);
            #endregion

            #region map

            stream.Append(seg);
            #endregion

            // Bodies longer than four bytes get a remainder section that repeats the length and
            // the converted body. A one-bar toByte body already has 13 bytes, so any stored toByte
            // body gets this section.
            if (nLength > 4) {     //remainder


                stream.Append(rem).Append(nLength).Append(dis);



                stream.Append(ArrayUtil.convertByteArray2String(ref byteData));
            }


            #endregion

            return stream.ToString();

        }

        public override bool isChanged(object a_obj) {

            // The cast throws if a_obj is another type. Otherwise every call reports a change.
            BChartS a_tbl = (BChartS)a_obj;


            return true;
        }
        //============================================================================

        public static sbyte[] emptyItem() {
            // Gives a zeroed bar sized by BYTE_TOTAL.
            return new sbyte[(byte)ChartByteVal.BYTE_TOTAL];
        }


        #endregion









    }
}

/*
 * Holds volume values keyed by an int index, each a 32-bit int, and converts them to and from a
 * byte message body. Loading reads a three-byte header, then replaces or merges into the table
 * depending on whether the incoming block position equals the current item count. toByte writes a
 * five-byte header plus eight bytes per entry in ascending index order. It stores the body with
 * setMsgContents, and toTextStream renders it as a delimited record.
 */
#pragma warning disable
using System;
using System.Text;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex {
    [Serializable]
    public class LChartV : MsgContents {
        #region Body




        /// <summary>
        /// Defaults to 16 and is written as the first header byte. Only the blockItems setter and
        /// the body's first byte on load replace it.
        /// </summary>
        private byte _blockItems = 16;       /* #blockItems variation per a block ( "16" basement ) */
        private UInt16 _blockPos = 0;        /* block position                                     */
        private bool blockExists = false;    /* block existence flag                               */


        /*  volume data   */
        private SortedDictionary<int, int> _items = null;


        #endregion

        #region Constructor

        public LChartV() {
        }

        public LChartV(byte[] a_body)
            : base(a_body) {
        }

        #endregion

        #region Property

        /// <summary>
        /// Returns 0 while the table is null. loadFromByteArray compares the incoming block
        /// position with this value.
        /// </summary>
        public UInt16 count {
            get
            {
                if (_items == null)
                    return 0;
                else
                    return (UInt16)_items.Count;
            }
        }

        public byte blockItems {
            set {
                _blockItems = value;
            }
            get {
                return this._blockItems;
            }
        }

        public SortedDictionary<int, int> items {
            set {
                _items = value;
            }
            get {
                return this._items;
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

        #endregion

        #region Additional

        public void addItem(int a_idx, int a_value) {

            if (this._items == null) {
                this._items = new SortedDictionary<int, int>();
            }

            // Creates the table on first use. Assignment by index overwrites an existing value, so
            // repeated indexes do not throw here.
            _items[a_idx] = a_value;


            return;
        }
       //============================================================================

        public void removeItem(int a_idx) {

            // Expects the table to exist, since TryGetValue is called on it directly. An absent
            // index is ignored.
            int outVal;
            if (_items.TryGetValue(a_idx, out outVal)) {
                _items.Remove(a_idx);
            }
        }
       //============================================================================

        public void Clear() {
            // Drops the table so count becomes 0 and the next add or full load builds a new one.
            if (this._items != null) {
                this._items.Clear();
                this._items = null;
            }
        }
        //============================================================================

        #endregion

        #region overriding MsgContent

        public override bool init(object a_obj) {

            return true;
        }
        //============================================================================

        public override void loadFromByteArray(byte[] a_body) {
            int nOffset = 0;

            if ((a_body == null) || (a_body.Length == 0)) {
                Log.i("body is null or zero length");
                return;
            }

            // Three bytes hold the header: one for blockItems and two for the block position.
            if (a_body.Length < 3) {
                Log.i("body is too short");
                return;
            }

            this._blockItems = a_body[nOffset];
            nOffset += 1;
            _blockPos = BitConverter.ToUInt16(a_body, nOffset);
            nOffset += 2;

            // Equal position and current count mark the body as a continuation. For example, 16
            // stored volumes with position 16 merge, while position 0 replaces.
            blockExists = false;
            if (blockPos == count) {
                blockExists = true;
            }

            // Primes ArrayUtil with the four-byte int size used for each value.
            ArrayUtil.setBufOffset(a_body, nOffset, sizeof(int));

            int idx;

            if (!blockExists) 
            {
                // Full load empties the existing table and uses Add, so a repeated index within
                // one body throws.
                if (_items == null) {
                    _items = new SortedDictionary<int, int>();
                }
                _items.Clear();

                while (ArrayUtil.getIdx(out idx)) {
                    int ptr = ArrayUtil.getNextArrayPtr();
                    // Rejects an offset whose four bytes would leave the body. With a 15-byte
                    // body, offsets above 11 stop the loop and keep the values read so far.
                    if (ptr < 0 || ptr > a_body.Length - sizeof(int)) {
                        Log.i("body is too short");
                        break;
                    }
                    // The value is read in machine byte order, matching BitConverter.GetBytes in
                    // toByte.
                    this._items.Add(idx, BitConverter.ToInt32(a_body, ptr));
                }
            }
            else 
            {

                while (ArrayUtil.getIdx(out idx)) {
                    int ptr = ArrayUtil.getNextArrayPtr();
                    if (ptr < 0 || ptr > a_body.Length - sizeof(int)) {
                        Log.i("body is too short");
                        break;
                    }
                    // Values go through addItem, overwriting existing indexes.
                    this.addItem(idx, BitConverter.ToInt32(a_body, ptr));
                }
            }

        }
        //============================================================================

        public override byte[] toByte() {

            byte[] msgBody = null;


            ushort msgCount = (ushort)this.count;
            // An empty table returns null and leaves the code and contents untouched.
            if (msgCount == 0) {
                return msgBody; // return null;
            }

            // Tags the message as LCHART_V before the body is built.
            this.setMsgCode((byte) MsgCode.LCHART_V);

            // Each entry takes eight bytes: a four-byte index and a four-byte value. For example,
            // two entries give 5 + 16 = 21 bytes.
            int nLength = (5 + (msgCount * 8));
            msgBody = new byte[nLength];

            int offset = 0;

            msgBody[offset] = this._blockItems;
            offset += 1;


            ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(_blockPos), ref offset);
            ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(msgCount), ref offset);

            // Entries come in ascending index order from SortedDictionary, each as a four-byte
            // index then a four-byte value.
            foreach (KeyValuePair<int, int> item in items) {
                ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(item.Key), ref offset);
                ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(item.Value), ref offset);
            }
            
            // Stored so toTextStream can render it.
            this.setMsgContents(msgBody);

            return msgBody;
        }

        public override string toTextStream() {
            StringBuilder stream = new StringBuilder();

            // The first char is the message code. Char 254 separates fields, and chars 253 and 252
            // frame the remainder.
            char did = (char)getMsgCode();
            char seg = (char)(254);
            char rem = (char)(253);
            char dis = (char)(252);

            #region DID

            stream.Append(did);
            stream.Append(seg);
            stream.Append(String.Format("{0:HHmmssfff}", this.getKeyTime()));
            stream.Append(seg);

            #endregion

            #region db idx


            stream.Append("0");


            stream.Append(seg);

            #endregion

            #region subject

            stream.Append(seg);
            #endregion


            #region LChartV(p) :  from 1 to 999

            stream.Append(_blockPos).Append(seg);
            // Reads the stored body, so the text reflects the last toByte.
            byte[] byteData = getMsgContents();
            #region LChartV(p) : from 1000 onwards.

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

            // A one-entry toByte body already has 13 bytes, so the remainder section, repeating
            // the length and the converted body, is always appended for such bodies.
            if (nLength > 4) {     //remainder


                stream.Append(rem).Append(nLength).Append(dis);


                stream.Append(ArrayUtil.convertByteArray2String(ref byteData));
            }


            #endregion

            return stream.ToString();
        }

        public override bool isChanged(object a_obj) {

            // The cast throws for another type. Otherwise a change is always reported.
            LChartV a_tbl = (LChartV)a_obj;


            return true;
        }

        #endregion




    }
}

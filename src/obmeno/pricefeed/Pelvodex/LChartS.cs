/*
 * Holds line chart points keyed by an int index, each a single sbyte, and converts them to and
 * from a byte message body. Loading reads a three-byte header, and the incoming block position
 * decides whether the table is replaced or merged. toByte writes a five-byte header plus five
 * bytes per point in ascending index order, then stores the body with setMsgContents for
 * toTextStream to render. addItem also resets blockItems to 0 once the table reaches its block
 * size.
 */
#pragma warning disable

using System;
using System.Text;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex {
    [Serializable]
    public class LChartS : MsgContents {
        #region Body



        /// <summary>
        /// Defaults to 64. addItem sets it to 0 once the item count reaches it, and
        /// loadFromByteArray overwrites it from the body.
        /// </summary>
        private byte _blockItems = 64;     /* #blockItems variation per a block ( "64" basement) */
        private UInt16 _blockPos = 0;      /* block position                                     */
        private bool blockExists = false;  /* block existence flag                               */
        
        /*  chart data   */
        private SortedDictionary<int, sbyte> _items = null;


        #endregion

        #region Constructor

        public LChartS() {
        }

        public LChartS(byte[] a_body)
            : base(a_body) {
        }

        #endregion

        #region Property

        public UInt16 count {
            get
            {
                // Returns 0 while the table is null, so a fresh instance compares the incoming
                // block position against 0 on load.
                if (_items == null)
                    return 0;
                else
                    return (UInt16)_items.Count;                    
            }
        }

        public SortedDictionary<int, sbyte> items {
            set {
                _items = value;
            }
            get {
                return this._items;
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

        public void addItem(int a_idx, SByte a_value) {

            if (this._items == null) {
                this._items = new SortedDictionary<int, sbyte>();
            }

            // Assignment by index replaces the value of an existing index without throwing.
            _items[a_idx] = a_value;

            // Once the table holds at least blockItems points, the field drops to 0 and stays
            // there, since any count is at least 0. For example, with the default 64, the 64th
            // distinct index sets it to 0, and toByte then writes 0 as the first header byte.
            if (_items.Count >= this._blockItems) {
                _blockItems = 0;
            }

            return;
        }
        //============================================================================

        public void addItems(SortedDictionary<int, SByte> a_items) {
            // Each pair goes through addItem, so duplicates overwrite and the block size reset
            // still applies.
            foreach(KeyValuePair<int, SByte> item in a_items) {
                this.addItem(item.Key, item.Value);
            }
        }
        //============================================================================

        public void removeItem(int a_idx) {

            // Expects the table to exist, since TryGetValue is called on it directly. An absent
            // index is ignored.
            SByte outVal;
            if (this._items.TryGetValue(a_idx, out outVal)) {
                _items.Remove(a_idx);
            }
        }
        //============================================================================

        public void Clear() {
            // Drops the table so count returns 0 and the next add or full load builds a new one.
            // blockItems is left as it is.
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

            if (a_body.Length < 3) {
                Log.i("body is too short");
                return;
            }

            // Header: the block item byte, then the two-byte block position in machine byte order.
            _blockItems = a_body[nOffset];
            nOffset += 1;
            _blockPos = BitConverter.ToUInt16(a_body, nOffset);
            nOffset += 2;

            // Compares the incoming position with the point count held before this load. Equal
            // values mean the body extends the current table.
            blockExists = false;
            if (blockPos == count) {
                blockExists = true;
            }

            // Primes ArrayUtil with a one-byte element size, since each point is a single sbyte.
            ArrayUtil.setBufOffset(a_body, nOffset, sizeof(sbyte));

            int idx;

            if (!blockExists) //full-size Chart Snapshot
            {
                // Full snapshot: the table is emptied and refilled with Add, so a repeated index
                // within one body throws.
                if (_items == null) {
                    _items = new SortedDictionary<int, sbyte>();
                }
                _items.Clear();

                while (ArrayUtil.getIdx(out idx)) {
                    int ptr = ArrayUtil.getNextArrayPtr();
                    // A one-byte value only needs its offset to lie inside the body. The first
                    // offset outside stops the loop and keeps what was read.
                    if (ptr < 0 || ptr >= a_body.Length) {
                        Log.i("body is too short");
                        break;
                    }
                    // Reading through an sbyte[] view of the body yields the signed value
                    // directly, so 0xFF reads as -1.
                    _items.Add(idx, ((sbyte[])(object)a_body)[ptr]);
                }
            }
            else //partial Chart Snapshot: we need to append new items  to the existing table
            {
                while (ArrayUtil.getIdx(out idx)) {
                    int ptr = ArrayUtil.getNextArrayPtr();
                    if (ptr < 0 || ptr >= a_body.Length) {
                        Log.i("body is too short");
                        break;
                    }
                    // Values go through addItem, so existing indexes are overwritten and the block
                    // size reset can trigger.
                    addItem(idx  , ((sbyte[])(object)a_body)[ptr]);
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

            this.setMsgCode((byte) MsgCode.LCHART_S);

            // Each entry takes five bytes: a four-byte index and a one-byte value. For example,
            // three entries give 5 + 15 = 20 bytes.
            int nLength = (5 + (msgCount * 5));
            msgBody = new byte[nLength];

            int offset = 0;

            // Header layout: blockItems, block position and point count, five bytes in all.
            msgBody[offset] = this._blockItems;
            offset += 1;


            ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(_blockPos), ref offset);
            ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(msgCount), ref offset);

            foreach (KeyValuePair<int, SByte> item in items) {
                ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(item.Key), ref offset);
                // The unchecked cast keeps the bit pattern, so -1 is written as 0xFF and reads
                // back as -1.
                msgBody[offset++] = unchecked((byte)item.Value);
            }
            
            // Stored so toTextStream renders this body.
            setMsgContents(msgBody);

            return msgBody;
        }

        public override string toTextStream() {
            StringBuilder stream = new StringBuilder();

            // Message code char first. Fields are split by char 254, and chars 253 and 252 frame
            // the remainder section.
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


            #region LChartS(p) :  from 1 to 999

            stream.Append(_blockPos).Append(seg);

            // Reads the stored body. toByte must run first for the text to match the current
            // table.
            byte[] byteData = getMsgContents();
            #region LChartS(p) : from 1000 onwards.

            int nLength = byteData.Length;

            stream.Append(nLength).Append(seg);


            stream.Append(ArrayUtil.convertByteArray2String( ref byteData));


            stream.Append(seg);
            #endregion

            #region scope

            stream.Append(seg);
            #endregion

            #region map

            stream.Append(seg);
            #endregion

            // A one-point toByte body already has 10 bytes, so the remainder section with the
            // length and the converted body is always added for such bodies.
            if (nLength > 4) {     //remainder


                stream.Append(rem).Append(nLength).Append(dis);



                stream.Append(ArrayUtil.convertByteArray2String(ref byteData));
            }


            #endregion

            return stream.ToString();

        }

        public override bool isChanged(object a_obj) {

            // The cast throws for another type. Otherwise a change is always reported.
            LChartS a_tbl = (LChartS)a_obj;


            return true;
        }
        //============================================================================
        #endregion




    }
}

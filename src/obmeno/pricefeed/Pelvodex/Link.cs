/*
 * Holds a map from an int key to a 64-bit value and converts it to and from a byte message body.
 * It uses an unordered Dictionary and removes entries by value rather than by key. On load it
 * rebuilds the table only when the incoming block position differs from the current count; an
 * equal position leaves the table as it is. toByte writes a five-byte header plus twelve bytes per
 * entry and stores the body for toTextStream.
 */
#pragma warning disable


using System;
using System.Text;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
    
    
    [Serializable]
    public class Link : MsgContents {

        #region Body




        /// <summary>
        /// Defaults to 32 and is written as the first header byte. The body's first byte replaces
        /// it on load.
        /// </summary>
        private byte _blockItems = 32;      /* #blockItems variation per a block ( "32" basement ) */
        private UInt16 _blockPos = 0;      /* block position                    */
        private bool blockExists = false;       /* block existence flag              */


        /* link data */
        private Dictionary<int, UInt64> _items = null;


        #endregion

        #region Constructor

        public Link() {
        }

        public Link(byte[] a_body)
            : base(a_body) {
        }

        #endregion

        #region Property

        public UInt16 count {
            // Returns 0 while the table is null. loadFromByteArray compares the incoming block
            // position with this value.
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

        public Dictionary<int, UInt64> items {
            set {
                _items = value;
            }
            get {
                return this._items;
            }
        }




        #endregion

        #region Additional

        public void addItem(int a_idx, UInt64 a_value) {

            if (this._items == null) {
                this._items = new Dictionary<int, UInt64>();
            }

            // Assignment by key overwrites an existing value instead of throwing.
            _items[a_idx] = a_value;
            return;
        }
        //============================================================================

        public void removeItem(int a_idx) {

            if (_items == null) {
                return;
            }

            // Matches on the stored value, not the key: every entry whose value equals a_idx
            // converted to UInt64 is removed. Keys are gathered first because a Dictionary cannot
            // be changed while it is being enumerated.
            List<int> keys = new List<int>();
            foreach(KeyValuePair<int, UInt64> item in _items)
            {
                if (item.Value == (UInt64)a_idx) //Application->bumpSnapshot 의 마지막 인자로 넘겨준 lastSeqNum가 해당됨.
                    keys.Add(item.Key);
            }
            foreach (int key in keys)
            {
                _items.Remove(key);
            }
        }

        //============================================================================

        public void Clear() {
            // Drops the table so count becomes 0 and the next add or full load builds a new one.
            if (_items != null) {
                _items.Clear();
                _items = null;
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

            this._blockItems = a_body[nOffset];
            nOffset += 1;
            _blockPos = BitConverter.ToUInt16(a_body, nOffset);
            nOffset += 2;

            blockExists = false;
            // An incoming position equal to the current count means the body continues the current
            // table.
            if (blockPos == count) {
                blockExists = true;
            }

            // Primes ArrayUtil with the eight-byte value size.
            ArrayUtil.setBufOffset(a_body, nOffset, sizeof(UInt64));

            int idx;
            // On an equal position the method returns here, after blockItems and blockPos are
            // updated but before any entry is read, so the table keeps its contents.
            if (blockExists) // Partial Snapshot일 경우 처리.
            	return;

            if (this._items == null) {
                this._items = new Dictionary<int, UInt64>();
            }
            // Full load empties the existing table and uses Add, so a repeated key within one body
            // throws.
            this._items.Clear();

            while (ArrayUtil.getIdx(out idx)) {
                int ptr = ArrayUtil.getNextArrayPtr();
                // Rejects an offset whose eight bytes would pass the end of the body, keeping the
                // entries read so far.
                if (ptr < 0 || ptr > a_body.Length - sizeof(UInt64)) {
                    Log.i("body is too short");
                    break;
                }
                _items.Add(idx, BitConverter.ToUInt64(a_body, ptr));
            }

        }
        //============================================================================

        public override byte[] toByte() {


            byte[] msgBody = null;


            ushort msgCount = (ushort)this.count;
            if (msgCount == 0) {
                // An empty table returns null and leaves the code and contents untouched.
                return msgBody; // return null;
            }

            this.setMsgCode((byte)MsgCode.LINK);

            // Each entry takes 12 bytes: a four-byte key and an eight-byte value. For example, two
            // entries give 5 + 24 = 29 bytes.
            int nLength = (5 + (msgCount * 12));
            msgBody = new byte[nLength];

            int offset = 0;

            msgBody[offset] = this._blockItems;
            offset += 1;


            ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(_blockPos), ref offset);
            ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(msgCount), ref offset);

            // Dictionary enumeration order is not guaranteed to follow the keys, so the written
            // order may differ from key order.
            foreach (KeyValuePair<int, UInt64> item in items) {
                ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(item.Key), ref offset);
                ArrayUtil.copy(ref msgBody, BitConverter.GetBytes(item.Value), ref offset);
            }
            
            
            // Stored so toTextStream can render it.
            this.setMsgContents(msgBody);

            return msgBody;
        }

        public override string toTextStream() {
            StringBuilder stream = new StringBuilder();

            // Code char first, fields split by char 254, and the remainder framed by chars 253 and
            // 252.
            char did = (char)getMsgCode();
            char seg = (char)(254);
            char rem = (char)(253);
            char dis = (char)(252);

            #region DID

            stream.Append(did).Append(seg);
            stream.Append(string.Format("{0:HHmmssfff}", this.getKeyTime())).Append(seg);
            #endregion

            #region db idx

                stream.Append("0");

            stream.Append(seg);


            #endregion

            #region subject
            stream.Append(seg);
            #endregion


            #region BookLink(p) :  from 1 to 999

            stream.Append(_blockPos);
            stream.Append(seg);

            byte[] byteData = getMsgContents();

            #region BookLink(p) : from 1000 onwards.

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

            if (nLength > 4) {     //remainder
                // Fetches the stored body again before writing the remainder. A one-entry toByte
                // body already has 17 bytes, so this section is always added for such bodies.
                byteData = getMsgContents();
                stream.Append(rem).Append(nLength).Append(dis);
                stream.Append(ArrayUtil.convertByteArray2String(ref byteData));
            }


            #endregion

            return stream.ToString();

        }

        public override bool isChanged(object a_obj) {

            // The cast throws for another type. Otherwise a change is always reported.
            Link a_tbl = (Link)a_obj;

            return true;
        }
        //============================================================================


        #endregion






    }
}

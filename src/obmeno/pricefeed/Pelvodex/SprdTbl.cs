/*
 * Keeps spread table rows keyed by their lower bound and converts them to and from a byte body
 * that starts with a key time. Add validates the bounds and spread before storing a row. Loading
 * skips the key time and reads fixed-size rows until too few bytes remain. toByte stamps the
 * current time as keyTime and writes it packed as an int in the first bytes. It then writes each
 * row's lower, upper and spread at the offsets given by NFOSprdTblItem.
 */
#pragma warning disable
using System;
using System.Text;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex {
    /// <summary>
    /// NFO Spread Table
    /// </summary>
    [Serializable]
    public class SprdTbl : MsgContents {
        #region Body



        private SortedDictionary<int, SprdTblItem> _items = null;



        #endregion

        #region Constructor

        public SprdTbl() {
        }

        public SprdTbl(byte[] a_body) : base(a_body) {
        }

        #endregion

        #region Property

        public int count {
            // Returns 0 while the table is null, which makes getByteLength just the key time
            // length.
            get { return _items == null ? 0 : _items.Count; }
        }




        #endregion

        #region Additional

        public int Add(int a_lower, int a_upper, uint a_sprd) {
            // Both bounds must be positive and lower strictly below upper. For example, 10 and 10
            // fails, while 10 and 20 passes.
            if (a_lower <= 0 || a_upper <= 0 || (a_lower >= a_upper)) {
                Log.i(String.Format("Invalid Argument. [lower:{0},upper:{1}]", a_lower, a_upper));
                return -1;
            }

            // The spread is unsigned, so this only rejects 0.
            if (a_sprd <= 0) {
                Log.i(String.Format("Invalid Argument. [setprd:{0}]", a_sprd));
                return -1;
            }

            SprdTblItem item = new SprdTblItem();
            item.lower = a_lower;
            item.upper = a_upper;
            item.sprd = a_sprd;
            // Delegates to Add(SprdTblItem), which repeats the checks and stores the row.
            return Add(item);
        }
        //============================================================================

        public int Add(SprdTblItem a_item) {
            if (a_item == null) {
                Log.i("a_item is null.");
                return -1;
            }
            if (a_item.lower <= 0 || a_item.upper <= 0 || (a_item.lower >= a_item.upper)) {
                Log.i(String.Format("Invalid Argument. [lower:{0},upper:{1}]", a_item.lower, a_item.upper));
                return -1;
            }
            if (a_item.sprd <= 0) {
                Log.i(String.Format("Invalid Argument. [setprd:{0}]", a_item.sprd));
                return -1;
            }

            if (this._items == null) {
                this._items = new SortedDictionary<int, SprdTblItem>();
            }
            // Rows are keyed by lower bound, so a second row with the same lower bound replaces
            // the first.
            _items[a_item.lower] = a_item;
            // Returns 0 on success and -1 on any rejected input.
            return 0;
        }
        //============================================================================

        public int Remove(int a_lower) {
            if (this._items == null) {
                Log.i("empty");
                return -1;
            }
            // Returns 0 whether or not a row with that lower bound existed. It returns -1 only
            // when the table was never created.
            _items.Remove(a_lower);
            return 0;
        }
        //============================================================================
        
        public void Clear() {
            // Drops the table so count becomes 0 and the next Add or load builds a new one.
            if (_items != null) {
                _items.Clear();
                _items = null;
            }
        }
        //============================================================================
        
        public SortedDictionary<int, SprdTblItem> items {
            set {
                _items = value;
            }
            get {
                return this._items;
            }
        }




        #endregion

        #region overriding MsgContent

        public override bool init(object a_obj) {


            return true;
        }
        //============================================================================

        public override void loadFromByteArray(byte[] a_body) {
            // The body must hold at least the key time. A shorter one leaves the table as it is.
            if (a_body == null || a_body.Length < sKeyTimeByteLength) {
                Log.i("body is null or too short");
                return;
            }

            // Rows begin right after the key time, which is skipped rather than read into keyTime.
            int offset = sKeyTimeByteLength;  // NFO data time
            int readLength = a_body.Length - sKeyTimeByteLength;

            // Existing rows are kept. Loaded rows are merged in by lower bound, overwriting
            // matches.
            if (this._items == null) {
                this._items = new SortedDictionary<int, SprdTblItem>();
            }

            // Reads whole rows only, and trailing bytes shorter than one row are ignored. For
            // example, two and a half rows' worth of bytes gives two rows.
            while (readLength >= SprdTblItem.getByteLength()) {
                SprdTblItem item = new SprdTblItem(a_body, offset);
                _items[item.lower] = item;

                readLength -= SprdTblItem.getByteLength();
                offset += SprdTblItem.getByteLength();
            }

        }
        //============================================================================

        public override int getByteLength() {
            // The key time length plus one fixed-size row per stored entry.
            int nlength = sKeyTimeByteLength + (SprdTblItem.getByteLength() * count);
            return nlength;
        }
        //============================================================================

        public override byte[] toByte() {

            int nLength = getByteLength();

            this.setMsgCode((byte)MsgCode.SPRDTBL);


            // Each call stamps the current UTC time as the key time, so separate calls usually
            // produce different headers.
            this.keyTime = DateTime.UtcNow;

            int nKeyTime = (int)TimeUtil.getHHMMSSmmNum(this.keyTime, false);

            // The local date is packed as a yyyyMMdd integer to choose between the two time
            // encodings.
            System.DateTime time = this.keyTime.ToLocalTime();
            int upddate = time.Year * 10000 + time.Month * 100 + time.Day;
            // Up to the cut-off in the code, TimeUtil's value from the UTC key time is kept. Later
            // dates use the local-time packing below.
            if (upddate <= 20150615) {
                nKeyTime = (int)TimeUtil.getHHMMSSmmNum(this.keyTime, false);
            }
            else {
                // The time is packed as HHMMSS followed by milliseconds; for example, 09:05:07.123
                // becomes 90507123.
                nKeyTime = (time.Hour * 10000000 + time.Minute * 100000 + time.Second * 1000 + time.Millisecond);
            }

            byte[] body = new byte[nLength];


            // The packed time goes at offset 0, filling the key time slot.
            ArrayUtil.copy(body, BitConverter.GetBytes(nKeyTime));

            int offset = sKeyTimeByteLength;
            // With no rows, the body holds only the key time.
            if (items != null)
            foreach (KeyValuePair<int, SprdTblItem> kv in items) {
                SprdTblItem item = kv.Value;

                // Each field goes to its NFOSprdTblItem offset within the row. The row offset then
                // advances by one row size.
                ArrayUtil.copy(body, BitConverter.GetBytes(item.lower), offset + (int)NFOSprdTblItem.LOWER);
                ArrayUtil.copy(body, BitConverter.GetBytes(item.upper), offset + (int)NFOSprdTblItem.UPPER);
                ArrayUtil.copy(body, BitConverter.GetBytes(item.sprd), offset + (int)NFOSprdTblItem.SPRD);

                offset += SprdTblItem.getByteLength();
            }

            return body;
        }
        //============================================================================

        public override bool isChanged(object a_obj) {

            // The cast throws for another type. Otherwise a change is always reported.
            SprdTbl a_tbl = (SprdTbl)a_obj;

            return true;
        }
        //============================================================================


        #endregion






    }
}

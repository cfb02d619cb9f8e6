/*
 * Holds three SInt values (high, low and previous close) and reports whether another instance
 * differs in any of them. Its byte and text conversions carry no data: loading ignores the body,
 * toByte returns null and toTextStream returns an empty string. Only the properties and isChanged
 * work with the values.
 */
#pragma warning disable
using System;
using System.Text;

namespace obmeno.pricefeed.Pelvodex
{
   
    [Serializable]
    public class DLbl : MsgContents {
        #region Body



        /// <summary>
        /// Each field starts as a new SInt, so the properties and isChanged can read sIntData
        /// without null checks.
        /// </summary>
        private SInt _high = new SInt();  /* settlement high  */
        private SInt _low = new SInt();  /* settlement low   */
        private SInt _pCls = new SInt();  /* previous close   */



        #endregion

        #region Constructor

        public DLbl() {
        }

        public DLbl(byte[] a_body)
            : base(a_body) {
        }

        #endregion

        #region Property

        public SInt high {
            set {
                _high = value;
            }
            get {
                return this._high;
            }
        }

        public SInt low {
            set {
                _low = value;
            }
            get {
                return this._low;
            }
        }

        public SInt pCls {
            set {
                _pCls = value;
            }
            get {
                return this._pCls;
            }
        }



        #endregion

        #region Additional
        #endregion

        #region overriding MsgContent

        public override bool init(object a_obj) {

            // Accepts any argument and reports success without changing state.
            return true;
        }
        //============================================================================

        public override void loadFromByteArray(byte[] a_body) {

            return;
        }
        //============================================================================

        public override byte[] toByte() {
            byte[] body = null;

            return body;
        }
        //============================================================================

        public override string toTextStream() {
            StringBuilder stream = new StringBuilder();
            return stream.ToString();
        }
        //============================================================================

        public override bool isChanged(object a_obj) {

            // The cast throws if a_obj is another type.
            DLbl a_tbl = (DLbl) a_obj;


            // Compares the raw sIntData of each value, so a difference in any one of high, low or
            // previous close counts as a change.
            if (high.sIntData != a_tbl.high.sIntData ||
                low.sIntData != a_tbl.low.sIntData ||
                pCls.sIntData != a_tbl.pCls.sIntData) {
                return true;
            }

            return false;
        }
        //============================================================================


        #endregion



    }
}

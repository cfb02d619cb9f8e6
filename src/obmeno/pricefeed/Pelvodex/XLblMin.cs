/*
 * Holds a list of time labels, each a TmHM paired with a byte, and two fixed time-of-day values.
 * Its byte and text conversions carry no data: loading ignores the body, toByte returns null,
 * toTextStream returns an empty string and getByteLength reports a fixed 4. isChanged compares
 * only the number of labels.
 */
#pragma warning disable
using System;
using System.Text;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex {

    
    [Serializable]
    public class XLblMin : MsgContents {
        #region Body

        //read from block that was marked as full in the header
        //  or the one that has the comparing value in the record appended to the
        //  end of the header.

        private List<KeyValuePair<TmHM, byte>> _time = null;  /*  time label  */
         
        #endregion

        #region Constructor

        public XLblMin() {
        }

        public XLblMin(byte[] a_body)
            : base(a_body) {
        }

        #endregion

        #region Property

        public static TimeSpan sessionBrk {
            // Returns 18:00 as a new TimeSpan on every read.
            get { return new TimeSpan(18, 0, 0); }
        }

        public static TimeSpan blankLbl {
            // Returns 15:00 as a new TimeSpan on every read.
            get { return new TimeSpan(15, 0, 0); }
        }

        public ushort count {
            // Returns 0 while the list is null, so an unset list and an empty list compare as
            // equal in isChanged.
            get { return (ushort) (_time == null ? 0 : _time.Count); }
        }

        public List<KeyValuePair<TmHM, byte>> time {
            set {
                _time = value;
            }
            get {
                return this._time;
            }
        }


        #endregion

        #region Additional
        #endregion

        #region overriding MsgContent

        public override bool init(object a_obj) {

            return true;
        }
        //============================================================================

        public override int getByteLength() {
            // A fixed length of 4, whatever the number of labels held.
            int nLength = 4;

            return nLength;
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

            // The cast throws for another type.
            XLblMin a_tbl = (XLblMin)a_obj;

            // Only the label counts are compared, so lists of equal length with different labels
            // report no change.
            if (this.count != a_tbl.count)
                return true;

            return false;


        }
        //============================================================================

        #endregion








    }
}

/*
 * Holds a list of date labels, each a MthDate paired with a byte. Its conversions carry no data:
 * loading ignores the body, toByte returns null, toTextStream returns an empty string and
 * getByteLength reports a fixed 4. The list is read only through count, which isChanged compares.
 */
#pragma warning disable

using System;
using System.Text;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex {

    [Serializable]
    public class XLblMthD : MsgContents {
        #region Body


        //read from block that was marked as full in the header
        //  or the one that has the comparing value in the record appended to the
        //  end of the header.

        private List<KeyValuePair<MthDate, byte>> _date = null;  /*  date label  */

                 
        #endregion

        #region Constructor

        public XLblMthD() {
        }

        public XLblMthD(byte[] a_body)
            : base(a_body) {
        }

        #endregion

        #region Property

        public ushort count {
            // Returns 0 while the list is null, so an unset list and an empty list compare as
            // equal in isChanged.
            get { return (ushort) (_date == null ? 0 : _date.Count); }
        }

        public List<KeyValuePair<MthDate, byte>> date {
            set {
                _date = value;
            }
            get {
                return this._date;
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
            XLblMthD a_tbl = (XLblMthD) a_obj;

            // Only counts are compared, so two lists of the same length with different dates
            // report no change.
            if (this.count != a_tbl.count)
                return true;

            return false;


        }
        //============================================================================

        #endregion


    }
}

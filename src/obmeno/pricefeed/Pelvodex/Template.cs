/*
 * Holds a template ID and a list of 16-bit tags and converts them to and from a byte body of
 * consecutive two-byte values, the ID first and the tags after it. Tags are appended one at a time
 * with addTag and can be sorted ascending with sortTag before toByte writes them.
 */
#pragma warning disable

using System;
using System.Text;

namespace obmeno.pricefeed.Pelvodex
{
    /// <summary>
    /// NFO Template
    /// </summary>
    
    [Serializable]
    public class Template : MsgContents {

        #region Body



        private UInt16 _templateID = 0;   /* template id             */
        private UInt16[] _tags = null;    /* template definition set */ // 2개 이상올 수 있음.


        #endregion

        #region Constructor

        public Template() {
        }

        public Template(byte[] a_body)
            : base(a_body) {
        }

        #endregion

        #region Property

        public UInt16 templateID {
            set {
                _templateID = value;
            }
            get {
                return this._templateID;
            }
        }

        public UInt16 count {
            // Returns 0 while there are no tags. getByteLength and toByte use it to decide whether
            // to write anything.
            get { return (UInt16)((_tags == null) ? 0 : _tags.Length); }
        }

        public UInt16[] tags {
            set {
                _tags = value;
            }
            get {
                return this._tags;
            }
        }



        #endregion

        #region Additional

        public void addTag(UInt16 a_tag) {
            if (_tags == null) {
                // The first tag creates a one-element array.
                _tags = new UInt16[1] { a_tag };
                return;
            }
            
            // Each later tag grows the array by one, copying the existing tags.
            Array.Resize(ref this._tags, this._tags.Length + 1);
            _tags[_tags.Length - 1] = a_tag;
        }
        //============================================================================


        /// <summary>
        /// ascending order
        /// </summary>
        public void sortTag() {
            if (tags != null && tags.Length != 0) {
                // Sorts the array in place, so references already taken from tags see the new
                // order.
                Array.Sort(tags);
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

            // At least two bytes are needed for the template ID.
            if (a_body == null || a_body.Length < sizeof(UInt16)) {
                Log.i("body is null or too short");
                return;
            }

            // Read in machine byte order, matching BitConverter.GetBytes in toByte.
            _templateID = BitConverter.ToUInt16(a_body, 0);

            // Every two bytes after the ID form one tag, and a trailing odd byte is ignored. A
            // 7-byte body gives 7 / 2 - 1 = 2 tags.
            ushort count = (ushort)((a_body.Length / sizeof(UInt16)) - 1);
            if (count == 0) {
                // When the body has no tags, the previously held tags are kept.
                return;
            }

            this._tags = new UInt16[count];

            for (int i = 0; i < count; ++i) {
                // Tag i sits at offset (i + 1) * 2, just after the ID.
                _tags[i] = BitConverter.ToUInt16(a_body, (i + 1) * sizeof(UInt16));
            }

        }
        //============================================================================

        public override int getByteLength() {
            // Without tags the length is 0, so the ID alone is not written.
            if (count == 0) {
                Log.i("empty");
                return 0;
            }
            // Two bytes for the ID plus two per tag, so three tags give 8.
            return (2 + (count * 2));
        }
        //============================================================================

        public override byte[] toByte() {

            byte[] body = null;

            body = new byte[getByteLength()];
            // An empty array, not null, comes back when there are no tags.
            if (body.Length == 0) {
                return body;
            }

            Array.Copy(BitConverter.GetBytes(templateID), body, sizeof(UInt16));

            for (int i = 0; i < count; ++i)
            {

                Array.Copy(BitConverter.GetBytes(_tags[i]), 0, body, ((i + 1) * sizeof(UInt16)), sizeof(UInt16));

            }

            return body;
        }
        //============================================================================

        public override bool isChanged(object a_obj) {

            // The cast throws for another type. Otherwise a change is always reported.
            Template a_tbl = (Template)a_obj;

            return true;
        }
        //============================================================================

        #endregion


    }
}

/*
 * Models news messages and merges them. PelvodexNews, PelvodexNewsHline and PelvodexNewsContent
 * are XmlSerializer shapes for a news item, its headlines and its body text, and NewsConstants
 * holds the string codes used in their Cmd, Type, alert and Lang fields. News reads an 8-byte
 * binary header with total length, partial length and segment count, then turns the XML after it
 * into a PelvodexNews. process then folds later items into the stored one, adding, updating or
 * removing headlines according to Cmd. The header must be read first, since Segmented and every
 * length check depend on it.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.SqlTypes;

namespace obmeno.pricefeed.Pelvodex {
    [Serializable]
    public class PelvodexNews {
        /// <summary>
        /// XmlSerializer neither reads nor writes Id, so an item it builds has a null Id until code
        /// sets it.
        /// </summary>
        [XmlIgnore]
        public string Id;

        [XmlElement("Key", IsNullable = false)]
        public string Key;

        [XmlElement("Cmd", IsNullable = false)]
        public string Cmd;

        /// <summary>
        /// With no attributes, these fields map to XML elements of the same name.
        /// </summary>
        public string Type;
        public string Cat;
        public string Comp;
        public string Lang;

        /// <summary>
        /// XmlElement on a list means headlines appear as repeated Hline elements directly inside
        /// the item, with no wrapping element.
        /// </summary>
        [XmlElement("Hline", IsNullable = false)]
        public List<PelvodexNewsHline> Hline;//Headline

        public PelvodexNewsContent News;//Content
    }

    [Serializable]
    public class PelvodexNewsHline {
        /// <summary>
        /// alert and id are read as attributes of the Hline element, not as child elements.
        /// </summary>
        [XmlAttribute()]
        public string alert;

        [XmlAttribute()]
        public string id;

        [XmlElement("Time", IsNullable = false)]
        public string Time;

        [XmlElement("Text", IsNullable = false)]
        public string Text;

    }

    [Serializable]
    public class PelvodexNewsContent {

        [XmlElement("Time", IsNullable = false)]
        public string Time;

        [XmlElement("Text", IsNullable = false)]
        public string Text;

    }

    /// <summary>
    /// The codes are strings, not numbers, because they are compared with XML text. For example,
    /// process matches Cmd "2" to an update.
    /// </summary>
    public static class NewsConstants {
        public const String CMD_ADD = "1";
        public const String CMD_UPD = "2";
        public const String CMD_RMV = "3";
        public const String TYPE_HL_ONLY = "1";
        public const String TYPE_HL_CONTENT = "2";
        public const String ALERT_OFF = "0";
        public const String ALERT_ON = "1";
        public const String LANG_EN = "en";
        public const String LANG_TC = "zh";
        public const String LANG_SC = "gb";
    }

    [Serializable]
    public class News : MsgContents {
        private PelvodexNews _news;
        private String newsID = "";
        private UInt16 numSegment = 0;
        private Boolean isSegmented = false;
        private UInt16 seqSegment = 1;
        /// <summary>
        /// 4 + 2 + 2 = 8 bytes, matching the header offsets read by setHeader.
        /// </summary>
        private int headerSize = sizeof(UInt32) + sizeof(UInt16) + sizeof(UInt16);
        private UInt32 _totalLength;
        private UInt16 _partialLength;
        private Byte[][] _newsBytes;

        public News() {
        }
        public News(Byte[] a_body, Boolean a_partial = false) {
            if (a_partial) {
                loadFromPartialByteArray(a_body);
            } else {
                loadFromByteArray(a_body);
            }
        }

        public PelvodexNews newsItem {
            get {
                return _news;
            }
            set {
                _news = value;
            }
        }
        public UInt16 NumberSegment {
            get {
                return numSegment;
            }
            set {
                numSegment = value;
            }
        }
        public UInt16 SequenceSegment {
            get {
                return seqSegment;
            }
            set {
                seqSegment = value;
            }
        }
        public UInt32 TotalLength {
            get {
                return _totalLength;
            }
            set {
                _totalLength = value;
            }
        }
        public UInt16 PartialLength {
            get {
                return _partialLength;
            }
            set {
                _partialLength = value;
            }
        }
        //內文 for partial msg
        public Byte[][] NewsBytes {
            get {
                return _newsBytes;
            }
            set {
                _newsBytes = value;
            }
        }
        /// <summary>
        /// Two or more segments count as segmented; 0 or 1 means the item arrives in one message.
        /// </summary>
        public Boolean Segmented {
            get {
                if (numSegment > 1) return true;
                else return false;
            }
        }
        /// <summary>
        /// Header layout in BitConverter's byte order: a UInt32 total length at offset 0, a UInt16
        /// partial length at 4, and a UInt16 segment count at 6. The body must hold at least 8
        /// bytes.
        /// </summary>
        private void setHeader(byte[] a_body) {
            _totalLength = BitConverter.ToUInt32(a_body, 0);
            _partialLength = BitConverter.ToUInt16(a_body, 4);
            numSegment = BitConverter.ToUInt16(a_body, 6);
        }
        public override void loadFromByteArray(byte[] a_body) {
            headerSize = 8; // header has 8 bytes

            setHeader(a_body);
            byte[] cont;
            // Starts from a fresh empty item, so a failed length check leaves an empty item rather
            // than an earlier one.
            _news = new PelvodexNews();
            if (Segmented == true) {
                // The partial length covers the header plus the XML. For example, 120 leaves 112
                // XML bytes starting at offset 8. Because _partialLength is a UInt16, the
                // subtraction is done in int, so a value below 8 gives a negative size that fails
                // the check instead of wrapping.
                int newSize = checked((int)(_partialLength - headerSize));
                if (newSize > 0 && newSize < 65536 && (newSize + headerSize) == _partialLength) {  // supporting spliting only
                    cont = SolaceUtils.GetSubBufUInt16(a_body, headerSize, newSize);
                    _news = SolaceUtils.FromXml<PelvodexNews>(SolaceUtils.asString(cont));
                } else {
                    // Taken when the partial length leaves no XML after the header.
                    byte[] ary = new byte[_partialLength];
                    int nLeft = a_body.Length - headerSize;   // left from first packet
                    int iStart = headerSize;
                    int arrayPos = 0;
                    // Returns with the empty item when the bytes after the header do not fit in
                    // ary.
                    if (nLeft < 0 || nLeft > ary.Length) return;
                    Array.Copy(a_body, iStart, ary, arrayPos, a_body.Length - headerSize);

                    if (_newsBytes == null) {
                        // Creates one buffer per segment, each MAX_PAYLOAD - 8 bytes, and only
                        // when all of them together fit in ary. Otherwise it returns.
                        int allocSize = SolaceUtils.MAX_PAYLOAD - 8;
                        if (allocSize < 0 || (long)numSegment * allocSize > ary.Length) return;
                        _newsBytes = new Byte[numSegment][];
                        for (int i = 0; i < numSegment; i++) {
                            _newsBytes[i] = new Byte[allocSize];
                        }
                    }
                    if (_newsBytes.Length < numSegment) return;

                    // row/line
                    for (int i = 0; i < numSegment; i++) {
                        Byte[] thisSegment = _newsBytes[i];
                        if (thisSegment.Length > ary.Length - arrayPos) return;
                        Array.Copy(thisSegment, 0, ary, arrayPos, thisSegment.Length);
                        arrayPos += thisSegment.Length;
                    }

                    newSize = checked((int)_partialLength - headerSize);
                    if (newSize > 0 && newSize < 65536 && (newSize + headerSize) == _partialLength) {  // supporting spliting only
                        _news = SolaceUtils.FromXml<PelvodexNews>(SolaceUtils.asString(ary));
                    }
                }
            } else {
                isSegmented = false;
                // Uses the same size rule as the segmented path. On a mismatch the item stays
                // empty.
                int newSize = checked((int)(_partialLength - headerSize));
                if (newSize > 0 && newSize < 65536 && (newSize + headerSize) == _partialLength) {  // supporting spliting only
                    // The XML after the 8-byte binary header is passed to the string conversion.
                    cont = SolaceUtils.GetSubBufUInt16(a_body, headerSize, newSize);
                    _news = SolaceUtils.FromXml<PelvodexNews>(SolaceUtils.asString(cont));
                }
                // else ERROR
            }
        }
        /// <summary>
        /// Handles one segment. If there are fewer than two segments, it runs the full parse.
        /// Otherwise only this segment's XML is deserialised, and its Id is kept in newsID for
        /// process to compare against.
        /// </summary>
        public void loadFromPartialByteArray(byte[] a_body) {
            headerSize = 8; // header has 8 bytes
            setHeader(a_body);
            if (Segmented == false)
                loadFromByteArray(a_body);
            else {
                int inewSize = checked((int)(_partialLength - headerSize));
                if (inewSize > 0 && inewSize < 65536 && (inewSize + headerSize) == _partialLength) {
                    // supporting spliting only
                    _news = new PelvodexNews();
                    byte[] cont = SolaceUtils.GetSubBufUInt16(a_body, headerSize, inewSize);
                    _news = SolaceUtils.FromXml<PelvodexNews>(SolaceUtils.asString(cont));
                }

                newsID = _news.Id;
            }
        }
        public void checkSegment() {
            isSegmented = false;
        }
        /// <summary>
        /// Produces text only when a total length was read. The body text is added when content is
        /// present.
        /// </summary>
        public override string toTextStream() {
            String ret = "";
            if (_totalLength > 0) {
                ret += "Total Length : " + _totalLength.ToString() + LocalConstants.LF;
                if (newsItem.News != null)
                    ret += newsItem.News.Text;
                ret += LocalConstants.LF;
            }
            return ret;
        }
        public Byte[][] toByteArr() {
            if (_totalLength > 0) {
                byte[] ret = new byte[checked((int)_totalLength)];
                MemoryOut mem = new MemoryOut(ref ret);
                mem.fill(_totalLength);
                mem.fill(newsItem.Key);
                mem.fill(newsItem.Id);
                mem.fill(newsItem.Type);
                mem.fill(0);
                mem.fill(newsItem.Cat);
                mem.fill(newsItem.Comp);
                mem.fill(newsItem.Lang);
                mem.fill(newsItem.Cmd);
                mem.fill(newsItem.News.Text);
            }
            return null;
        }
        public override byte[] toByte() {
            return null;
        }
        public string getXML(Boolean a_omitDeclare) {
            return SolaceUtils.SerializeToString(_news, a_omitDeclare);
        }
        /// <summary>
        /// Returns the index of the first headline with that id, or -1 when none matches.
        /// </summary>
        public int getHLbyID(string a_id) {
            for (int i = 0; i < _news.Hline.Count; i++) {
                if (_news.Hline[i].id == a_id) return i;
            }
            return -1;
        }
        public void processHL(List<PelvodexNewsHline> a_headline) {
            // when news part is not included in News msg.            
        }
        /// <summary>
        /// The first message is stored as is. After that, a message with the same non-null Id as the
        /// stored one is rejected with false, and anything else is merged according to Cmd.
        /// </summary>
        public Boolean process(PelvodexNews a_news) {
            if (_news == null) {
                _news = a_news;
                newsID = _news.Id;
            } else {
                if (newsID != null && newsID == a_news.Id) return false;
                // An unknown Cmd merges nothing, but it is still recorded as the item's latest
                // command below.
                switch (a_news.Cmd) {
                    case NewsConstants.CMD_ADD:      // add headline
                        // New headlines go in front of the existing ones, so the list runs newest
                        // first. For example, [A, B] plus [C] becomes [C, A, B].
                        _news.Hline.InsertRange(0, a_news.Hline);
                        _news.Key = a_news.Key;
                        if (a_news.News != null)
                            _news.News = a_news.News;
                        break;
                    case NewsConstants.CMD_UPD:      // update headline
                                                     // hmm.. some ayer client update with headline. weired!
                        if (a_news.News != null) {
                            _news.Hline.Insert(0, a_news.Hline[0]);
                            _news.News = a_news.News;
                        } else {
                            // Without content, the matching headline's text and time are updated
                            // in place. An unknown id is ignored.
                            int pos = getHLbyID(a_news.Hline[0].id);
                            if (pos >= 0) {
                                // found
                                _news.Hline[pos].Text = a_news.Hline[0].Text;
                                _news.Hline[pos].Time = a_news.Hline[0].Time;
                            }
                        }
                        break;
                    case NewsConstants.CMD_RMV:
                        // Removes only the first headline with that id. If none matches, nothing
                        // changes.
                        int rmvpos = getHLbyID(a_news.Hline[0].id);
                        if (rmvpos >= 0) {
                            _news.Hline.RemoveAt(rmvpos);
                        }
                        break;
                }
                _news.Cmd = a_news.Cmd;
            }

            return true;
        }
    }
}

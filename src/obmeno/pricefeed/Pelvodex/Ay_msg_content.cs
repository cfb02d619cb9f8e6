/*
 * Defines the binary bodies of price-feed messages: chart points with open, high, low, close and
 * volume, a keyed chart series, and a table made of a column-tag definition plus rows.
 * ChartMirolixVol, BChartV and TableDef read themselves from a byte array with loadFromByteArray
 * and write back with toByte, using MemoryIn/MemoryOut and SolaceUtils buffer helpers, so a layout
 * change must be made on both sides together. BChartV and Table plug into the MsgContents base,
 * whose init, cont_body, totalLen, byteLen and _CNT_COLUMN_DATA_LIMIT they use. Table keeps its
 * column definition in row 0 of TblContents, with data rows after it. The text dumps stop at
 * _CNT_COLUMN_DATA_LIMIT entries.
 */
using System;
using System.Text;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.SqlTypes;

namespace obmeno.pricefeed.Pelvodex {
    /// <summary>
    /// One chart point: four SInt prices and a 64-bit volume, 24 bytes on the wire. The setters are
    /// private, so values change only through the constructors or loadFromByteArray.
    /// </summary>
    [Serializable]
    public class ChartMirolixVol {
        private SInt _open;
        private SInt _high;
        private SInt _low;
        private SInt _close;
        private UInt64 _vol;
        public SInt open {
            get {
                return _open;
            }
            private set {
                _open = value;
            }
        }
        public SInt high {
            get {
                return _high;
            }
            private set {
                _high = value;
            }
        }
        public SInt low {
            get {
                return _low;
            }
            private set {
                _low = value;
            }
        }
        public SInt close {
            get {
                return _close;
            }
            private set {
                _close = value;
            }
        }
        public UInt64 vol {
            get {
                return _vol;
            }
            private set {
                _vol = value;
            }
        }

        public ChartMirolixVol() : base() {
        }
        /// <summary>
        /// Each decimal is wrapped in an SInt, so the stored form is whatever SInt makes of it.
        /// </summary>
        public ChartMirolixVol(decimal a_open, decimal a_high, decimal a_low, decimal a_close, UInt64 a_vol) {
            _open = new SInt(a_open);
            _high = new SInt(a_high);
            _low = new SInt(a_low);
            _close = new SInt(a_close);
            _vol = a_vol;
        }
        public ChartMirolixVol(SInt a_open, SInt a_high, SInt a_low, SInt a_close, UInt64 a_vol) {
            _open = a_open;
            _high = a_high;
            _low = a_low;
            _close = a_close;
            _vol = a_vol;
        }
        public ChartMirolixVol(byte[] a_body) {
            loadFromByteArray(a_body);
        }
        /// <summary>
        /// Fixed 24-byte layout: SInt fields at offsets 0, 4, 8 and 12, then the volume as a UInt64
        /// at offset 16 in BitConverter's machine byte order. The body must hold at least 24 bytes.
        /// </summary>
        public void loadFromByteArray(byte[] a_body) {
            _open = new SInt(SolaceUtils.GetSubBuf(a_body, 0, 4));
            _high = new SInt(SolaceUtils.GetSubBuf(a_body, 4, 4));
            _low = new SInt(SolaceUtils.GetSubBuf(a_body, 8, 4));
            _close = new SInt(SolaceUtils.GetSubBuf(a_body, 12, 4));
            _vol = BitConverter.ToUInt64(SolaceUtils.GetSubBuf(a_body, 16, 8), 0);
        }
        /// <summary>
        /// Writes the fields in the same order and widths that loadFromByteArray reads. The 24-byte
        /// size assumes each SInt.toByte gives 4 bytes.
        /// </summary>
        public byte[] toByte() {
            MemoryOut mem = new MemoryOut(24);

            mem.fill(_open.toByte());
            mem.fill(_high.toByte());
            mem.fill(_low.toByte());
            mem.fill(_close.toByte());
            mem.fill(BitConverter.GetBytes(_vol));

            return mem.array();
        }
        public string toTextStream() {
            // Output is "Ch" followed by the five values separated by spaces, with the prices
            // formatted by SInt's string conversion.
            return "Ch " + _open + " " + _high + " " + _low + " " + _close + " " + _vol;
        }
    }

    /// <summary>
    /// A chart series keyed by an int index. The SortedDictionary keeps points in ascending key
    /// order, which is also the order toByteArr writes them and toTextStream lists them.
    /// </summary>
    [Serializable]
    public class BChartV : MsgContents {
        private Byte _blockItems;
        private UInt16 _blockPos;
        private Boolean blockExists = false;
        private SortedDictionary<Int32, ChartMirolixVol> _chartMirolix;
        private Byte[] _hashValue;
        public Byte[] hashValue {
            get {
                return _hashValue;
            }
            private set {
                _hashValue = value;
            }
        }
        public BChartV() : base() {
        }
        public BChartV(byte[] a_body) : base() {
            loadFromByteArray(a_body);
        }
        public new UInt16 count {
            get { return (UInt16)_chartMirolix.Count; }  // may fail if mirolix more than 65535 ! 
        }
        public Byte blockItems {
            get {
                return _blockItems;
            }
            set {
                _blockItems = value;
            }
        }
        public UInt16 blockPos {
            get {
                return _blockPos;
            }
            set {
                _blockPos = value;
            }
        }
        /// <summary>
        /// Uses Add, so an index that is already present throws ArgumentException instead of
        /// replacing the point.
        /// </summary>
        public void addItem(int a_idx, ChartMirolixVol a_value) {
            _chartMirolix.Add(a_idx, a_value);
        }
        public void removeItem(int a_idx) {
            _chartMirolix.Remove(a_idx);
        }
        public void Clear() {
            _chartMirolix.Clear();
        }
        public SortedDictionary<Int32, ChartMirolixVol> items {
            get {
                return _chartMirolix;
            }
            set {
                _chartMirolix = value;
            }
        }
        /// <summary>
        /// Returns null, not an exception, when the index has no point.
        /// </summary>
        public ChartMirolixVol getPoint(int a_idx) {
            ChartMirolixVol retObj = null;
            _chartMirolix.TryGetValue(a_idx, out retObj);
            return retObj;
        }
        /// <summary>
        /// Resets the hash to an empty array and the series to a new empty dictionary, and reports
        /// success.
        /// </summary>
        public override Boolean init(object a_obj) {
            hashValue = Array.Empty<Byte>();
            _chartMirolix = new SortedDictionary<Int32, ChartMirolixVol>();
            return true;
        }
        /// <summary>
        /// Each record is a 4-byte length, a 4-byte key and a 24-byte ChartMirolixVol, 32 bytes in all.
        /// The length is read only to advance past it.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body) {
            // The byte[] constructor does not call init, so the dictionary is created here on
            // first load. A second load appends to the points already held, and a repeated key
            // throws.
            if (_chartMirolix == null) init(null);
            using (MemoryIn rin  = new MemoryIn(a_body)) {
                // The loop continues while at least 4 bytes remain, so a 64-byte body gives two
                // 32-byte records.
                while (rin.position + 4 <= a_body.Length) {
                    Int32 m_len = rin.nextInt();
                    Int32 m_key = rin.nextInt();
                    ChartMirolixVol cParam = rin.next<ChartMirolixVol>();
                    _chartMirolix.Add(m_key, cParam);
                }
            }
        }
        public override byte[] toByte() {
            return toByteArr();
        }
        public byte[] toByteArr() {
            // Every record is a fixed 32 bytes, so the buffer is 32 times the number of points.
            // For example, three points give 96 bytes.
            long totalLen = 0;
            foreach (KeyValuePair<int, ChartMirolixVol> kvpData in _chartMirolix) {
                totalLen += 32; //(8(int+int), 24(cMirolix)
            }

            byte[] ret = new byte[totalLen];
            MemoryOut rout = new MemoryOut(ref ret);
            foreach (KeyValuePair<int, ChartMirolixVol> kvpData in _chartMirolix) {
                // The length prefix is 28, the number of bytes that follow it in the record: the
                // 4-byte key plus the 24-byte point.
                rout.fill(28);
                rout.fill(kvpData.Key);
                rout.fill(kvpData.Value);
            }

            return ret;
        }
        public override string toTextStream() {
            StringBuilder xmlStr = new StringBuilder("");
            int iCount = 0;
            foreach (KeyValuePair<int, ChartMirolixVol> kvpData in _chartMirolix) {
                xmlStr.Append("key: ").Append(kvpData.Key).Append(" ").Append(kvpData.Value.toTextStream()).Append(LocalConstants.LF);
                iCount++;
                // Stops after the limit and states how many points were left out. For example,
                // with a limit of 50 and 70 points, 50 lines are followed by " ... and 20
                // records.".
                if (iCount >= _CNT_COLUMN_DATA_LIMIT) {
                    xmlStr.Append(" ... and ");
                    xmlStr.Append(_chartMirolix.Count - iCount);
                    xmlStr.Append(" records.");
                    break;
                }
            }    // foreach data rows

            return xmlStr.ToString();
        }
        /// <summary>
        /// Reports a change for any argument, so callers always treat the series as updated.
        /// </summary>
        public override Boolean isChanged(object a_obj) {
            return true;
        }
    }

    /// <summary>
    /// Column definition of a table: an ordered list of UInt16 tags, one per column and 2 bytes
    /// each on the wire.
    /// </summary>
    [Serializable]
    public class TableDef { // msg_table_def {
        private List<UInt16> _tagList;
        private int _byteLen = 0;
        public TableDef() {
        }
        public TableDef(byte[] a_body) {
            loadFromByteArray(a_body);
        }
        public TableDef(List<UInt16> a_tags) {
            _tagList = a_tags;
        }
        // int byteLen
        public int byteLen {
            get {
                return _byteLen;
            }
            set {
                _byteLen = value;
            }
        }
        // byte ncols
        public byte count => checked((Byte)_tagList.Count);

        // UShort[ncols] ndef
        public List<UInt16> tagList {
            get {
                return _tagList;
            }
            set {
                _tagList = value;
            }
        }
        /// <summary>
        /// Reads one tag for every 2 bytes, in BitConverter's byte order. An odd trailing byte is
        /// ignored: for example, 7 bytes give 3 tags, from offsets 0, 2 and 4. A body of 512 bytes
        /// or more would mean over 255 columns and throws OverflowException.
        /// </summary>
        public void loadFromByteArray(byte[] a_body) {
            byteLen = a_body.Length;
            Byte m_cols = checked((Byte)(byteLen / 2));
            _tagList = new List<UInt16>();
            for (int i = 0; i < m_cols; i++) {
                _tagList.Add(BitConverter.ToUInt16(a_body, i * 2));
            }
        }
        public byte[] toByte() {
            // byteLen is recomputed as twice the tag count so that it matches what is written. For
            // example, 3 tags give 6 bytes.
            byteLen = _tagList.Count * 2;
            byte[] ret = new byte[byteLen];
            MemoryOut mem = new MemoryOut(ref ret);
            foreach (UInt16 defItem in _tagList) {
                mem.fill(defItem);
            }
            return ret;
        }
    }

    /// <summary>
    /// One cell of a table row: its column number, its content as a body part, and its byte length
    /// including header.
    /// </summary>
    [Serializable]
    public class TableCell { // msg_cont_cell {
        private Byte _column;
        private MsgBodyPart _cellCont;
        private int _byteLen;
        public TableCell() {
        }
        public TableCell(byte[] a_body) {
            loadFromByteArray(a_body);
        }
        // byte column
        public byte column {
            get {
                return _column;
            }
            set {
                _column = value;
            }
        }
        public int byteLen {    // byteLen : header + data
            get {
                return _byteLen;
            }
            set {
                _byteLen = value;
            }
        }
        // msg_bodypart  cellContent
        public MsgBodyPart cellContent {
            get {
                return _cellCont;
            }
            set {
                _cellCont = value;
            }
        }
        /// <summary>
        /// Always throws, so the byte[] constructor and TableRow.loadFromByteArray(byte, byte[])
        /// throw as well.
        /// </summary>
        public void loadFromByteArray(byte[] a_body) {
            throw new Exception("You cannot use a TableCell directly");
        }
    }

    /// <summary>
    /// Row and column address of a cell, used as the key in Table's update lists.
    /// </summary>
    [Serializable]
    public class TableCellPos {
        public UInt16 row;
        public Byte column;
        public TableCellPos() {
        }
        public TableCellPos(UInt16 a_row, Byte a_col) {
            row = a_row;
            column = a_col;
        }
    }

    [Serializable]
    public class TableRow {
        private int _rowStart;
        private Dictionary<Byte, TableCell> _contCells;
        private TableDef _colDef;
        private Int32 _byteLen;
        public TableRow() {
        }
        public TableRow(byte[] a_body) {
            loadFromByteArray(a_body);
        }
        /// <summary>
        /// The given definition is stored first, but loadFromByteArray then replaces it with one
        /// parsed from the body.
        /// </summary>
        public TableRow(TableDef a_def, byte[] a_body) {
            _colDef = a_def;
            loadFromByteArray(a_body);
        }
        public int byteLen {
            get {
                return _byteLen;
            }
            set {
                _byteLen = value;
            }
        }
        public TableDef columnDef {
            get {
                return _colDef;
            }
            set {
                _colDef = value;
            }
        }
        public int rowStart {
            get {
                return _rowStart;
            }
            set {
                _rowStart = value;
            }
        }
        public Dictionary<Byte, TableCell> dataCells {
            get {
                return _contCells;
            }
            set {
                _contCells = value;
            }
        }
        /// <summary>
        /// Round-trips the definition through toByte and loadFromByteArray. The row ends up with a
        /// new TableDef that holds the same tags and has a byteLen of twice the tag count.
        /// </summary>
        public void addDef(TableDef a_def) {
            _colDef = a_def;
            loadFromByteArray(_colDef.toByte());
        }
        /// <summary>
        /// Treats the whole body as a list of column tags and replaces any definition already set.
        /// </summary>
        public void loadFromByteArray(byte[] a_body) {
            byteLen = a_body.Length;
            _colDef = new TableDef();
            _colDef.loadFromByteArray(a_body);
        }
        public void putCell(byte a_col, TableCell a_cell) {
        }
        public TableCell getCell(byte a_col) {
            TableCell retVal = null;
            return retVal;
        }
        public Boolean delCell(byte a_col) {
            return true;
        }
        public Boolean updateCell(byte a_col, MsgBodyPart a_part) {
            return true;
        }
        /// <summary>
        /// Stores the cell under its column, replacing any cell already there, and returns the
        /// cell's byte length. dataCells must already exist.
        /// </summary>
        public int loadFromByteArray(byte a_col, byte[] a_body) {
            TableCell m_cell = new TableCell(a_body);
            _contCells[a_col] = m_cell;
            return m_cell.byteLen;
        }
        public byte[] toByte() {
            return null;
        }
        /// <summary>
        /// Writes one line per cell: row, column key, that column's tag looked up by key in
        /// tagList, then the cell text. It stops once _CNT_COLUMN_DATA_LIMIT cells are written. The
        /// number written is added to a_cnt so the caller can keep a total across rows. dataCells
        /// and columnDef must be set, and every column key must be a valid tagList index.
        /// </summary>
        public string toTextStream(ushort a_row, ref int a_cnt) {
            StringBuilder xmlStr = new StringBuilder("");
            int iCount = 0;
            foreach (KeyValuePair<byte, TableCell> kvpData in _contCells) {
                TableCell col = kvpData.Value;
                int columnKey = kvpData.Key;
                xmlStr.Append(a_row).Append(":  ");
                xmlStr.Append("[" + columnKey + "] ");
                xmlStr.Append("[" + _colDef.tagList[columnKey] + "] ");
                xmlStr.Append(col.cellContent.sValue).Append(LocalConstants.LF);
                iCount++;
                if (iCount >= MsgContents._CNT_COLUMN_DATA_LIMIT) {
                    xmlStr.Append(" ... and ");
                    xmlStr.Append(_contCells.Count - iCount);
                    xmlStr.Append(" @ ");
                    xmlStr.Append(a_row);
                    xmlStr.Append(" chars.");
                    break;
                }
            }
            a_cnt += iCount;
            return xmlStr.ToString();
        }
    }

    /// <summary>
    /// Table message. TblContents[0] holds the definition row and data rows follow it. cmd and
    /// param carry a table command and its argument.
    /// </summary>
    [Serializable]
    public class Table : MsgContents {
        private TableDef _colDef;
        private List<TableRow> _TblCont;
        private List<KeyValuePair<TableCellPos, MsgBodyPart>> _updateCells;
        private List<KeyValuePair<TableCellPos, MsgBodyPart>> _updateBuf;
        private Byte _cmd;
        private UInt16 _param;
        public Table() : base() {
        }
        public Table(byte[] a_body) {
            loadFromByteArray(a_body);
        }
        /// <summary>
        /// Same setup as addDef: the contents start with only the definition row.
        /// </summary>
        public Table(TableDef a_def) {
            _colDef = a_def;
            _TblCont = new List<TableRow>();
            TableRow tblRow = new TableRow();
            tblRow.columnDef = _colDef;
            _TblCont.Add(tblRow);
        }
        public List<KeyValuePair<TableCellPos, MsgBodyPart>> updPos {
            get {
                return _updateCells;
            }
            set {
                _updateCells = value;
            }
        }
        public List<KeyValuePair<TableCellPos, MsgBodyPart>> updBuf {
            get {
                return _updateBuf;
            }
            set {
                _updateBuf = value;
            }
        }
        // cmd : byte
        // 0 no cmd
        // 1 remove last
        // 2 remove row+1
        // 3 remove first
        // 4 add def 
        public byte cmd {
            get {
                return _cmd;
            }
            set {
                _cmd = value;
            }
        }
        // param : ushort
        // add def - tag id
        public ushort param {
            get {
                return _param;
            }
            set {
                _param = value;
            }
        }
        public UInt16 rows {
            get {
                return (UInt16)(_TblCont.Count - 1); // minus 1 : first row is tag def
            }
        }
        public byte columns {
            get {
                return _colDef.count;
            }
        }
        public List<TableRow> TblContents {
            get {
                return _TblCont;
            }
            set {
                _TblCont = value;
            }
        }
        public TableDef colDef {
            get {
                return _colDef;
            }
            set {
                _colDef = value;
            }
        }
        /// <summary>
        /// Replaces the definition and drops all rows, leaving only the definition row. The new
        /// modifier hides any base member of the same name.
        /// </summary>
        public new void addDef(TableDef a_def) {
            _colDef = a_def;
            _TblCont = new List<TableRow>();
            TableRow tblRow = new TableRow();
            tblRow.columnDef = _colDef;
            _TblCont.Add(tblRow);
        }
        /// <summary>
        /// Each body part is parsed into its own row object, which is appended to TblContents.
        /// </summary>
        public override void loadFromByteArray(byte[] a_body) {
            // A Table built from bytes has no row list yet, so one is created here with whatever
            // definition is set, possibly none.
            if (_TblCont == null) addDef(_colDef);
            // Must run before the loop, which reads cont_body.
            base.loadFromByteArray(a_body);
            UInt32 index = 0;
            TableRow tblRow = new TableRow();
            tblRow.columnDef = _colDef;

            foreach (MsgBodyPart msg in cont_body) {
                TableRow partRow = new TableRow();
                partRow.columnDef = _colDef;
                // rowStart is the part's zero-based position in cont_body. The first part gets
                // rowStart 0 but is stored at TblContents[1], after the definition row.
                partRow.rowStart = (int)index;
                // Each part's bytes are parsed by TableRow.loadFromByteArray, which reads them as
                // column tags.
                partRow.loadFromByteArray(msg.sValue);
                _TblCont.Add(partRow);
                index++;
            }
            tblRow.dataCells = null;
        }
        public override byte[] toByte() {
            byteLen = totalLen;  // msg_table::totalLen
            byte[] ret = new byte[byteLen];
            MemoryOut mem = new MemoryOut(ref ret);
            return ret;
        }
        public override string toTextStream() {
            StringBuilder xmlStr = new StringBuilder("");
            xmlStr.Append("  # of Cols : ");
            xmlStr.Append(columns.ToString());
            xmlStr.Append("  # of Rows : ");
            xmlStr.Append(rows.ToString());

            int iCount = 0;
            TableRow m_row = TblContents[0];
            // When the definition row has no cells, the result is null, not the header text built
            // so far.
            if (m_row.dataCells == null) return null;
            else {
                // Definition-row cells are printed with row label 0 and stop at the limit, with no
                // count of what was left out.
                foreach (KeyValuePair<byte, TableCell> kvpData in m_row.dataCells) {
                    if (kvpData.Value != null) {
                        TableCell col = kvpData.Value;
                        int columnKey = kvpData.Key;
                        xmlStr.Append(LocalConstants.LF);
                        xmlStr.Append(0.ToString()).Append(":  ");
                        xmlStr.Append("[" + columnKey).Append("] ");
                        xmlStr.Append("[").Append(_colDef.tagList[columnKey]).Append("] ");
                        xmlStr.Append(col.cellContent.sValue).Append(LocalConstants.LF);
                        xmlStr.Append(LocalConstants.LF);
                        iCount++;
                        if (iCount >= _CNT_COLUMN_DATA_LIMIT) {
                            break;
                        }
                    }
                }

                // The counter restarts so the data rows have a limit of their own.
                iCount = 0;

                for (int i = 1; i < TblContents.Count; i++) {
                    TableRow row = TblContents[i];
                    if (row == null) continue;
                    int cnt = 0;
                    // Each row reports the cells it wrote through cnt, and the running total is
                    // checked against the limit. For example, with a limit of 50 and rows of 30
                    // cells, the second row brings the total to 60 and output stops after it.
                    string pos = row.toTextStream((ushort)i, ref cnt);
                    xmlStr.Append(pos);
                    xmlStr.Append(LocalConstants.LF);
                    iCount += cnt;
                    if (iCount >= _CNT_COLUMN_DATA_LIMIT) {
                        xmlStr.Append(" ... and ");
                        xmlStr.Append(iCount);
                        xmlStr.Append(" @ ");
                        // rowStart is zero-based, so adding one reports the row number counting
                        // from 1.
                        xmlStr.Append(row.rowStart + 1);
                        xmlStr.Append(" chars.");
                        break;
                    }
                }
            }
            return xmlStr.ToString();
        }
    }
}

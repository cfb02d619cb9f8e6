/*
 * Defines the binary payloads of price-feed messages: order books keyed by position or by order
 * ID, broker queues, trade lists, text lines and spread-table items. Each MsgContents subclass
 * works the same way. toByte writes the body with a BinaryWriter, shifts it right by _bodyLength
 * bytes and fills that front gap with the total length. loadFromByteArray parses a body back into
 * fields, init copies another instance of the same type, and isChanged compares against one. Entry
 * classes such as OlOrdBkEnt, TransItem and SprdTblItem have fixed byte sizes, and their
 * containers rely on those sizes to read each record. All MsgContents overrides except MText's
 * loadFromByteArray begin reading at the first body byte, with no length header to skip.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;

using Span;  // Need for logger
using com.mellenix.mm;
using com.mellenix.common.Utility;
using obmeno.common;
using obmeno.exception;

/* 
 * Business logic classes to write and read business data to and from
 * CSP fashioned soulacebased data structure.
 */
namespace obmeno.pricefeed.Pelvodex
{
    /// <summary>
    /// Order book of OrdBkEntP entries, sorted by each entry's pos. It is serialized as a one-byte
    /// count followed by fixed-size entries, so it holds at most 255 entries.
    /// </summary>
    [Serializable]
    public class OrderBkP : MsgContents
    {
        /// <summary>
        /// Keyed by OrdBkEntP.pos. The sorted dictionary gives toByte and toTextStream ascending
        /// position order.
        /// </summary>
        private System.Collections.Generic.SortedDictionary<int, OrdBkEntP> _entries;

        # region Constructors
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OrderBkP()
        {
            _entries = new SortedDictionary<int, OrdBkEntP>();
        }

        /// <summary>
        /// Starts from the empty dictionary made by the default constructor, then fills it from
        /// a_body in the loadFromByteArray layout.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OrderBkP(Byte[] a_body):this()
        {
            loadFromByteArray(a_body);
        }

        /// <summary>
        /// Keeps the caller's dictionary object itself, so later changes made through either
        /// reference are seen by both.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OrderBkP(SortedDictionary<int, OrdBkEntP> a_entries)
        {
            _entries = a_entries;
        }
        # endregion

        # region Public members
        /// <summary>
        /// Returns the live dictionary, not a copy. Entries added through it bypass the 255-entry
        /// check in putEntry.
        /// </summary>
        public SortedDictionary<int, OrdBkEntP> entries
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _entries; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _entries = value; }
        }

        public int count
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _entries.Count; }
        }
        #endregion

        # region Public methodss
        /// <summary>
        /// Adds the quantity of every entry in position order. An empty book gives 0.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public UInt64 getTotalQty()
        {
            UInt64 qty = 0;
            foreach (KeyValuePair<int, OrdBkEntP> entry in _entries)
            {
                qty = qty + entry.Value.quantity;
            }

            return qty;
        }

        /// <summary>
        /// Stores a_entry under its pos. An entry already at that pos is replaced. Returns true on
        /// every path that does not throw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Boolean putEntry(OrdBkEntP a_entry)
        {
            bool rst = false;

            // Once 255 entries are held, every put is refused, even one that would only replace an
            // existing pos. This keeps the count within the single byte that toByte writes.
            if (_entries.Count == Byte.MaxValue)
            {
                throw (new RangeException());
            }
            else
            {
                // The indexer adds or overwrites. Add would throw on a pos that is already
                // present.
                _entries[a_entry.pos] = a_entry;                
                rst = true;
            }

            return rst;
        }

        /// <summary>
        /// a_pos widens from Byte to the int key. Returns null when no entry has that position.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OrdBkEntP getEntry(Byte a_pos)
        {
            OrdBkEntP entry = null;

            if (_entries.ContainsKey(a_pos))
            {
                entry = _entries[a_pos];
            }

            return entry;
        }

        /// <summary>
        /// Throws RecordMissingException when the position is absent, so a true result always means
        /// an entry was removed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Boolean delEntry(Byte a_pos)
        {
            bool rst = true;

            if (_entries.ContainsKey(a_pos))
            {
                _entries.Remove(a_pos);
            }
            else
            {
                throw (new RecordMissingException());
            }

            return rst;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void clear()
        {
            _entries.Clear();
        }

        /// <summary>
        /// Replaces the whole book with the entries in a_body. a_body is laid out as one count byte
        /// followed by count records of OrdBkEntP.byteLength bytes each, with no length header in
        /// front. An empty or null array throws ArgumentNullException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void loadFromByteArray(Byte[] a_body)
        {
            if ((a_body == null) || (a_body.Length < 1))
            {
                throw (new ArgumentNullException());
            }

            // Clears first so that no earlier entry survives. The entries read here become the
            // whole book.
            _entries.Clear();

            Byte length;
            Byte[] order = new Byte[OrdBkEntP.byteLength];
            OrdBkEntP entry;

            System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
            System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);
            // The first byte is the number of entries, from 0 to 255.
            length = binReader.ReadByte();
            for (int i = 0; i < length; i++)
            {
                order = binReader.ReadBytes(OrdBkEntP.byteLength);
                entry = new OrdBkEntP();
                entry.loadFromByteArray(order);
                // Dictionary.Add throws if two records carry the same pos, so a body with
                // duplicate positions fails partway through and leaves only the entries read so
                // far.
                _entries.Add(entry.pos, entry);
            }

        }

        /// <summary>
        /// Builds the body (count byte, then each entry's bytes in ascending pos order), then puts
        /// a length header in front of it. For example, a 3-byte body with a 5-byte header gives 8
        /// bytes, and the header holds 8, the total length.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Byte[] toByte()
        {
            //  5 byte body length
            //  1 byte count
            //  OrdBkEntP * n
            byte[] byteStream;
            using (MemoryStream mStream = new MemoryStream())
            {
                byte[] tmpGroup;
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
                    byteStream = new Byte[0];
                    // The count is written as a single byte. putEntry keeps the book at 255 or
                    // fewer.
                    binWriter.Write((Byte)count);
                    foreach (KeyValuePair<int, OrdBkEntP> entry in _entries)
                    {
                        tmpGroup = entry.Value.toByte();
                        binWriter.Write(tmpGroup);
                    }
                    binWriter.Flush();
                    byteStream = mStream.ToArray();
                    int length = byteStream.Length;

                    // Grows the array by the header size so the body can move right and leave room
                    // at index 0.
                    Array.Resize(ref byteStream, length + _bodyLength);
                    // Copies from the end toward the start so that every byte is read before its
                    // slot is overwritten. A forward loop would smear the first bytes across the
                    // body.
                    for (int i = length - 1; i >= 0; i--)
                    {
                        byteStream[i + _bodyLength] = byteStream[i];
                    }
                    tmpGroup = new Byte[length];
                    // The header value is the length of the whole array, header included.
                    // BitConverter gives four bytes in the platform's byte order.
                    tmpGroup = BitConverter.GetBytes(byteStream.Length);
                    // Pads or cuts the length bytes to _bodyLength before they are copied over the
                    // front gap. Padding adds zero bytes.
                    Array.Resize(ref tmpGroup, _bodyLength);
                    tmpGroup.CopyTo(byteStream, 0);

                    return byteStream;
                }
            }
        }

        /// <summary>
        /// Gets the size by serializing the whole book, so its cost grows with the number of
        /// entries.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override int getByteLength()
        {
            int size = toByte().Length;
            return size;
        }

        /// <summary>
        /// Replaces this book's entries with those of another OrderBkP. The dictionary is new
        /// content, but the OrdBkEntP objects are shared with the source. Any other type throws
        /// SoulaceAssertException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool init(object a_obj)
        {
            if (a_obj is OrderBkP)
            {
                _entries.Clear();
                SortedDictionary<int, OrdBkEntP> newOrder = ((OrderBkP)a_obj)._entries;
                foreach (KeyValuePair<int, OrdBkEntP> entry in newOrder)
                {
                    _entries.Add(entry.Key, entry.Value);
                }
            }
            else
            {
                throw (new SoulaceAssertException());
            }
            return true;
        }

        /// <summary>
        /// Prints a heading, the depth, then one line per entry. Each line is the pos key followed
        /// by the entry's toNiceFormat text.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string toTextStream()
        {
            StringBuilder dataStreamBuf = new StringBuilder("\n Matching Monitor Order: Qty Price");
            dataStreamBuf.Append("\n total order depth: ");
            dataStreamBuf.Append(this._entries.Count.ToString());
            dataStreamBuf.Append("\n");

            foreach (KeyValuePair<int, OrdBkEntP> keyValuePair in this._entries) 
            {
                dataStreamBuf.Append(keyValuePair.Key.ToString()); 
                dataStreamBuf.Append(": "); 
                dataStreamBuf.Append(keyValuePair.Value.toNiceFormat());
                dataStreamBuf.Append("\n");
            }   
            dataStreamBuf.Append("\n"); 
            return dataStreamBuf.ToString();
        }

        /// <summary>
        /// Reports a difference when the counts differ, when a pos is missing from a_obj, or when
        /// an entry pair differs by OrdBkEntP.isChanged. Equal books return false. An argument of
        /// another type throws.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool isChanged(object a_obj)
        {
            if (a_obj is OrderBkP)
            {
                OrderBkP tmpOrder = (OrderBkP)a_obj;
                if (_entries.Count != tmpOrder._entries.Count)
                {
                    return true;
                }
                else
                { // loop to compare each entry
                    foreach (KeyValuePair<int, OrdBkEntP> entry in _entries)
                    {
                        OrdBkEntP tmpEntry;
                        // Equal counts with one missing key still count as changed. Matching keys
                        // alone do not prove that the books are equal.
                        if (tmpOrder._entries.TryGetValue(entry.Key, out tmpEntry) == false)
                        {
                            return true;
                        }
                        if (tmpEntry.isChanged(entry.Value) == true)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            throw (new SoulaceAssertException());
        }
        # endregion
    }


    /// <summary>
    /// Holds the time origin that OlOrdBkEnt counts its seconds from.
    /// </summary>
    public class MKDTimeConstants
    {
        /// <summary>
        /// Local-kind midnight 1970-01-01. DateTime subtraction ignores Kind, so a_time is measured
        /// against local midnight as a plain clock value.
        /// </summary>
        public static DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0, DateTimeKind.Local);

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public MKDTimeConstants()
        {
        }
    }    

    /// <summary>
    /// One order of an order book with a fixed 34-byte encoding: 4-byte seconds, 2-byte broker ID,
    /// 8-byte order ID, 16-byte decimal price and 4-byte volume.
    /// </summary>
    [Serializable()]
    public class OlOrdBkEnt
    {
        /// <summary>
        /// Whole seconds since MKDTimeConstants.Epoch.
        /// </summary>
        public UInt32 seconds;
        public Int16 brokerID;
        public UInt64 orderID;
        public Decimal price;
        public UInt32 volume;
        
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OlOrdBkEnt()
        { 
        }

        /// <summary>
        /// Fills the fields from a 34-byte record in the layout that toByte writes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OlOrdBkEnt(Byte[] a_body):this()
        {
            loadFromByteArray(a_body);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OlOrdBkEnt(DateTime a_time, Int16 a_bkr, UInt64 a_ord, Decimal a_price, UInt32 a_vol):this()
        {
            setValues(a_time, a_bkr, a_ord, a_price, a_vol);
        }

        /// <summary>
        /// Reads the five fields in the order toByte writes them. A null or empty array throws
        /// ArgumentNullException. A shorter array makes BinaryReader throw EndOfStreamException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void loadFromByteArray(Byte[] a_body)
        {
            if ((a_body == null) || (a_body.Length < 1))
            {
                throw (new ArgumentNullException());
            }
			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
			System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);
			seconds = binReader.ReadUInt32();
			brokerID = binReader.ReadInt16();
			orderID = binReader.ReadUInt64();
			// BinaryReader.ReadDecimal takes 16 bytes, which is most of the 34-byte record.
			price = binReader.ReadDecimal();
			volume = binReader.ReadUInt32();
		
        }


        /// <summary>
        /// Converts a_time to whole seconds after Epoch, then stores the fields through the UInt32
        /// overload.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void setValues(DateTime a_time, Int16 a_bkr, UInt64 a_ord, Decimal a_price, UInt32 a_vol)
        {
            // For example, a_time 90.7 seconds after Epoch gives a TotalSeconds of 90.7, and the
            // cast truncates it to 90.
            TimeSpan timeSpan = a_time - MKDTimeConstants.Epoch;
            setValues((UInt32)timeSpan.TotalSeconds, a_bkr, a_ord, a_price, a_vol);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void setValues(UInt32 a_sec, Int16 a_bkr, UInt64 a_ord, Decimal a_price, UInt32 a_vol)
        {
            seconds = a_sec;
            brokerID = a_bkr;
            orderID = a_ord;
            price = a_price;
            volume = a_vol;
        }

        /// <summary>
        /// Writes the fields in the order that loadFromByteArray reads them, with no length header.
        /// OlOrdBk places these 34-byte records one after another.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Byte[] toByte()
        {
            //  4 byte time
            //  2 byte brokerid
            //  8 byte orderid
            //  16 byte price
            //  4 byte volume
            // = 34 byte 
            Byte[] byteStream;
            using (MemoryStream mStream = new MemoryStream())
            {
                using(BinaryWriter binWriter = new BinaryWriter(mStream))
                {
                    binWriter.Write(seconds);
                    binWriter.Write(brokerID);	
                    binWriter.Write(orderID);	
                    binWriter.Write(price);	
                    binWriter.Write(volume);
                    return mStream.ToArray(); ;
                }
            }

        }
        
        /// <summary>
        /// Lists seconds, brokerID, price and volume, each on its own tabbed line. orderID is not
        /// printed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string toTextStream()
        {
            StringBuilder stream = new StringBuilder("\n\tOlOrdBkEnt");
            stream.Append("\n\t\tseconds: ");
            stream.Append(seconds.ToString());
            stream.Append("\n\t\tbrokerID: ");
            stream.Append(brokerID.ToString());
            stream.Append("\n\t\tprice: ");
            stream.Append(price.ToString());
            stream.Append("\n\t\tvolume: ");
            stream.Append(volume.ToString());
            return stream.ToString();
        }

        /// <summary>
        /// Compares every field exactly except price, which counts as changed only when it differs
        /// by more than DecConst.epsilon.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Boolean isChanged(OlOrdBkEnt a_ordBkEnt)
        {
            return seconds != a_ordBkEnt.seconds || brokerID != a_ordBkEnt.brokerID  ||
                orderID != a_ordBkEnt.orderID || (Math.Abs(price - a_ordBkEnt.price) > DecConst.epsilon) || volume != a_ordBkEnt.volume; 
        }
    }


    /// <summary>
    /// Order book keyed by order ID. It is serialized as a one-byte count followed by 34-byte
    /// OlOrdBkEnt records, so toByte refuses more than 255 orders.
    /// </summary>
    [Serializable()]
    public class OlOrdBk : MsgContents
    {       
        # region Public fields
        /// <summary>
        /// Public, sorted by orderID ascending. That order is used by toByte and toTextStream.
        /// </summary>
        public SortedList<UInt64, OlOrdBkEnt> ordBkEntries;
        #endregion   
  
        # region Constructors
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OlOrdBk()
        {
            ordBkEntries = new SortedList<UInt64, OlOrdBkEnt>();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OlOrdBk(Byte[] a_body):this()
        {
            loadFromByteArray(a_body);
        }

        /// <summary>
        /// Keeps the caller's list object itself rather than a copy.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public OlOrdBk(SortedList<UInt64, OlOrdBkEnt> a_entries)
        {
            ordBkEntries = a_entries;
        }
        #endregion

        # region Public members
        public Int32 count
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return ordBkEntries.Count; }
        }
        #endregion

        # region Public methods
        /// <summary>
        /// Assigns a fresh list instead of emptying the current one, so a list shared with another
        /// holder keeps its entries.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void clear()
        {
            ordBkEntries = new SortedList<UInt64, OlOrdBkEnt>();
        }

        /// <summary>
        /// Adds or replaces by orderID. A second entry with the same order ID overwrites the first.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void add(OlOrdBkEnt a_anEntry)
        {
            ordBkEntries[a_anEntry.orderID] = a_anEntry;
        }

        /// <summary>
        /// Removes by a_anEntry.orderID only; the other fields of a_anEntry are not compared. A
        /// missing ID does not throw; it is only logged when debug logging is on.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void delete(OlOrdBkEnt a_anEntry)
        {
            if (ordBkEntries.ContainsKey(a_anEntry.orderID) == true)
            {
                ordBkEntries.Remove(a_anEntry.orderID);
            }
            else
            {
                // silently fail for now 
                if (tmp_Object.logger.isLevelOn(LogLevel.LOG_LEVEL_DEBUG))
                {
                    StringBuilder message;

                    message = new StringBuilder("OlOrderBk.delete()");
                    message.Append("ordBkEntries out of sync");
                    tmp_Object.logger.log(LogLevel.LOG_LEVEL_DEBUG,
                        message.ToString());
                }
            }    
        }

        /// <summary>
        /// Copies a_obj's entries into a new SortedList. Any other type throws CspMessageException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool init(Object a_obj)
        {
            if (a_obj is OlOrdBk)
            {
                // Copies the other book's entries into a new list, so the two books share the
                // entry objects but not the list.
                SortedList<UInt64, OlOrdBkEnt> newEntries = new SortedList<UInt64, OlOrdBkEnt>(((OlOrdBk)a_obj).ordBkEntries);
                // The copy is made before Clear, so init(this) keeps the entries. Clear empties
                // the old list object, which a holder that shares it would also see.
                ordBkEntries.Clear();
                ordBkEntries = newEntries;
            }
            else
            {
                throw (new CspMessageException(SoulaceExceptionMessage.SOLACE_ASSERT));
            }
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Int32 getByteLength()
        {
            // Computed from fixed sizes rather than by serializing: toByte writes 34 bytes per
            // entry plus a count byte and a 5-byte header.
            Int32 size = 34 * ordBkEntries.Count + 6;
            // For three entries: 34 * 3 + 6 = 108 bytes.
            return size;
        }

        /// <summary>
        /// Same rules as OrderBkP.isChanged, keyed by orderID: a count difference, a missing ID or
        /// a differing entry means changed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Boolean isChanged(object a_obj)
        {
            if (a_obj is OlOrdBk)
            {
                OlOrdBk tmpOrder = (OlOrdBk)a_obj;
                if (ordBkEntries.Count != tmpOrder.ordBkEntries.Count)
                {  
                    return true;  
                }
                else
                {   // loop to compare each entry
                    foreach (KeyValuePair<UInt64, OlOrdBkEnt> entry in ordBkEntries)
                    {
                        OlOrdBkEnt tmpEntry;  
                        if (tmpOrder.ordBkEntries.TryGetValue(entry.Key, out tmpEntry) == true)
                        {  
                            if (tmpEntry.isChanged(entry.Value) == true)
                            {   return true;
                            }
                        }
                        else
                        {   //  error
                            return true;
                        }
                    }
                    return false;
                }
            }
            else
            {
                throw (new CspMessageException(SoulaceExceptionMessage.SOLACE_ASSERT));
            }
        }

        /// <summary>
        /// Replaces the book with the records in a_body: a count byte followed by count 34-byte
        /// records, with no length header in front.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void loadFromByteArray(Byte[] a_body)
        {
            if ((a_body == null) || (a_body.Length < 1))
            {
                throw (new ArgumentNullException());
            }

            ordBkEntries.Clear();

            Byte length; 
            Byte[] order = new Byte[34];
            OlOrdBkEnt entry;
			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
			System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);
			length = binReader.ReadByte();
			for (int i = 0; i < length; i++)
			{
				order = binReader.ReadBytes(34);		
				entry = new OlOrdBkEnt();
				entry.loadFromByteArray(order);
				// SortedList.Add throws on a repeated orderID, so a body with duplicate IDs fails
				// partway through.
				ordBkEntries.Add(entry.orderID, entry);
			}

        }

        /// <summary>
        /// Writes the count byte, then each entry's 34 bytes in orderID order, then puts a length
        /// header in front. Two orders give a body of 1 + 68 = 69 bytes, and with a 5-byte header
        /// the total, also stored in the header, is 74.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Byte[] toByte()
        {
            //  5 byte body length
            //  1 byte count
            //  34 byte dat * n
            Byte[] byteStream;
            using (MemoryStream mStream = new MemoryStream())
            {    
                Byte[] tmpGroup;
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
					byteStream = new Byte[0];
					// The count is written as one byte, so a book with more than 255 orders cannot
					// be serialized.
					if (count > Byte.MaxValue)
					{
						throw (new RangeException());
					}
					binWriter.Write((Byte)count);
					foreach (KeyValuePair<UInt64, OlOrdBkEnt> entry in ordBkEntries)
					{
						tmpGroup = entry.Value.toByte();
						binWriter.Write(tmpGroup);
					}
					binWriter.Flush();
					byteStream = mStream.ToArray();
					Int32 length = byteStream.Length;

					// Moves the body right to open the header gap. The loop runs from the end so
					// that no byte is overwritten before it is copied.
					Array.Resize(ref byteStream, length + _bodyLength);
					for (int i = length - 1; i >= 0; i--)
					{
						byteStream[i + _bodyLength] = byteStream[i];
					}
					tmpGroup = new Byte[length];
					// Stores the total length, header included, and fits it to _bodyLength bytes.
					tmpGroup = BitConverter.GetBytes(byteStream.Length);
					Array.Resize(ref tmpGroup, _bodyLength);
					tmpGroup.CopyTo(byteStream, 0);
                }
            }
			return byteStream;
        }

        /// <summary>
        /// Prints the order count and then each entry's toTextStream, one per line.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string toTextStream()
        {
            StringBuilder stream = new StringBuilder("\norderBook: ");
            stream.Append(ordBkEntries.Count.ToString());
			stream.Append("\n");

			foreach (KeyValuePair<UInt64, OlOrdBkEnt> entry in ordBkEntries)
			{
				stream.Append(entry.Value.toTextStream());
				stream.Append("\n");
			}
            return stream.ToString();
        }
        #endregion
	}


    /// <summary>
    /// Ordered list of 16-bit broker IDs with a byte count. It can be built from an Int16 array, a
    /// raw byte array or a '|' separated string.
    /// </summary>
    [Serializable()]
    public class BrokerQ : MsgContents
    {
        # region Private fields
        /// <summary>
        /// Number of brokers. It drives every loop over _brokers, so _brokers must hold at least
        /// _count items.
        /// </summary>
        private Byte _count;
        private Int16[] _brokers;
        # endregion

        # region Public methods
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BrokerQ()
        { 
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BrokerQ(Byte[] a_body):this()
        {
            loadFromByteArray(a_body);
        }

        /// <summary>
        /// Copies a_list into a new array, after requiring its length to equal a_count. A mismatch
        /// throws ArgumentException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BrokerQ(Byte a_count, Int16[] a_list)
        {
            _count = a_count;
            if (a_list.Length != a_count)
            {
                throw (new ArgumentException());
            }
            else
            {
                _brokers = new Int16[_count];
                for (int i = 0; i < _count; ++i)
                {
                    _brokers[i] = a_list[i];
                }
            }
        }

        /// <summary>
        /// Decodes a_items Int16 values from consecutive byte pairs in a_list. An odd length throws
        /// ArgumentException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BrokerQ(Byte a_items, Byte[] a_list)
        {
            _count = a_items;
            // Only parity is checked. If a_list holds fewer than 2 * a_items bytes,
            // BitConverter.ToInt16 throws on the first pair that runs past the end.
            if (a_list.Length % 2 != 0)
            {
                throw (new ArgumentException());
            }
            else
            {
                _brokers = new Int16[_count];
                for (int i = 0, j= 0; i < _count; ++i, j += 2)
                {
                    // Reads the pair at offset j in the platform's byte order. On a little-endian
                    // host, a_items 2 and bytes {1,0,2,0} give brokers {1,2}.
                    _brokers[i] = BitConverter.ToInt16(a_list, j);
                    
                }
            }
        }

        /// <summary>
        /// decode's result is dropped. On rejected input _count stays 0 and _brokers stays null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BrokerQ(String a_str)
        {
            decode(a_str);
        }

        public Byte count
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _count; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _count = value; }
        }

        public Int16[] brokers
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _brokers; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _brokers = value; }
        }

        /// <summary>
        /// Reads a count byte, then that many little-endian Int16 values. There is no length header
        /// in front.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void loadFromByteArray(Byte[] a_body)
        {
            if ((a_body == null) || (a_body.Length < 1))
            {
                throw (new ArgumentNullException());
            }
			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
			System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);	
			_count = binReader.ReadByte();			
			_brokers = new Int16[_count];
			for (int i = 0; i < _count; ++i)
			{
                _brokers[i] = binReader.ReadInt16();
			}
           
        }


        /// <summary>
        /// Parses "count|id|x|...": groups of three tokens in which only the second of each group
        /// is used as an ID. Returns false, leaving the fields untouched, for blank input or a
        /// malformed token count.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private Boolean decode(String a_str)
        {
            char[] sep = { '|' };
            String[] tokens;

            if (String.IsNullOrWhiteSpace(a_str) == true)
            {
                return false;
            }

            tokens = a_str.Split(sep);
            // The token count must be a multiple of 3 and equal three times tokens[0]. For
            // example, "2|10|a|b|20|c" has 6 tokens with a first token of 2, so it is accepted. A
            // non-numeric first token makes Int32.Parse throw instead of returning false.
            if ((tokens.Length % 3 != 0) || (Int32.Parse(tokens[0]) != tokens.Length/3))
            {
                return false;
            }
            else
            {
                // Byte.Parse throws OverflowException for a count above 255, even when the token
                // count matches.
                _count = Byte.Parse(tokens[0]);
                _brokers = new Int16[_count];
                // Takes tokens 1, 4, 7 and so on. The other two tokens in each group are skipped.
                for (int i =1, j = 0; i < tokens.Length; i+=3, ++j)
                {
                    _brokers[j] = Int16.Parse(tokens[i]);
                }
                return true;
            }
        }

        /// <summary>
        /// Writes each ID followed by '|', keeping the final separator: {10, 20} gives "10|20|". An
        /// empty array gives an empty string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static String encode(Int16[] a_id)
        {
            char[] sep = { '|' };
            StringBuilder stringHolder = new StringBuilder();

            for (int i = 0; i < a_id.Length; ++i)
            {
                // The full broker ID is written.
                stringHolder.Append(a_id[i]);
                stringHolder.Append(sep);
            }
            return stringHolder.ToString();        
        }

        // encode into string for terminal output; different from string output for GUI
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static String encodeToText(Int16[] a_id)
        {
            // Same joining as encode, except that the final '|' is then removed, so {10, 20} gives
            // "10|20".
            char[] sep = { '|' };
            StringBuilder stringHolder = new StringBuilder();

            for (int i = 0; i < a_id.Length; ++i)
            {
                stringHolder.Append(a_id[i]);
                stringHolder.Append(sep);
            }
            // Removes only the trailing separator. The empty string from an empty array is left as
            // it is.
            if (stringHolder.Length > 0)
            {
                stringHolder.Remove(stringHolder.Length - 1, 1);
            }
            return stringHolder.ToString();
        }

        /// <summary>
        /// Writes the count byte and _count two-byte IDs, then puts a length header in front. For
        /// two brokers the body is 1 + 4 = 5 bytes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Byte[] toByte()
        {
            Byte[] byteStream;
            using (MemoryStream mStream = new MemoryStream())
            {
			    Byte[] tmpGroup, tmpBrokers;
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
					byteStream = new Byte[0];
					binWriter.Write(_count);
					for (int i = 0; i < _count; ++i)
					{
						// BitConverter uses the platform's byte order, while loadFromByteArray's
						// ReadInt16 reads little-endian, so the round trip matches on
						// little-endian hosts.
						tmpBrokers = BitConverter.GetBytes(_brokers[i]);
						binWriter.Write(tmpBrokers);
					}	
					binWriter.Flush();
					byteStream = mStream.ToArray();
					Int32 length = byteStream.Length;

					Array.Resize(ref byteStream, length + _bodyLength);
					for (int i = length - 1; i >= 0; i--)
					{
						byteStream[i + _bodyLength] = byteStream[i];
					}
					tmpGroup = new Byte[length];
					tmpGroup = BitConverter.GetBytes(byteStream.Length);
					Array.Resize(ref tmpGroup, _bodyLength);
					tmpGroup.CopyTo(byteStream, 0);
			
                }
            }
            return byteStream;
        }

        /// <summary>
        /// Copies the count and the first _count IDs into a new array, so later changes to either
        /// queue do not reach the other.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool init(Object a_obj)
        {
            if (a_obj is BrokerQ)
            {
                _count = ((BrokerQ)a_obj)._count;
                _brokers = new Int16[_count];
                for (int i =0; i < _count; ++i)
                {
                    _brokers[i] = (((BrokerQ)a_obj)._brokers)[i];
                }
            }
            else
            {
                throw (new CspMessageException(SoulaceExceptionMessage.SOLACE_ASSERT));
            }
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Int32 getByteLength()
        {
            // Counts the 5-byte header that toByte writes, so the result is the serialized size.
            Int32 size = (Int32)_count * sizeof(Int16) + sizeof(Byte) + _bodyLength;
            // For three brokers with a 5-byte header: 3 * 2 + 1 + 5 = 12 bytes, matching what
            // toByte returns.
            return size;
        }

        /// <summary>
        /// Prints the IDs joined by '|' without a trailing separator. It needs _brokers to be set.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string toTextStream()
        {
            StringBuilder stream = new StringBuilder("\n\tQInfo: ");
			stream.Append(encodeToText(_brokers));
            return stream.ToString();
        }

        /// <summary>
        /// Order matters: {1,2} and {2,1} have the same count but compare as changed. Types other
        /// than BrokerQ throw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Boolean isChanged(object a_obj)
        {
            if (a_obj is BrokerQ)
            {

                if (_count != ((BrokerQ)a_obj)._count)
                {
                    return true;
                }
                else
                {
                    // loop to test in sequence
                    for (int i = 0; i < _count; ++i)
                    {
                        if (_brokers[i] != (((BrokerQ)a_obj)._brokers)[i])
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            throw (new SoulaceAssertException());
        }
		# endregion
    }

    /// <summary>
    /// One trade record with a fixed 22-byte encoding: 4-byte sequence, three 1-byte time fields, a
    /// 2-byte timestamp, a 4-byte price, a 1-byte type and an 8-byte volume.
    /// </summary>
    [Serializable()]
    public class TransItem: IComparable
    {       
        # region Private fields
        /// <summary>
        /// _sequence is the key under which Trans stores the item. _timestamp is a TmHMS whose
        /// hours, minutes and seconds bytes and UInt16 timestamp are serialized separately.
        /// </summary>
        UInt32 _sequence;        
        TmHMS _timestamp;
        Int32 _price;
        Byte _type;
        UInt64 _volume;
        # endregion

        #region "Constructors"
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TransItem()
        { 
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TransItem(Byte[] a_body) : this()
        {
            loadFromByteArray(a_body);
        }

        /// <summary>
        /// Stores a_time by reference; the TmHMS object is not copied.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TransItem(UInt32 a_seq, TmHMS a_time, Int32 a_price,
            Byte a_type, UInt64 a_vol)
        {  
            _sequence = a_seq;
            _timestamp = a_time;
            _price = a_price;
            _type = a_type;
            _volume = a_vol;
        }
        # endregion

        #region "Public members"
        public UInt32 sequence
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _sequence; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _sequence = value; }
        }

        public TmHMS timestamp
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _timestamp; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _timestamp = value; }
        }

        public Int32 price
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _price; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _price = value; }
        }

        public Byte type
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _type; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _type = value; }
        }

        public UInt64 volume
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _volume; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _volume = value; }
        }        
        #endregion

        #region "Public methods"
        /// <summary>
        /// Compares the argument's sequence with this one's, reversing the usual order. Sorting
        /// with it puts higher sequences first: this 5 against other 7 gives 7.CompareTo(5) = 1. A
        /// non-TransItem argument throws InvalidCastException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Int32 CompareTo(Object a_obj)
        {
            return ((TransItem)a_obj)._sequence.CompareTo(this._sequence);
        }

        /// <summary>
        /// Reads the 22-byte layout that toByte writes. A null or empty array throws
        /// ArgumentNullException, and a short array makes BinaryReader throw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void loadFromByteArray(Byte[] a_body)
        {            
            if ((a_body == null) || (a_body.Length < 1))
            {                
                throw (new ArgumentNullException());
            }

            // A fresh TmHMS is created on every load, so an item never shares its timestamp object
            // with an earlier one.
            _timestamp = new TmHMS();
			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
			System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);
			sequence = binReader.ReadUInt32();
			_timestamp.setHours(binReader.ReadByte());
			_timestamp.setMinutes(binReader.ReadByte());
			_timestamp.setSeconds(binReader.ReadByte());
			_timestamp.setTimestamp(binReader.ReadUInt16());
			price = binReader.ReadInt32();
			type = binReader.ReadByte();
			volume = binReader.ReadUInt64();			
        }

        /// <summary>
        /// Produces exactly 22 bytes with no length header, which is the size
        /// Trans.loadFromByteArray steps by.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Byte[] toByte()
        {
            Byte[] byteStream;
            using (MemoryStream mStream = new MemoryStream())
            {                                
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
                    binWriter.Write(_sequence);
			        // Writes the timestamp fields in the same order loadFromByteArray reads them;
			        // changing one side breaks the 22-byte item layout.
			        binWriter.Write(timestamp.hours);
			        binWriter.Write(timestamp.minutes);
			        binWriter.Write(timestamp.seconds);			
			        binWriter.Write(timestamp.timestamp);
			        binWriter.Write(price);
			        binWriter.Write(type);
			        binWriter.Write(volume);
			        binWriter.Flush();
			        return mStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Builds a one-line description of the sequence, time, price, type and volume.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public String toTextStream()
        {
            String tmpCharBuff;
            StringBuilder stringBuilder = new StringBuilder("");
            char[] tmpChar = new char[2];


            stringBuilder.Append("Trans Item: seq#: ");
            tmpCharBuff = sequence.ToString();
            stringBuilder.Append(tmpCharBuff);
            stringBuilder.Append(" timestamp ");

            // The time bytes are cast straight to characters, so each value appears as the
            // character with that code, not as decimal digits.
            tmpChar[0] = (char)timestamp.hours;
            tmpChar[1] = (char)timestamp.minutes;
            stringBuilder.Append(new string(tmpChar));
            stringBuilder.Append(":");
            tmpChar[0] = (char)timestamp.seconds;
            tmpChar[1] = (char)timestamp.timestamp;
            stringBuilder.Append(new string(tmpChar));
            stringBuilder.Append(" price: ");
            tmpCharBuff = price.ToString();
            stringBuilder.Append(tmpCharBuff);
            stringBuilder.Append(" type: ");
            tmpCharBuff = 
                ((Int32)type).ToString();
            stringBuilder.Append(tmpCharBuff);
            stringBuilder.Append(" vol: ");
            tmpCharBuff = 
                volume.ToString();
            stringBuilder.Append(tmpCharBuff);
            return stringBuilder.ToString();
        }
        #endregion
    }
    
    
    /// <summary>
    /// Trade list keyed by sequence number. It is serialized as a UInt32 count, the first sequence,
    /// the 22-byte items and the last sequence.
    /// </summary>
    [Serializable()]
    public class Trans : MsgContents
    {       
        # region Private fields
        // Using UInt32, assuming no more than UInt32.MaxValue trans item per MkD
        // But usually keeps less than DefTransSize. 
        SortedList<UInt32, TransItem> _items;
        /// <summary>
        /// Set by the size constructor and overwritten by loadFromByteArray with the item count
        /// read from the body.
        /// </summary>
        UInt32 _size;  // number of trans item for display
        # endregion

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Trans()
        { 
            _items = new SortedList<UInt32, TransItem>();
        }

        /// <summary>
        /// Keeps the caller's list object itself, not a copy.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Trans(SortedList<UInt32, TransItem> a_list)
        {
            _items = a_list;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Trans(Byte[] a_body):this()
        {            
            loadFromByteArray(a_body);
        }

        /// <summary>
        /// Starts with an empty list and records a_size; it does not reserve any capacity.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Trans(UInt32 a_size):this()
        {
            _size = a_size;
        }

        # region Public members
        public UInt32 size
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _size; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _size = value; }
        }

		/// <summary>
		/// SortedList keys are ascending, so index 0 is the smallest sequence. An empty list gives
		/// 0, which cannot be told apart from a real sequence 0.
		/// </summary>
		public UInt32 firstSeq
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
			get { return (_items.Count > 0) ? _items.Keys[0] : 0; }
        }

		/// <summary>
		/// The largest sequence, or 0 when the list is empty.
		/// </summary>
		public UInt32 lastSeq
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
			get { return (_items.Count > 0) ? _items.Keys[_items.Count - 1] : 0; }
        }

        public Int32 count
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _items.Count; }
        }

        public  SortedList<UInt32, TransItem> items
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _items; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _items = value; }
        }        
        #endregion

        # region Public methods
        /// <summary>
        /// Reads a body without a length header. Items are added to whatever _items already holds;
        /// nothing is cleared first.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void loadFromByteArray(Byte[] a_body)
        {            
            if ((a_body == null) || (a_body.Length < 1))
            {                
                throw (new ArgumentNullException());
            }

			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
			System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);
			_size = binReader.ReadUInt32();
			// The first sequence is read only to move past it. Keys come from each item.
			binReader.ReadUInt32();  // first seq
            // Each item is 22 bytes (4 seq, 3 time bytes, 2 timestamp, 4 price, 1 type, 8 volume);
            // rejecting a count larger than the remaining bytes allow stops the loop from reading
            // past the buffer.
            if (_size > (memStrm.Length - memStrm.Position) / 22)
            {
                throw (new ArrayOutOfBoundsException());
            }
            TransItem item;
			for (int i = 0; i < _size; ++i)
			{
				item = new TransItem();
				item.loadFromByteArray(binReader.ReadBytes(22));
				// SortedList.Add throws on a sequence that is already present, whether it came
				// from this body or from earlier content.
				items.Add(item.sequence, item);
			}
			// Consumes the trailing last-sequence field. Its value is not checked.
			binReader.ReadUInt32();  // last seq
        }
        
        /// <summary>
        /// Add throws ArgumentException if the sequence is already present. Use remove first to
        /// replace an item.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void add(TransItem a_item)
        {
            _items.Add(a_item.sequence, a_item);
        }

        /// <summary>
        /// Copies each key and item of a_items into this list. If a key is already present, Add
        /// throws, and the items copied before it remain.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void add(SortedList<UInt32, TransItem> a_items)
        {
            IList<UInt32> keyList = a_items.Keys;
            TransItem aItem;

            if ((keyList != null) || (keyList.Count < 1))
            {
                foreach (UInt32 key in keyList)
                {
                    aItem = a_items[key];
                    _items.Add(key, aItem);
                }
            }
        }

        /// <summary>
        /// SortedList.Remove does nothing when the sequence is absent.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void remove(UInt32 a_seq)
        {
            _items.Remove(a_seq);
        }

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Clear()
        {
			_items.Clear();
        }

        /// <summary>
        /// Replaces the list with a copy of the other object's items. _size is not copied.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool init(Object a_obj)
        {
            if (a_obj is Trans)
            {
                // Copies the other object's items into a new list, so the two share the item
                // objects but not the list.
                items = new SortedList<UInt32, TransItem>(((Trans)a_obj).items);
            }
            else
            {
                throw (new SoulaceAssertException());
            }
            return true;
        }

        /// <summary>
        /// Writes the count, first sequence, every item and last sequence, then puts a length
        /// header in front. With two items the body is 4 + 4 + 44 + 4 = 56 bytes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Byte[] toByte()
        {
            //  5 byte body length
            //  UInt32 count of trans item
            //  UInt32 firstSeq
            //  trans items
            //  UInt32 latestSeq
            Byte[] byteStream, tmp;
            using (MemoryStream mStream = new MemoryStream())
            {                               
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
			        byteStream = new Byte[0];
			        binWriter.Write((UInt32)_items.Count);
			        // firstSeq and lastSeq are both 0 for an empty list, so an empty trade list
			        // encodes as three zero UInt32 values.
			        binWriter.Write(firstSeq);
			        foreach (KeyValuePair<UInt32, TransItem> item in _items)
			        {
				        tmp = item.Value.toByte();
				        binWriter.Write(tmp);
			        }
			        binWriter.Write(lastSeq);
			        binWriter.Flush();

			        byteStream = mStream.ToArray();
			        Int32 length = byteStream.Length;

			        Array.Resize(ref byteStream, length + _bodyLength);
			        for (int i = length - 1; i >= 0; --i)
			        {
				        byteStream[i + _bodyLength] = byteStream[i];
			        }
			        tmp = new Byte[length];
			        tmp = BitConverter.GetBytes(byteStream.Length);
			        Array.Resize(ref tmp, _bodyLength);
			        tmp.CopyTo(byteStream, 0);
                }
            }
            return byteStream;
            
        }
 
        /// <summary>
        /// Builds a message whose body is only a zero UInt32 count, behind the usual length header.
        /// It writes no first or last sequence fields.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Byte[] sendClear()
        {
            //  5 byte body length
            //  4 byte
            Byte[] byteStream, tmp;
            using (MemoryStream mStream = new MemoryStream())
            {
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
                    byteStream = new Byte[0];
                    binWriter.Write((UInt32)0);
                    binWriter.Flush();

                    byteStream = mStream.ToArray();
                    Int32 length = byteStream.Length;

                    Array.Resize(ref byteStream, length + _bodyLength);
                    for (int i = length - 1; i >= 0; --i)
                    {
                        byteStream[i + _bodyLength] = byteStream[i];
                    }
                    tmp = new Byte[length];
                    tmp = BitConverter.GetBytes(byteStream.Length);
                    Array.Resize(ref tmp, _bodyLength);
                    tmp.CopyTo(byteStream, 0);
                    return byteStream;
                }
            }
        }

        /// <summary>
        /// Encodes only the items whose sequence is in the inclusive range a_first to a_last. When
        /// a_last is less than a_first, the full list is encoded.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Byte[] toByte(UInt32 a_first, UInt32 a_last)
        {
            // Falls back to the full list when the range is empty.
            if (a_last < a_first)
            {
                return toByte();
            }
            else
            {
                //  5 byte body length
                //  UInt32 count of trans item
                //  UInt32 firstSeq
                //  trans items
                //  UInt32 latestSeq
                Byte[] byteStream, tmp;

                using (MemoryStream mStream = new MemoryStream())
                {                    

                    using (BinaryWriter binWriter = new BinaryWriter(mStream))
                    {

                        byteStream = new Byte[0];
                        // The count written is the number of items whose sequence lies in the
                        // requested range, the same items the loop writes.
                        UInt32 rangeCount = 0;
                        foreach (UInt32 key in _items.Keys)
                        {
                            if ((key >= a_first) && (key <= a_last))
                            {
                                ++rangeCount;
                            }
                        }
                        binWriter.Write(rangeCount);
                        // The first and last fields still hold the whole list's first and last
                        // sequences, not the range bounds. For items 10 to 20 and a range of 12 to
                        // 14, the header reads count 3, first 10 and last 20.
                        binWriter.Write(firstSeq);
                        foreach (KeyValuePair<UInt32, TransItem> item in _items)
                        {
                            // Selects items by sequence, so gaps in the keys are handled.
                            if ((item.Key >= a_first) && (item.Key <= a_last))
                            {
                                tmp = item.Value.toByte();
                                binWriter.Write(tmp);
                            }
                        }
                        binWriter.Write(lastSeq);
                        binWriter.Flush();

                        byteStream = mStream.ToArray();
                        Int32 length = byteStream.Length;

                        Array.Resize(ref byteStream, length + _bodyLength);
                        for (int i = length - 1; i >= 0; --i)
                        {
                            byteStream[i + _bodyLength] = byteStream[i];
                        }
                        tmp = new Byte[length];
                        tmp = BitConverter.GetBytes(byteStream.Length);
                        Array.Resize(ref tmp, _bodyLength);
                        tmp.CopyTo(byteStream, 0);
                    }
                }
                return byteStream;
            }
        }

        /// <summary>
        /// Prints the first sequence and the item count, each item on its own line, and then the
        /// last sequence.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override String toTextStream()
        {
            StringBuilder dataStreamBuf =
               new StringBuilder("Trans(begin): Trans First seq#: ");
            dataStreamBuf.Append(firstSeq.ToString());
            dataStreamBuf.Append(" Items: ");
            dataStreamBuf.Append(_items.Count.ToString());
            dataStreamBuf.Append("\n");
           
            foreach (KeyValuePair<UInt32, TransItem> item in _items)
            {
                dataStreamBuf.Append(item.Value.toTextStream()); 
                dataStreamBuf.Append("\n"); 
            }
            dataStreamBuf.Append("Trans(end): Trans Last seq#: ");
            dataStreamBuf.Append(lastSeq.ToString());
            dataStreamBuf.Append("\n"); 
            return dataStreamBuf.ToString();
        }

        /// <summary>
        /// Prints only the items whose sequence is in the inclusive range. An inverted range falls
        /// back to the full printout.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public String toTextStream(UInt32 a_first, UInt32 a_last)
        {
            if (a_last < a_first)
            {
                return toTextStream();
            }
            else
            {
                StringBuilder dataStreamBuf =
                    new StringBuilder("\nTrans(begin): ");
                dataStreamBuf.Append(" Items: ");
                // Prints the width of the range, not the number of matches. For the range 5 to 9
                // it prints 5 even if only sequences 5 and 7 exist.
                dataStreamBuf.Append((a_last - a_first + 1).ToString());
                dataStreamBuf.Append("\n");
                
                foreach (KeyValuePair<UInt32, TransItem> item in _items)
                {
                    // Selects items by sequence, as the ranged toByte does.
                    if ((item.Key >= a_first) && (item.Key <= a_last))
                    {
                        dataStreamBuf.Append(item.Value.toTextStream());
                        dataStreamBuf.Append("\n");
                    }
                }
                dataStreamBuf.Append("Trans(end): Trans Last seq#: ");
                dataStreamBuf.Append(lastSeq.ToString());
                dataStreamBuf.Append("\n");
                return dataStreamBuf.ToString();
            }
        }

        /// <summary>
        /// Compares item by item by sequence key. An item counts as changed when its timestamp,
        /// price or volume differs; the type byte is not compared. Non-Trans arguments throw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Boolean isChanged(object a_obj)
        {
            if (a_obj is Trans)
            {   
                Trans tmpItems =(Trans)a_obj;
                if (_items.Count != tmpItems._items.Count)
                {  
                    return true;  
                }
                else
                {   // loop to compare each entry
                    foreach (KeyValuePair<UInt32, TransItem> item in _items)
                    {
                        TransItem tmpItem;  
                        if (tmpItems._items.TryGetValue(item.Key, out tmpItem) == true)
                        {
                            // TmHMS.isChanged decides whether the timestamps differ. Price and
                            // volume are compared exactly.
                            if (tmpItem.timestamp.isChanged(item.Value.timestamp) == true || // no type
                                tmpItem.price != item.Value.price || tmpItem.volume != item.Value.volume)
                            {   return true;
                            }
                        }
                        else
                        {   //  error
                            return true;
                        }
                    }
                    return false;
                }
            }
            else
            {
                throw (new SoulaceAssertException());
            }
        }
		# endregion
    }


    /// <summary>
    /// One piece of a text line: an encoded length byte, a line number, an index and the text. It
    /// is serialized as three header bytes followed by the text bytes.
    /// </summary>
    [Serializable()]
    public class MKDText : MsgContents
    {        
        # region Private fields
        Byte _encLength;   // up to MKDConst.MAX_CHAR_PERLINE
        Byte _lineNum;     // up to MKDConst.MAX_TEXT_ENTRY
        /// <summary>
        /// _index is carried through serialization unchanged. MText.toTextStream uses it as a start
        /// offset into the text.
        /// </summary>
        Byte _index;

        String _textData;
        # endregion

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public MKDText()
        { 
        }

        /// <summary>
        /// Takes a_len as given, without comparing it to a_str's length. toTextStream prints the
        /// size marker when a_len is larger.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public MKDText(Byte a_len, Byte a_line, Byte a_idx, String a_str)
        {
            _encLength = a_len;
            _lineNum = a_line;
            _index = a_idx;
            _textData = a_str;
        }

        /// <summary>
        /// Derives the length from a_str. Convert.ToByte throws OverflowException for text longer
        /// than 255 characters. Always returns true.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Boolean Assign(Byte a_line, Byte a_idx, String a_str)
        {
            _encLength = Convert.ToByte(a_str.Length);
            _lineNum = a_line;
            _index = a_idx;
            _textData = a_str;

            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public MKDText(Byte[] a_body):this()
        {            
            loadFromByteArray(a_body);
        }

        /// <summary>
        /// Reads the length, line number and index bytes, then the text, with no length header. A
        /// line number above MKDConst.MAX_TEXT_ENTRY throws ArrayOutOfBoundsException before the
        /// index byte is read.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void loadFromByteArray(Byte[] a_body)
        {            
            if ((a_body == null) || (a_body.Length < 1))
            {                
                throw (new ArgumentNullException());
            }
			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
			System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);
			encLength = binReader.ReadByte();
			lineNum = binReader.ReadByte();           
            if (lineNum > MKDConst.MAX_TEXT_ENTRY)
            {
                throw (new ArrayOutOfBoundsException());
            }
			index = binReader.ReadByte();
			// With a length of 0 no text bytes are read and textData becomes the empty string, not
			// null.
			if (encLength > 0)
			{
				textData = BlockUtility.ByteArray2String(binReader.ReadBytes(encLength));
			}
			else
			{
				textData = "";
			}
            
        }        

        public Byte encLength
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _encLength; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _encLength = value; }
        }

        public Byte lineNum
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _lineNum; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _lineNum = value; }
        }

        public Byte index
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _index; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _index = value; }
        }

        public String textData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _textData; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _textData = value; }
        }

        /// <summary>
        /// Writes the three header bytes, then the text only when _encLength is greater than 0,
        /// then puts a length header in front. The number of text bytes is whatever
        /// String2ByteArray returns.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Byte[] toByte()
        {
            //  5 byte body length
            //  1 byte length
            //  1 byte lineNum
            //  1 byte index
            //  length byte text
            Byte[] byteStream;
            using (MemoryStream mStream = new MemoryStream())
            {
                Byte[] tmpGroup;
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
					binWriter.Write((Byte)_encLength);
			        binWriter.Write((Byte)_lineNum);
			        binWriter.Write((Byte)_index);
			        if (_encLength > 0)
			        {
				        tmpGroup = BlockUtility.String2ByteArray(_textData);
				        binWriter.Write(tmpGroup);
			        }
			        binWriter.Flush();

			        byteStream = mStream.ToArray();
			        Int32 length = byteStream.Length;

			        Array.Resize(ref byteStream, length + _bodyLength);
			        for (int i = length - 1; i >= 0; i--)
			        {
				        byteStream[i + _bodyLength] = byteStream[i];
			        }
			        tmpGroup = new Byte[length];
			        tmpGroup = BitConverter.GetBytes(byteStream.Length);
			        Array.Resize(ref tmpGroup, _bodyLength);
			        tmpGroup.CopyTo(byteStream, 0);
                }
            }
            return byteStream;
        }
        
        /// <summary>
        /// Returns an empty string when _encLength is 0. MText.toTextStream relies on this to skip
        /// the line.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string toTextStream()
        {
            StringBuilder stringBuilder = new StringBuilder("");
            char[] strChar = new char[34];

            if (_encLength > 0)
            {
                stringBuilder.Append("MKD Text Line: ");
                stringBuilder.Append(_lineNum.ToString());
                stringBuilder.Append("[");
                stringBuilder.Append(_index.ToString());
                stringBuilder.Append("]");
                // Prints the first _encLength characters, and prints the size marker when the
                // text is shorter than that.
                if (_encLength <= _textData.Length)
                {
                    int len;

                    len = _textData.Length;
                    strChar = _textData.ToCharArray();
                    Array.Resize(ref strChar, strChar.Length + 1);
                    stringBuilder.Append(" ");
                    stringBuilder.Append(strChar, 0, Convert.ToInt32(_encLength));
                }
                else
                {
                    // In place of the text, appends MKDConst.MAX_TEXT followed by "SIZE_ERROR!"
                    // when the recorded length exceeds the stored text.
                    stringBuilder.Append(MKDConst.MAX_TEXT);
                    stringBuilder.Append("SIZE_ERROR!");
                }
                stringBuilder.Append(" ");
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Compares all four fields, the text by value. Non-MKDText arguments throw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool isChanged(object a_obj)
        {
            if (a_obj is MKDText)
            {
                MKDText source = (MKDText)a_obj;
                return (_encLength != source._encLength || _lineNum != source._lineNum ||  _index != source._index
                    || _textData != source._textData);
            }
            else
            {
                throw (new SoulaceAssertException());
            }
        }
    }


    /// <summary>
    /// A full text line made of MKDText pieces, keyed by line number. toByte renumbers these keys
    /// to 0, 1, 2 and so on before writing.
    /// </summary>
    [Serializable()]
    public class MText : MsgContents
    {       
        # region Private fields 
        // MText is a complete MD text line
        SortedDictionary<Int32, MKDText> _textData;
        # endregion

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public MText()
        { 
            _textData = new SortedDictionary<Int32, MKDText>();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public MText(Byte[] a_body):this()
        {            
            loadFromByteArray(a_body);
        }

        /// <summary>
        /// Keeps the caller's dictionary object itself.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public MText(SortedDictionary<Int32, MKDText> a_list)
        {
            _textData = a_list;
        }

        
        # region Public methods
        public Int32 count
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _textData.Count; }
        }

        public SortedDictionary<Int32, MKDText> textData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _textData; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _textData = value; }
        }    
               
        /// <summary>
        /// Replaces the dictionary with a copy of the other object's entries. The MKDText objects
        /// are shared. Any other type throws CspMessageException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool init(Object a_obj)
        {
            if (a_obj is MText)
            {
                // Copies the other object's lines into a new dictionary, so the two share the
                // line objects but not the dictionary.
                textData = new SortedDictionary<Int32, MKDText>(((MText)a_obj).textData);
            }
            else
            {
                throw (new CspMessageException(SoulaceExceptionMessage.SOLACE_ASSERT));
            }
            return true;
        }


        /// <summary>
        /// Parses the output of toByte: a header of _bodyLength bytes, then records that each hold
        /// their own header, three field bytes and the text. Existing pieces are discarded first.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void loadFromByteArray(Byte[] a_body)
        {            
            if ((a_body == null) || (a_body.Length < 1))
            {                
                throw (new ArgumentNullException());
            }
            _textData.Clear(); // Re-init 
            MKDText text;
			
			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
			System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);
			// Skips the 5 placeholder bytes that toByte writes ahead of the records.
			binReader.ReadBytes(_bodyLength);
			// Reads records until the stream ends; PeekChar returns -1 at end of stream, and each
			// record is a 5-byte length header and a 3-byte field header followed by encLength
			// text bytes.
			while (binReader.PeekChar() >= 0)
			{
				text = new MKDText();
				binReader.ReadBytes(_bodyLength);  // length header written by MKDText.toByte
				// The three bytes are encLength, lineNum and index, in that order, as
				// MKDText.toByte writes them.
				Byte[] t_array = binReader.ReadBytes(3);
			    text.encLength = t_array[0];
                text.lineNum = t_array[1];           
                if (text.lineNum > MKDConst.MAX_TEXT_ENTRY)
                {
                        throw (new ArrayOutOfBoundsException());
                }
			    text.index = t_array[2];
			    if (text.encLength > 0)
			    {
				    text.textData = BlockUtility.ByteArray2String(binReader.ReadBytes(text.encLength));
			    }
			    else
			    {
				    text.textData = "";
			    }				
			    // Keyed by lineNum. A repeated line number makes SortedDictionary.Add throw
			    // ArgumentException.
			    textData.Add(text.lineNum, text);                
            }

			
        }

        /// <summary>
        /// Keyed by lineNum. Adding a second piece with the same line number throws.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Add(MKDText a_text)
        {
            _textData.Add(a_text.lineNum, a_text);
        }

        /// <summary>
        /// Removes by line number only. Returns false when that number is absent.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Boolean Remove(MKDText a_text)
        {
            return _textData.Remove(a_text.lineNum);
        }

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            _textData.Clear();
        }

        /// <summary>
        /// Renumbers the keys in place to 0 through count-1, writes each piece's toByte output in
        /// key order, then fills in the front length header. The renumbering persists after the
        /// call, so the keys no longer have to equal the pieces' lineNum.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Byte[] toByte()
        {
            //  5 byte body length
            //  ** MKDText byte
            Byte[] byteStream;
            // The next key to assign, which is also the number of keys already visited.
            int newSeq = 0;
            using (MemoryStream mStream = new MemoryStream())
            {
                Byte[] tmpGroup;
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
                    byteStream = new Byte[0];
                    tmpGroup = new Byte[_bodyLength];
                    // Reserves _bodyLength zero bytes. The shift below adds another _bodyLength
                    // bytes in front, so the finished array carries both a filled header and this
                    // zero block, and loadFromByteArray skips both.
                    binWriter.Write(tmpGroup);  // move to the last and re-write the length

					// Iterates over a copy of the keys because removing and adding entries while
					// enumerating the dictionary's own Keys would throw InvalidOperationException.
					List<int> keys = new List<int>(_textData.Keys);
					foreach(int key in keys)
					{
						// Keys are visited in ascending order and every later key is larger than
						// newSeq, so moves never collide. For example, {2, 5, 9} becomes {0, 1,
						// 2}.
						if(key != newSeq)
						{
							//Remove the key/value and re-add it with a new key
							MKDText value;
							_textData.TryGetValue(key, out value);
							_textData.Remove(key);
							_textData.Add(newSeq, value);
						}

						newSeq++;
					}

					//Write the content
                    foreach (KeyValuePair<int, MKDText> text in _textData)
                    {
                        // Each piece brings its own length header, as written by MKDText.toByte.
                        tmpGroup = text.Value.toByte();
                        binWriter.Write(tmpGroup);
                    }
                    binWriter.Flush();

                    byteStream = mStream.ToArray();            // Access the inner buffer
                    Int32 length = byteStream.Length;

                    Array.Resize(ref byteStream, length + _bodyLength);
                    for (int i = length - 1; i >= 0; i--)
                    {
                        byteStream[i + _bodyLength] = byteStream[i];
                    }
                    tmpGroup = new Byte[length];
                    tmpGroup = BitConverter.GetBytes(byteStream.Length);
                    Array.Resize(ref tmpGroup, _bodyLength);
                    tmpGroup.CopyTo(byteStream, 0);
                }
            }
            return byteStream;
        }
        
        /// <summary>
        /// Builds a display string by walking the pieces in key order. Each non-empty piece
        /// replaces, clears or rewrites newString instead of appending to it, so the result is
        /// whatever the last non-empty piece leaves. The first one or two text characters pick the
        /// format.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string toTextStream()
        {
            String tmpString, tmpQuoString;
            char[] InChar = { ' ', ' ' };
            char[] QuoChar = { ' ', ' ' };
            // The capacity of 134 is only an initial size; the builder grows as needed.
            StringBuilder newString = new StringBuilder(134);
            int leng, indexInt;

            foreach (KeyValuePair<int, MKDText> text in _textData)
            {
                tmpString = text.Value.toTextStream();
                // An empty result means encLength is 0, so nothing is printed for that piece.
                if (tmpString.Length == 0)
                {
                    continue;
                }
                // Takes the first two characters as the marker. With a one-character text only
                // QuoChar[0] is set, and QuoChar[1] keeps the value left by the previous piece.
                if (text.Value.textData.Length < 2)
                {
                    QuoChar[0] = text.Value.textData.ToCharArray()[0];
                }
                else
                {
                    QuoChar = text.Value.textData.ToCharArray(0, 2);
                }

                tmpQuoString = new string(QuoChar);
                // Caps the number of characters copied in the non-quote branch at
                // MKDConst.LEN_L_INDI.
                leng = text.Value.encLength;
                if (leng > MKDConst.LEN_L_INDI)
                {
                    leng = MKDConst.LEN_L_INDI;
                }
                indexInt = text.Value.index;
                // A piece counts as a quote only if it starts with a digit or its two-character
                // marker equals QUOTE_INDI or ECHO_QUOTE_INDI. Any other start takes the non-quote
                // branch.
                if ((Char.IsDigit(QuoChar[0]) == false) &&
                    (String.Compare(tmpQuoString, MKDConst.QUOTE_INDI) != 0) &&
                    (String.Compare(tmpQuoString, MKDConst.ECHO_QUOTE_INDI) != 0))
                {   // Not a QUOTE or LIST ECHO
                    // Copies the non-quote marker over the start of the current text, widening
                    // it when it is shorter than the marker, and uses the result as the prefix.
                    char[] prefixChars = newString.ToString().ToCharArray();
                    // Overwrites the start of the current text with LIST_NON_QUOTE and keeps the
                    // rest. With a two-character marker, a previous value of "abcdef" becomes the
                    // marker followed by "cdef". A shorter previous value is padded with '\0'
                    // characters to the marker length.
                    if (prefixChars.Length < MKDConst.LIST_NON_QUOTE.Length)
                    {
                        Array.Resize(ref prefixChars, MKDConst.LIST_NON_QUOTE.Length);
                    }
                    Array.Copy(MKDConst.LIST_NON_QUOTE, prefixChars, MKDConst.LIST_NON_QUOTE.Length);

                    String prefixString = new string(prefixChars) + " ";
                    InChar = text.Value.textData.ToCharArray();
                    Array.Resize(ref InChar, InChar.Length+1);
                    newString = new StringBuilder(prefixString);
                    // Copies leng characters starting at the piece's index. The extra '\0' slot
                    // added above only covers one character past the text, so index plus leng must
                    // stay within the text length plus one.
                    newString.Append(InChar, indexInt, leng);
                    newString.Append(" ");
                }
                else
                {
                    // A first character below 'A', which includes every digit, clears the output.
                    if (QuoChar[0] < 0x41)
                    {
                        newString.Clear();
                    }
                    else
                    {
                        InChar = text.Value.textData.ToCharArray();
                        Array.Resize(ref InChar, InChar.Length + 1);

                        // Branches on the first character of the text. The text is copied to a
                        // char array with one extra '\0' slot so that the offsets below can reach
                        // one position past the end.
                        switch (InChar[0])
                        {   
                            // Starts with the first character, then appends up to three segments.
                            // The character values at positions 1, 2, 3 and 5 serve as lengths and
                            // offsets, for example a length of InChar[1] taken from the end of the
                            // encoded length.
                            case 'A':
                                {
                                    Array.Resize(ref QuoChar, 1);
                                    newString = new StringBuilder(new string(QuoChar));
                                    tmpString = null;
                                    InChar = text.Value.textData.ToCharArray();
                                    Array.Resize(ref InChar, InChar.Length + 1);
                                    newString.Append(InChar, 
                                        Convert.ToInt32(text.Value.encLength - InChar[1]), InChar[1]);

                                    if (InChar[2] != '\0')
                                    {
                                        newString.Append(", ");
                                        newString.Append(InChar, Convert.ToInt32(3 + InChar[2]), InChar[3]);
                                    }

                                    if (InChar[3] != 0)
                                    {
                                        newString.Append(", ");
                                        newString.Append(InChar, Convert.ToInt32(6 + InChar[3]), InChar[5]);
                                    }
                                    break;
                                }
                            // Output is the first character followed by the text from position 1.
                            // The count copied is encLength minus the first character's value
                            // minus one.
                            case 'O':
                            case 'Q':
                            case 'T':  //16 ---------
                                {
                                    Array.Resize(ref QuoChar, 1);
                                    newString = new StringBuilder(new string(QuoChar));
                                    InChar = text.Value.textData.ToCharArray();
                                    Array.Resize(ref InChar, InChar.Length + 1);
                                    newString.Append(InChar, 1, Convert.ToInt32(text.Value.encLength - InChar[0] - 1)); // Skip inner char
                                    break;
                                }
                            // For each of these quote markers, the output is the marker, a space
                            // and the first encLength characters of the text.
                            case MKDConst.QUO_TIMESTAMP:
                            case MKDConst.QUO_DAY_TRADE_HIGH:
                            case MKDConst.QUO_DAY_TRADE_LOW:
                            case MKDConst.QUO_STL_PRICE:
                            case MKDConst.QUO_PREV_STL_PRICE:
                            case MKDConst.QUO_STATE:
                            case MKDConst.QUO_BB:
                            case MKDConst.QUO_MIDDLE:
                            case MKDConst.QUO_SA:
                                {   
                                    Array.Resize(ref QuoChar, 1);
                                    newString = new StringBuilder(new string(QuoChar));
                                    newString.Append(" ");
                                    InChar = text.Value.textData.ToCharArray();
                                    Array.Resize(ref InChar, InChar.Length + 1);
                                    newString.Append(InChar, 0, Convert.ToInt32(text.Value.encLength));
                                    break;
                                }
                            // Turns the marker character into a count by subtracting ASCII_GAP,
                            // plus ASCII_FAKE_GAP for markers at or above '@'. The text is then
                            // split around "<->": the head, and the last count characters.
                            case MKDConst.QUO_LAST:
                                {   
                                    Array.Resize(ref QuoChar, 1);
                                    newString = new StringBuilder(new string(QuoChar));
                                    newString.Append("<->");
                                    InChar = text.Value.textData.ToCharArray();
                                    Array.Resize(ref InChar, InChar.Length + 1);
                                    if (QuoChar[0] < '@')
                                    {
                                        QuoChar[0] -= (char)MKDConst.ASCII_GAP;
                                    }
                                    else
                                    {
                                        QuoChar[0] -= (char)(MKDConst.ASCII_GAP + MKDConst.ASCII_FAKE_GAP);    //Exam:RMBAB=3
                                    }
                                    // The head stops ASCII_GAP characters before the tail starts,
                                    // so those characters are left out of the output.
                                    newString.Append(InChar, 0, Convert.ToInt32(text.Value.encLength - QuoChar[0] - MKDConst.ASCII_GAP));  
                                    newString.Append("<->");
                                    newString.Append(InChar, Convert.ToInt32(text.Value.encLength - QuoChar[0]), QuoChar[0]); 
                                    break;
                                }
                            // Any other letter marker is printed like the quote-marker group: the
                            // marker, a space and the first encLength characters.
                            default:
                                {
                                    Array.Resize(ref QuoChar, 1);
                                    newString = new StringBuilder(new string(QuoChar));
                                    newString.Append(" ");
                                    InChar = text.Value.textData.ToCharArray();
                                    Array.Resize(ref InChar, InChar.Length + 1);
                                    newString.Append(InChar, 0, Convert.ToInt32(text.Value.encLength));
                                    break;
                                }
                        }
                    }
                }
            }
            // Returns an empty string when no piece produced output.
            return newString.ToString();
        }

        /// <summary>
        /// Equal when both have the same line-number keys and every piece pair passes
        /// MKDText.isChanged. Non-MText arguments throw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Boolean isChanged(object a_obj)
        {
            if (a_obj is MText)
            {   
                MText tmpMText = (MText)a_obj;
                if (_textData.Count != tmpMText._textData.Count)
                {   
                    return true;  
                }
                else
                {   // Compare each item in sequence
                    foreach (KeyValuePair<Int32, MKDText> text in _textData)
                    {
                        MKDText tmpText;
                        if (tmpMText._textData.TryGetValue(text.Key, out tmpText) == false)
                        {
                            return true;
                        }
                        else
                        {                            
                            if ((tmpText.isChanged(text.Value)) == true)
                            {
                                return true;
                                
                            }
                        }
                    }
                    return false;
                }
            }
            else
            {
                throw (new SoulaceAssertException());
            }
        }
		# endregion
    }

    /// <summary>
    /// A single text line with a 16-bit encoded length. It is serialized as a 2-byte length
    /// followed by the text bytes.
    /// </summary>
    [Serializable()]
    public class SLine : MsgContents
    {        
        # region Private fields
        UInt16 _encLength;
        String _content;
        # endregion

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SLine()
        { 
        }

        /// <summary>
        ///   Contructor for a Mkd line object.
        /// </summary>
        /// <param name="a_content">
        ///   A line of Mkd string.
        /// </param>
        /// <param name="a_len">
        ///   Optional Default value 0.
        ///   If 0 or larger than TransProtConst.LEN_MAX_SLINE_CONTENT,
        ///   the length of the content is used.
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SLine(String a_content, UInt16 a_len = 0)
        {
            // For example, "abcd" with a_len 2 stores 2. With a_len 0, or with a value above
            // TransProtConst.LEN_MAX_SLINE_CONTENT, the length becomes 4, the string's length. A
            // null a_content throws NullReferenceException on this path.
            if (a_len == 0 || a_len > TransProtConst.LEN_MAX_SLINE_CONTENT)
            {
                _encLength = (UInt16)a_content.Length;
            }
            else
            {   // Length parameter is assigned with valid value
                _encLength = a_len;
            }

            _content = a_content;
        }

        /// <summary>
        /// Unlike the other byte-array constructors, this one does not chain to this(), which does
        /// nothing in any case.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SLine(Byte[] a_body)
        {
            loadFromByteArray(a_body);
        }

        public UInt16 encLength
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _encLength; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _encLength = value; }
        }

        public String content
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _content; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _content = value; }
        }

        /// <summary>
        /// Reads a little-endian UInt16 length and then that many text bytes, with no length header
        /// in front.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void loadFromByteArray(Byte[] a_body)
        {            
            if ((a_body == null) || (a_body.Length < 1))
            {                
                throw (new ArgumentNullException());
            }
            // With a length of 0 the content stays one MKDConst.NON_LIST character instead of
            // becoming empty.
            _content = new string(MKDConst.NON_LIST, 1);
			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
			System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);
			_encLength = binReader.ReadUInt16();
			if (_encLength > 0)
			{
				_content = BlockUtility.ByteArray2String(binReader.ReadBytes(_encLength));
			}
        }

        /// <summary>
        /// Copies the length and the content string reference. Any other type throws
        /// CspMessageException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool init(Object a_obj)
        {
            if (a_obj is SLine)
            {
                _encLength = ((SLine)a_obj)._encLength;
                _content = ((SLine)a_obj)._content;
            }
            else
            {
                throw (new CspMessageException(SoulaceExceptionMessage.SOLACE_ASSERT));
            }
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Int32 getByteLength()
        {
            // Counts the header, the 2-byte length field and encLength text bytes. For a
            // 10-character line with a 5-byte header that is 17 bytes.
            Int32 size = _bodyLength + 2 + _encLength;
            return size;
        }

        /// <summary>
        /// Writes the UInt16 length, the text only when the length is greater than 0, and then the
        /// front length header.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Byte[] toByte()
        {
            //  5 byte body length
            //  2 byte length
            //  length byte text
            Byte[] byteStream;
            using (MemoryStream mStream = new MemoryStream())
            {
                Byte[] tmp;
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
                    binWriter.Write((UInt16)_encLength);
                    if (_encLength > 0)
                    {
                        tmp = BlockUtility.String2ByteArray(_content);
                        binWriter.Write(tmp);
                    }
                    binWriter.Flush();

                    byteStream = mStream.ToArray();
                    Int32 length = byteStream.Length;

                    Array.Resize(ref byteStream, length + _bodyLength);
                    for (int i = length - 1; i >= 0; i--)
                    {
                        byteStream[i + _bodyLength] = byteStream[i];
                    }
                    tmp = new Byte[length];
                    tmp = BitConverter.GetBytes(byteStream.Length);
                    Array.Resize(ref tmp, _bodyLength);
                    tmp.CopyTo(byteStream, 0);
                }
            }
            return byteStream;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string toTextStream()
        {
            return _content;
        }

        /// <summary>
        /// Compares the length and the content by value. Any other type throws
        /// SoulaceAssertException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Boolean isChanged(object a_obj)
        {
            if (a_obj is SLine)
            {
                return _encLength != ((SLine)a_obj)._encLength || _content != ((SLine)a_obj)._content;
            }
            throw (new SoulaceAssertException());
        }

    }

    /// <summary>
    /// One row of a spread table: a lower and an upper price bound and the spread that applies
    /// between them. It has a fixed 12-byte encoding.
    /// </summary>
    [Serializable()]
    public class SprdTblItem
    {       
        # region Private fields
        /// <summary>
        /// _lower and _upper are signed, and _spread is unsigned. All three are serialized as 4
        /// bytes each.
        /// </summary>
        Int32 _lower;
        Int32 _upper;
        UInt32 _spread;
        # endregion

        # region Constructors
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SprdTblItem()
        { 
        }
        #endregion

        # region Constructors
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SprdTblItem(Int32 a_lower, Int32 a_upper, UInt32 a_sprd)
        { 
            _lower = a_lower; 
            _upper = a_upper; 
            _spread = a_sprd; 
        }

        /// <summary>
        /// Reads the 12-byte layout of toByte from the start of a_body.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SprdTblItem(Byte[] a_body)
        {            
            loadFromByteArray(a_body);
        }
        #endregion

        # region Public members
        public Int32 lower
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _lower; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _lower = value; }
        }

        public Int32 upper
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _upper; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _upper = value; }
        }

        public UInt32 spread
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _spread; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _spread = value; }
        }  
        #endregion

        #region Public methods
        /// <summary>
        /// Reads lower, upper and spread in write order, little-endian. An array shorter than 12
        /// bytes makes BinaryReader throw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void loadFromByteArray(Byte[] a_body)
        {            
            if ((a_body == null) || (a_body.Length < 1))
            {                
                throw (new ArgumentNullException());
            }
			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(a_body);
			System.IO.BinaryReader binReader = new System.IO.BinaryReader(memStrm);
			lower = binReader.ReadInt32();
			upper = binReader.ReadInt32();
			spread = binReader.ReadUInt32();			
        }

        /// <summary>
        /// Produces the 12 bytes with no length header, so items can be laid end to end in a table
        /// body.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Byte[] toByte()
        {
            //  4 byte lower
            //  4 byte upper
            //  4 byte spread
            //= 12 byte
            Byte[] byteStream;
            using (MemoryStream mStream = new MemoryStream())
            {
                using (BinaryWriter binWriter = new BinaryWriter(mStream))
                {
			        binWriter.Write(_lower);
			        binWriter.Write(_upper);
			        binWriter.Write(_spread);
			        return mStream.ToArray(); ;
                }
            }
        }

        #endregion

        #region Spread table codec
        /// <summary>Bytes of an encoded item (4 byte lower, 4 byte upper, 4 byte spread).</summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int getByteLength()
        {
            return 12;
        }

        /// <summary>Reads the item that starts at a_offset of a table body.</summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SprdTblItem(Byte[] a_body, int a_offset)
        {
            // Reads each field at a_offset plus the offset that NFOSprdTblItem names, using
            // BitConverter's platform byte order. It does not check that a_body is null or long
            // enough.
            _lower = BitConverter.ToInt32(a_body, a_offset + (int)NFOSprdTblItem.LOWER);
            _upper = BitConverter.ToInt32(a_body, a_offset + (int)NFOSprdTblItem.UPPER);
            _spread = BitConverter.ToUInt32(a_body, a_offset + (int)NFOSprdTblItem.SPRD);
        }

        /// <summary>
        /// Another name for spread; both read and write the same field.
        /// </summary>
        public UInt32 sprd
        {
            get { return _spread; }
            set { _spread = value; }
        }
        #endregion        
    }        

}

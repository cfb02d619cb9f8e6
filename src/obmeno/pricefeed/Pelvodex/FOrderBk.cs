/*
 * Models an order book as message content. FOrdBkEnt is one level, holding a position byte and a
 * quantity, and FOrderBk keeps levels in a SortedDictionary keyed by position, so enumeration and
 * output run in ascending position order. As MsgContents, FOrderBk converts to and from wire bytes
 * with loadFromByteArray and toByte. It applies another book as a full replacement through init,
 * keeping existing entry objects, detects changes by value through isChanged, and builds a merged
 * view through getDiff.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace obmeno.pricefeed.Pelvodex
{
    [Serializable]
    public partial class FOrdBkEnt
    {
        /// <summary>
        /// Level index; FOrderBk widens it to int and uses it as the dictionary key.
        /// </summary>
        private byte _position;
        /// <summary>
        /// Moves through casts to and from long on the wire; these casts keep the bit pattern, so
        /// the value round-trips.
        /// </summary>
        private ulong _quantity;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FOrdBkEnt()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FOrdBkEnt(Byte[] a_body)
        {
            loadFromByteArray(a_body);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FOrdBkEnt(byte a_pos, ulong a_shares)
        {
            setValues(a_pos, a_shares);
        }

        /// <summary>
        /// Reads one position byte followed by an 8-byte little-endian integer. It needs at least 9
        /// bytes, otherwise BinaryReader throws EndOfStreamException, and it ignores any bytes
        /// after them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void loadFromByteArray(byte[] a_body)
        {
            MemoryStream l_mss = new MemoryStream(a_body);
            BinaryReader l_read = new BinaryReader(l_mss);

            _position = l_read.ReadByte();
            _quantity = (ulong)l_read.ReadInt64();
        }

        public byte position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _position; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._position = value; }
        }

        public ulong quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _quantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { this._quantity = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setValues(byte a_pos, ulong a_qty)
        {
            position = a_pos;
            quantity = a_qty;
        }

        /// <summary>
        /// Produces the 9-byte record that loadFromByteArray reads back: the position byte, then
        /// the quantity bytes from BitConverter, which follow the machine's byte order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] toByte()
        {
            return new byte[] { _position }.AddRangeF(BitConverter.GetBytes((long)_quantity));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string toTextStream()
        {
            // Example: position 3 with quantity 1500 gives 3:1500.
            return this._position + ":" + this._quantity;
        }
    }

    [Serializable]
    public class FOrderBk : MsgContents
    {
        //Order book consists of a list of FOrderBkEnt objects
        private SortedDictionary<int, FOrdBkEnt> _entries = new SortedDictionary<int, FOrdBkEnt>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FOrderBk() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FOrderBk(byte[] a_body)
        {
            loadFromByteArray(a_body);
        }

        /// <summary>
        /// Keeps the caller's dictionary itself, so later changes made through either reference are
        /// shared; unlike the entries setter, a null argument is stored as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FOrderBk(SortedDictionary<int, FOrdBkEnt> a_entries)
        { _entries = a_entries; }

        public int count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _entries.Count; }
        }

        /// <summary>
        /// Sums every quantity through long. Example: levels holding 100 and 250 give 350; an empty
        /// book gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ulong getTotalQty()
        {
            var l_qty = 0L;

            foreach (FOrdBkEnt ent in _entries.Values)
            {
                l_qty += (long)ent.quantity;
            }
            return (ulong)l_qty;
        }

        public SortedDictionary<int, FOrdBkEnt> entries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _entries; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null value is swapped for an empty dictionary, so the other members can
                // enumerate _entries without a null test.
                _entries = value ?? new SortedDictionary<int, FOrdBkEnt>();
            }
        }

        /// <summary>
        /// Always stores the entry under its position, replacing any earlier one. Returns false
        /// only when that position already held a null entry; an absent position or a non-null
        /// previous entry gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool putEntry(FOrdBkEnt a_entry)
        {
            var entries = this._entries;
            bool l_ret = entries.TryGetValue(a_entry.position, out FOrdBkEnt l_value) ? null != l_value : true;
            entries[a_entry.position] = a_entry;
            return l_ret;
        }

        /// <summary>
        /// Keys of a_entries are ignored and each value's own position is used. When an entry
        /// already exists, its fields are first overwritten with the incoming values, and then the
        /// slot is taken by the incoming object, so anyone holding the old object sees the new
        /// values. Always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool putEntries(SortedDictionary<int, FOrdBkEnt> a_entries)
        {
            foreach (var l_ordEnt in a_entries)
            {
                FOrdBkEnt l_value;
                var entries = _entries;
                if (entries.TryGetValue(l_ordEnt.Value.position, out l_value) && null != l_value)
                {
                    l_value.position = l_ordEnt.Value.position;
                    l_value.quantity = l_ordEnt.Value.quantity;
                }

                _entries[l_ordEnt.Value.position] = l_ordEnt.Value;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FOrdBkEnt getEntry(byte a_pos)
        {
            // Returns null when the position is absent.
            this._entries.TryGetValue(a_pos, out FOrdBkEnt l_ret);
            return l_ret;
        }

        /// <summary>
        /// Removes the level and returns true only when it exists and is non-null; a slot holding
        /// null is left in place and false is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool delEntry(byte a_pos)
        {
            bool l_ret = false;
            FOrdBkEnt l_tmp;
            var entries = _entries;
            l_ret = entries.TryGetValue(a_pos, out l_tmp) ? null != l_tmp : false;
            if (l_ret)
            {
                entries[a_pos] = null;
                entries.Remove(a_pos);
            }
            return l_ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void clear()
        {
            _entries.Clear();
        }

        /// <summary>
        /// Makes this book match another one. It returns false when a_obj is not an FOrderBk, has
        /// null entries, or shares this book's dictionary. Otherwise it adds missing levels,
        /// updates quantities on existing entry objects, drops levels the other book lacks, and
        /// returns true. Example: own {1:100, 2:200} and incoming {2:250, 3:50} give {2:250, 3:50},
        /// with entry 2 the same object as before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool init(object a_obj)
        {

            FOrderBk l_rhs = a_obj as FOrderBk;

            // If passed object is null return false
            if (null == l_rhs || null == l_rhs.entries) return false;
            // Adopts the other book's dictionary by reference, not by copy.
            if (null == this._entries)
            { this._entries = l_rhs.entries; return true; }
            // If the passed object is equal return false;
            if (l_rhs.entries == null || l_rhs.entries.Count == 0) this._entries.Clear();
            // SortedDictionary does not override Equals, so this is true only when both books
            // share the same dictionary instance.
            if (this._entries.Equals(l_rhs.entries)) return false;
            foreach (var ent in l_rhs.entries)
            {
                // check if key exists, if it exists don't overwrite, just update existing FOrdBkEnt
                if (!this._entries.ContainsKey(ent.Value.position) || this._entries[ent.Value.position] == null)
                {
                    this._entries[ent.Value.position] = ent.Value;
                }
                else
                {
                    FOrdBkEnt l_tmp = this._entries[ent.Value.position];
                    var newQty = ent.Value.quantity;
                    // Both branches of the condition store newQty, so the quantity always ends
                    // equal to the incoming one while the existing entry object is kept.
                    l_tmp.quantity = l_tmp.quantity == newQty ? l_tmp.quantity : newQty;
                }
            }
            // The keys are copied first because removing from the dictionary while enumerating it
            // throws InvalidOperationException.
            foreach (int l_key in new List<int>(this._entries.Keys))
            {
                if (l_rhs.entries == null || !l_rhs.entries.ContainsKey(l_key))
                {
                    this._entries.Remove(l_key);
                }
            }
            return true;
        }

        /// <summary>
        /// Reports MSG_BYTE_LIMIT rather than the current encoded size; toByte uses it as the cap
        /// on its output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getByteLength()
        {
            return (int)MsgConstantsF.MSG_BYTE_LIMIT;
        }

        /// <summary>
        /// Replaces the book's contents with levels parsed from a_body. The first 4 bytes are
        /// skipped, and records are then read from the front of the remainder, each next slice
        /// being the tail of a_body that is left after the previous record. An empty array returns
        /// early and leaves the existing levels untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void loadFromByteArray(byte[] a_body)
        {
            // If there are no entries, the return
            if (a_body.Length == 0)
                return;

            var entries = this._entries;
            entries.Clear();

            int l_index = sizeof(UInt16) + sizeof(UInt16);

            byte[] l_body = new byte[a_body.Length - l_index];

            Array.Copy(a_body, l_index, l_body, 0, l_body.Length);

            while (l_body.Length > 0)
            {
                FOrdBkEnt l_ent = new FOrdBkEnt(l_body);
                // A later record with the same position replaces an earlier one.
                entries[l_ent.position] = l_ent;

                l_body = new byte[l_body.Length - l_ent.getByteLength()];
                Array.Copy(a_body, a_body.Length - l_body.Length, l_body, 0, l_body.Length);
            }
        }
        /// <summary>
        /// Writes 9-byte records in ascending position and stops before the output would reach the
        /// cap, so in a large book the highest positions are the ones left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override byte[] toByte()
        {
            List<Byte> l_outList = new List<Byte>();
            foreach (FOrdBkEnt l_ent in this._entries.Values)
            {
                if (l_outList.Count + l_ent.getByteLength() >= getByteLength()) break;
                l_outList.AddRange(l_ent.toByte());
            }
            return l_outList.ToArray();
        }
        /// <summary>
        /// True when a_obj is not an FOrderBk or has null entries; otherwise true only when the
        /// levels differ by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isChanged(object a_obj)
        {
            FOrderBk l_rhs = a_obj as FOrderBk;

            return null == l_rhs || null == l_rhs.entries
                    ? true
                        : sameEntries(l_rhs.entries)
                            ? false
                            : true;
        }
        /// <summary>
        /// Compares by value: the same count, every key present on both sides, null matching only
        /// null, and equal position and quantity for each level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool sameEntries(SortedDictionary<int, FOrdBkEnt> a_rhs)
        {
            if (this._entries.Count != a_rhs.Count) return false;
            foreach (var l_kv in this._entries)
            {
                if (!a_rhs.TryGetValue(l_kv.Key, out FOrdBkEnt l_other)) return false;
                if (l_kv.Value == null || l_other == null)
                {
                    if (l_kv.Value != l_other) return false;
                    continue;
                }
                if (l_kv.Value.position != l_other.position || l_kv.Value.quantity != l_other.quantity) return false;
            }
            return true;
        }
        /// <summary>
        /// Merges a_orderBk over a copy of this book and leaves this book untouched. Shared
        /// positions get a new entry holding the other book's quantity, positions only in the other
        /// book are added with quantity 0, and positions only here keep their original objects.
        /// Example: own {1:100, 2:200} and other {2:250, 4:80} give {1:100, 2:250, 4:0}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FOrderBk getDiff(FOrderBk a_orderBk)
        {
            FOrderBk l_ret = new FOrderBk();

            SortedDictionary<int, FOrdBkEnt> l_diff = new SortedDictionary<int, FOrdBkEnt>(_entries);

            foreach (var l_ord in a_orderBk.entries)
            {
                if (l_diff.ContainsKey(l_ord.Value.position))
                {
                    var l_tmp = l_diff[l_ord.Value.position];
                    l_diff[l_ord.Value.position] = new FOrdBkEnt(l_tmp.position, l_tmp.quantity == l_ord.Value.quantity ? l_tmp.quantity : l_ord.Value.quantity);
                }
                else
                {
                    l_diff[l_ord.Value.position] = new FOrdBkEnt(l_ord.Value.position, 0);
                }
            }
            l_ret.entries = l_diff;
            return l_ret;
        }
        /// <summary>
        /// Each level is preceded by a newline, so non-empty output starts with one and an empty
        /// book gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toTextStream()
        {
            System.Text.StringBuilder l_builder = new StringBuilder();
            foreach (var l_ent in _entries.Values)
            {
                l_builder.Append("\n" + l_ent.toTextStream());
            }
            return l_builder.ToString();
        }
    }
}

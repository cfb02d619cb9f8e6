/*
 * Models lists of transaction records. Each FTransItem carries a TmHMS stamp, an integer price, a
 * type byte and an unsigned volume. FTrans keeps such items in a list along with a size value, and
 * takes part in the MsgContents contract through its overrides for loading from bytes, init, byte
 * and text output, and change checks. Both classes are marked Serializable, so .NET serialization
 * can carry their instances.
 */
using System;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
    [Serializable()]
    public class FTransItem
    {
        public FTransItem() { }
        public FTransItem(byte[] a_body) { }
        public FTransItem(TmHMS a_time, int a_price, byte a_type, ulong a_vol) { }

        public TmHMS timestamp { get; set; }
        public int price { get; set; }
        public byte type { get; set; }
        public ulong volume { get; set; }

        public void loadFromByteArray(byte[] a_body) { }
        public byte[] toByte() { return null; }
        public string toTextStream() { return null; }
    }

    [Serializable()]
    public class FTrans : MsgContents
    {
        public FTrans() { }
        public FTrans(List<FTransItem> a_list) { }
        public FTrans(byte[] a_body) { }
        public FTrans(uint a_size) { }

        public uint size { get; set; }
        public int count { get; }
        public List<FTransItem> items { get; set; }

        public override void loadFromByteArray(byte[] a_body) { }
        public void add(FTransItem a_item) { }
        public void remove() { }
        public void Clear() { }

        public override bool init(object a_obj) { return true; }
        public override byte[] toByte() { return null; }
        public byte[] sendClear() { return null; }
        public byte[] toByte(int a_first, int a_last) { return null; }
        public override bool isChanged(object a_obj) { return true; }
        public override string toTextStream() { return null; }
    }
}

/*
 * Carries a transaction summary: a type byte, an SInt price, a decimal volume, a sequence number,
 * a connector flag, a TmHMS time and a previous volume, each behind a property with the same name
 * in lower case. MarketData passes one by ref into writeFutureMarketDataField, so that method can
 * replace the caller's instance, not only change its properties.
 */
using System;

namespace obmeno.pricefeed.Pelvodex
{
    [Serializable]
    public class TTsum
    {
        private byte _tranType;
        private SInt _tranPrice;
        private decimal _tranVol;
        private uint _tranSeq;
        private bool _connector;
        private TmHMS _tranTime;
        private decimal _prevvol;

        public TTsum(byte tranType, SInt tranPrice, decimal tranVol, uint tranSeq, bool connector, TmHMS tranTime)
        {
        }

        public TTsum()
        {
        }

        public TTsum(byte tranType)
        { }
        public byte tranType
        {
            get { return 0; }
            set { }
        }

        public SInt tranPrice
        {
            get { return null; }
            set { }
        }

        public decimal tranVol
        {
            get { return 0m; }
            set { }
        }

        public uint tranSeq
        {
            get { return 0; }
            set { }
        }

        public bool connector
        {
            get { return true; }
            set { }
        }

        public TmHMS tranTime
        {
            get { return null; }
            set { }
        }

        public decimal prevvol
        {
            get { return 0m; }
            set { }
        }
    }
}

/*
 * Declares a cache-based data manager for Yahoo-style CSV data, configured by a root and an
 * extension string. It has four LoadYahooCSV overloads that take a stream, a byte array, a reader
 * or a file name, and each returns a CommonDataProvider. It also overrides SaveData, which takes a
 * symbol, a provider, an output stream, a date range and an intraday flag.
 */
using System;
using System.IO;

namespace obmeno.ui.chart.DataProvider
{
    public class YahooCSVDataManager : CacheDataManagerBase
    {
        private string Ext;
        private string Root;

        public YahooCSVDataManager()
        {
            
        }

        public YahooCSVDataManager(string Root, string Ext)
        {
            
        }

        public override IDataProvider GetData(string Code, int Count)
        {
            return null;
        }

        public CommonDataProvider LoadYahooCSV(Stream stream)
        {
            return null;
        }

        public CommonDataProvider LoadYahooCSV(byte[] data)
        {
            return null;
        }

        public CommonDataProvider LoadYahooCSV(StreamReader sr)
        {
            return null;
        }

        public CommonDataProvider LoadYahooCSV(string FileName)
        {
            return null;
        }

        public override void SaveData(string Symbol, IDataProvider idp, Stream OutStream, DateTime Start, DateTime End, bool Intraday)
        {
            
        }
    }
}

/*
 * Declares a data manager that holds another DataManagerBase and keeps two hashtables, one for
 * historical data and one for streaming data, while overriding GetData from its base.
 */
using System.Collections;

namespace obmeno.ui.chart.DataProvider
{
    public class MemoryDataManager : DataManagerBase
    {
        /// <summary>
        /// Non-generic Hashtable, so keys and values are object-typed and need casts when read.
        /// </summary>
        private Hashtable htHistorical;
        private Hashtable htStreaming;
        private DataManagerBase InnerDataManager;

        public MemoryDataManager(DataManagerBase InnerDataManager)
        {
            
        }

        public void AddNewPacket(DataPacket dp)
        {

        }

        public override IDataProvider GetData(string Code, int Count)
        {
            return null;
        }

        public void RemoveSymbol(string Symbol)
        {

        }
    }
}

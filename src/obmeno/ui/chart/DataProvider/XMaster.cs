/*
 * Holds one record of a MetaStock XMaster file as public fields: a file number, two start and end
 * date pairs, symbol and name strings, a time frame and several unlabelled byte blocks.
 */
namespace obmeno.ui.chart.DataProvider
{
    public class XMaster
    {
        public short Fn;
        public byte[] Unknown2;
        public int StartDate;
        public int EndDate;
        public byte[] Unknown3;
        public int StartDate2;
        public int EndDate2;
        public byte[] Unknown4;
        public byte Unknown1;
        public string StockSymbol;
        public string StockName;
        public byte[] Unknown5;
        public MetaStockTimeFrame TimeFrame;
        public byte[] Unknown6;
    }
}

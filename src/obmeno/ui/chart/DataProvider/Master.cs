/*
 * Holds one record of a MetaStock master file as public fields, mixing raw byte arrays and single
 * bytes with a symbol, an issue name, a time frame and two float dates.
 */
namespace obmeno.ui.chart.DataProvider
{
    public class Master
    {
        public byte[] file_type;

        public short ida_time;
        public byte rec_len;
        public byte num_fields;
        public byte file_num;
        public string symbol;
        public string issue_name;
        public MetaStockTimeFrame time_frame;
        public byte flag;
        public byte[] reserved1;
        public byte reserved2;
        public byte reserved3;
        public byte reserved4;
        public byte CT_v2_8_flag;
        public float first_date;
        public float last_date;
    }
}

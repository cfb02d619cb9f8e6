/*
 * Exports unexecuted, uncancelled orders as CSV text in a fixed layout. toCSV writes one line per
 * row of every table in the data set and counts buy and sell rows as it goes. Because the header
 * needs those counts, it is built after the rows. The output is a timestamp line, a summary line
 * with the buy and sell counts, a line of 19 column titles, and then the rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.util;
using lib.ui.control;
using lib.ui.appform;
using obmeno.control;

using System.Data.Common;
using System.Linq;
using System.Text;

using obmeno.ui.report;
using lib.info;
using System.Runtime.CompilerServices;

namespace obmeno.ui.client.bribevik {
    /// <summary>
    /// 未成交未刪單 CSV 匯出
    /// </summary>
    public class ViewUnexecutedOrderCSVExportBRIBEVIK : UIViewReportCSVExport {
        /// <summary>
        /// Passes nothing on to the base class. The other two constructors forward the report key
        /// and report class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewUnexecutedOrderCSVExportBRIBEVIK() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewUnexecutedOrderCSVExportBRIBEVIK(String a_report_key) : base(a_report_key) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewUnexecutedOrderCSVExportBRIBEVIK(String a_report_key, String a_report_cls) : base(a_report_key, a_report_cls) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override String toCSV(DataSet a_dataset) {
            StringBuilder tos = new StringBuilder();
            int num_b = 0;
            int num_s = 0;
            // Rows from all tables go into one body. Each row must have every column read below,
            // otherwise the indexer throws.
            foreach (DataTable t1 in a_dataset.Tables) {
                int cols = t1.Columns.Count;

                foreach (DataRow r1 in t1.Rows) {
                    StringBuilder sb_v = new StringBuilder();
                        // Each row gives 19 fields in the same order as the column titles. These
                        // are 12 order fields, today's date as the price date, and six literal
                        // zeros in the fill, amount, fee, tax and settlement columns. Values are
                        // joined with commas as they come, without quoting.
                        sb_v.Append(Library.formatObject(r1["order_date"], "yyyy/MM/dd"));
                        sb_v.Append(",");
                        sb_v.Append(Library.toString(r1["reference"]));
                        sb_v.Append(",");
                        sb_v.Append(Library.toString(r1["reference1"]));
                        sb_v.Append(",");
                        sb_v.Append(Library.toString(r1["client_acc_id"]));
                        sb_v.Append(",");
                        String bs = Library.toString(r1["bs_flag"]);
                        // Only the exact flags "B" and "S" are counted, so other values still go
                        // into the row but into neither total.
                        if ("B".Equals(bs)) num_b++;
                        if ("S".Equals(bs)) num_s++;
                        sb_v.Append(bs);
                        sb_v.Append(",");
                        sb_v.Append(Library.toString(r1["exchange_code"]));
                        sb_v.Append(",");
                        sb_v.Append(Library.toString(r1["product"]));
                        sb_v.Append(",");
                        sb_v.Append(Library.toString(r1["symbol"]));
                        sb_v.Append(",");
                        sb_v.Append(Library.toString(r1["order_type"]));
                        sb_v.Append(",");
                        sb_v.Append(Library.toString(r1["ccy"]));
                        sb_v.Append(",");
                        // The "0.##" format keeps at most two decimals, so 12.5 is written as 12.5
                        // and 3 is written as 3.
                        sb_v.Append(Library.formatObject(r1["order_price"], "0.##"));
                        sb_v.Append(",");
                        sb_v.Append(Library.formatObject(r1["order_qty"], "#0.##"));
                        sb_v.Append(",");                    
                        // This is read again for every row. Because the format uses "/", it is
                        // replaced by the current culture's date separator.
                        sb_v.Append(DateTime.Now.ToString("yyyy/MM/dd"));
                        sb_v.Append(",");
                        sb_v.Append("0");
                        sb_v.Append(",");
                        sb_v.Append("0");
                        sb_v.Append(",");
                        sb_v.Append("0");
                        sb_v.Append(",");
                        sb_v.Append("0");
                        sb_v.Append(",");
                        sb_v.Append("0");
                        sb_v.Append(",");
                        sb_v.Append("0");
                        tos.AppendLine(sb_v.ToString());
                }
            }
            StringBuilder sb = new StringBuilder();
            // The first line is a 14-digit local timestamp from year down to second.
            sb.AppendLine(DateTime.Now.ToString("yyyyMMddHHmmss"));
            // The buy and sell counts are padded by Library.padLeft to a width of 3 with spaces,
            // and the line ends with blank spaces for signatures.
            sb.AppendLine("共買入"+Library.padLeft(num_b.ToString(),3,' ')+"筆，賣出"+ Library.padLeft(num_s.ToString(), 3, ' ') + "筆，簽樣：                                        信託部核印：                    覆核：                    ");
            sb.AppendLine("送單日期,備註1,備註2,客戶戶口,買/賣,交易所代碼,產品,股票代碼,類型,幣別,委託價,委託股數,價格日期,回報均價,回報股數,成交金額,手續費,稅,交割金額");
            sb.Append(tos);
            return sb.ToString();
        }
    }
}

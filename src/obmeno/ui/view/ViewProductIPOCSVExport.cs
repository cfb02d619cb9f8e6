/*
 * Exports IPO report data to CSV, limited to the rows of one IPO. Callers put the table to export
 * in CustomData. toCSV picks a file-name prefix from ExportType, filters CustomData down to rows
 * of IPOId, writes them and returns the path, or returns null for a type with no case. The email
 * export option from the base report is hidden.
 */
using System;
using System.Data;
using lib;
using lib.ui;
using lib.ui.appform;
using lib.util;

namespace obmeno.ui.view
{
    public class ViewProductIPOCSVExport : UIViewReportCSVExport
    {
        public enum IPOCSVExportType
        {
            APP,
            ALLOTMENT,
            FORWARD,
            REFUND,
            PAYMENT,
            APP_FOR_STOCK,
            HKSPSD_MARGIN_CALL,
            OUTSTANDING_LOAN,
            IPO_TRADING_DETAIL,
            LOAN_ALLOTMENT_VOLUME
        }

        /// <summary>
        /// Custom use IPO ID
        /// </summary>
        public string IPOId { get; set; }

        /// <summary>
        /// Custom export type
        /// </summary>
        public IPOCSVExportType ExportType { get; set; }

        /// <summary>
        /// Custom use DataTable
        /// </summary>
        public DataTable CustomData { get; set; }

        /// <summary>
        /// The IPO id and export type are fixed at construction; CustomData must be set before
        /// export runs.
        /// </summary>
        public ViewProductIPOCSVExport(string a_report_key, string a_ipo_id, IPOCSVExportType a_export_type) : base(a_report_key, "$csvReport.$lblReportKeyValue")
        {
            IPOId = a_ipo_id;
            ExportType = a_export_type;
        }

        public override void initializeUI()
        {
            base.initializeUI();
            // Email export is unchecked and hidden, so exports only go to a file.
            cbExportToEmail.Checked = false;
            cbExportToEmail.Visible = false;
        }

        protected override string toCSV(DataSet a_dataset)
        {
            string csv_file_path;

            // Every case follows the same pattern and only the file-name prefix differs. A new
            // export type needs a case here, or it gets a null path and nothing is written.
            switch (ExportType)
            {
                case IPOCSVExportType.APP:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("IPO_APP_");
                    // The filter runs once per export and may show an empty-result warning before
                    // the write.
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                case IPOCSVExportType.ALLOTMENT:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("IPO_ALLOT_");
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                case IPOCSVExportType.FORWARD:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("IPO_FORWARD_");
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                case IPOCSVExportType.REFUND:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("IPO_REFUND_");
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                case IPOCSVExportType.PAYMENT:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("IPO_PAYMENT_");
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                case IPOCSVExportType.APP_FOR_STOCK:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("IPO_EXPORT_FOR_STOCK_");
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                case IPOCSVExportType.HKSPSD_MARGIN_CALL:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("HKSPSD_MARGIN_CALL_");
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                case IPOCSVExportType.OUTSTANDING_LOAN:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("IPO_OUTSTANDING_LOAN_");
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                case IPOCSVExportType.IPO_TRADING_DETAIL:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("IPO_TRADING_DETAIL_");
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                case IPOCSVExportType.LOAN_ALLOTMENT_VOLUME:
                    csv_file_path = UiUtil.createAndRememberCSVFilePath("LOAN_ALLOTMENT_VOLUME_");
                    a_dataset.writeCSV(filterCustomDataByParams(), csv_file_path);
                    break;
                default:
                    csv_file_path = null;
                    break;
            }

            return csv_file_path;
        }

        /// <summary>
        /// Filter custom data to specific IPO
        /// </summary>
        /// <returns>New DataTable Filtered custom data to specific IPO</returns>
        private DataTable filterCustomDataByParams()
        {
            DataTable resultDataTable = new DataTable();
            // Missing data shows a warning and yields a table with no columns.
            if (CustomData == null)
            {
                UiFunc.showWarningMsg("message.empty.result");
                return resultDataTable;
            }
            // Clone copies only the schema, so rows arrive solely through the import below. A
            // table without an ipo_id column comes back with its columns, no rows and no warning.
            resultDataTable = CustomData.Clone();
            if (resultDataTable.Columns.Contains("ipo_id"))
            {
                // Rows are matched with a DataTable.Select expression; an IPOId of "123" gives
                // ipo_id='123'.
                foreach (DataRow item in CustomData.Select("ipo_id='" + IPOId + "'"))
                {
                    resultDataTable.ImportRow(item);
                }
                // When no row matches, a warning shows and a fresh table without columns is
                // returned instead of the cloned schema.
                if (resultDataTable.Rows.Count == 0)
                {
                    UiFunc.showWarningMsg("message.empty.result");
                    return new DataTable();
                }
            }
            return resultDataTable;
        }
    }
}

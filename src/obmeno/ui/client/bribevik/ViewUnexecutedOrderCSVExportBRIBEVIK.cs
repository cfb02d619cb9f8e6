/*
 * CSV export view on UIViewReportCSVExport. Its constructors forward the report key and class
 * unchanged to the base, and its toCSV override returns null for any dataset, null included.
 */
using System.Data;
using CommonLib;
using lib.ui.appform;
using obmeno.common;
using obmeno.ui;  


namespace obmeno.ui.client.bribevik
{
    public class ViewUnexecutedOrderCSVExportBRIBEVIK : UIViewReportCSVExport
    {
		public ViewUnexecutedOrderCSVExportBRIBEVIK()
			: base()
		{
		}

		public ViewUnexecutedOrderCSVExportBRIBEVIK(string a_report_key)
			: base(a_report_key)
		{
		}

		public ViewUnexecutedOrderCSVExportBRIBEVIK(string a_report_key, string a_report_cls)
			: base(a_report_key, a_report_cls)
		{
		}


		protected override string toCSV(DataSet a_dataset)
		{
			return null;
		}
    }
}

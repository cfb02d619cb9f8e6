/*
 * CSV export view on UIViewReportCSVExport whose three constructors pass the report key and class
 * straight to the base. Its toCSV override returns null for any dataset, including a null one.
 */
using CommonLib;
using lib.ui.appform;
using obmeno.common;
using System.Data;

namespace obmeno.ui.client
{
	public class ViewCaccOpenPosCSVExport : UIViewReportCSVExport
	{
		public ViewCaccOpenPosCSVExport()
			: base()
		{
		}

		public ViewCaccOpenPosCSVExport(string a_report_key)
			: base(a_report_key)
		{
		}

		public ViewCaccOpenPosCSVExport(string a_report_key, string a_report_cls)
			: base(a_report_key, a_report_cls)
		{
		}

		protected override string toCSV(DataSet a_dataset)
		{
			return null;
		}
	}
}

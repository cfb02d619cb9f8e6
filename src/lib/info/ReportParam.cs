using System;
using System.Data;

namespace lib.info
{
	/// <summary>
	/// What a report is asked for with (IReportService.getReport): the report's key, the data to
	/// report when the client gives it (dataSource, its table dataMember), the client account the
	/// report is for and the format of the document.
	/// </summary>
	[Serializable]
	public class ReportParam
	{
		public const string DEFAULT_REPORT_FORMAT = "RDF";

		public string reportKey;
		public DataSet dataSource;
		public string dataMember;
		public string clientAccId;
		public string reportFormat = DEFAULT_REPORT_FORMAT;

		public void setClientAccId(string a_client_acc_id)
		{
			clientAccId = a_client_acc_id;
		}

		public void setReportFormat(string a_format)
		{
			reportFormat = a_format;
		}
	}
}

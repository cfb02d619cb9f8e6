using lib.data;
using lib.info;

namespace lib.service
{
	/// <summary>
	/// The report service of the server (ServiceNames.REPORT): reports, scripts that export files, and the files they leave.
	/// </summary>
	public interface IReportService
	{
		void runFoxScript(string a_script, ParameterRow a_args);

		byte[] downloadFile(string a_folder, string a_file);

		/// <summary>Makes the report of a_param.reportKey from a_param's data source, or from the server's data for the client account.</summary>
		ReportData getReport(ReportParam a_param);
	}
}

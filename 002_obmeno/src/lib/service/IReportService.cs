using lib.data;

namespace lib.service
{
	/// <summary>
	/// The report service of the server (ServiceNames.REPORT): scripts that export files, and the files they leave.
	/// </summary>
	public interface IReportService
	{
		void runFoxScript(string a_script, ParameterRow a_args);

		byte[] downloadFile(string a_folder, string a_file);
	}
}

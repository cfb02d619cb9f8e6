using GrapeCity.ActiveReports;

namespace lib.info
{
	/// <summary>
	/// A report on the client: the ActiveReports report whose document is loaded from a ReportData.
	/// </summary>
	public class UIActiveReport
	{
		public SectionReport activeReport = new SectionReport();
	}
}

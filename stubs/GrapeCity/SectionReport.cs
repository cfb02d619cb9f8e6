// Stand-in written for this project for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReport):
// a report that holds the document it shows.
namespace GrapeCity.ActiveReports
{
	public class SectionReport
	{
		private Document.SectionDocument m_document = new Document.SectionDocument();

		public Document.SectionDocument Document
		{
			get { return m_document; }
		}
	}
}

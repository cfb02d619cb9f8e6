// Stand-in written for this project for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.SectionDocument):
// a report document. Its stored form here is a DataSet written as XML with its schema (the report's
// name and its tables of rows), which the report service of the back-end stand-in writes.
using System.Data;
using System.IO;

namespace GrapeCity.ActiveReports.Document
{
	public class SectionDocument
	{
		private DataSet m_data = new DataSet();

		public string Name
		{
			get { return m_data.DataSetName; }
		}

		public void Load(Stream a_stream)
		{
			DataSet l_data = new DataSet();
			l_data.ReadXml(a_stream, XmlReadMode.ReadSchema);
			m_data = l_data;
		}

		/// <summary>The first table of the document, what the viewer shows.</summary>
		internal DataTable getTable()
		{
			return m_data.Tables.Count > 0 ? m_data.Tables[0] : null;
		}
	}
}

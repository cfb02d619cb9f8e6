// Stand-in for the Janus GridEX exporter, written for this project: writes the grid's visible
// columns and rows (the texts the grid shows) to a stream as an Excel XML spreadsheet.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Janus.Windows.GridEX.Export
{
	public class GridEXExporter
	{
		public GridEX GridEX { get; set; }

		public void Export(Stream a_stream)
		{
			List<DataGridViewColumn> l_cols = new List<DataGridViewColumn>();
			foreach (DataGridViewColumn l_col in GridEX.Columns)
			{
				if (l_col.Visible)
				{
					l_cols.Add(l_col);
				}
			}
			l_cols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
			const string l_ss = "urn:schemas-microsoft-com:office:spreadsheet";
			XmlWriterSettings l_settings = new XmlWriterSettings();
			l_settings.Encoding = new UTF8Encoding(false);
			l_settings.Indent = true;
			using (XmlWriter l_w = XmlWriter.Create(a_stream, l_settings))
			{
				l_w.WriteStartDocument();
				l_w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				l_w.WriteStartElement("Workbook", l_ss);
				l_w.WriteAttributeString("xmlns", "ss", null, l_ss);
				l_w.WriteStartElement("Worksheet", l_ss);
				l_w.WriteAttributeString("Name", l_ss, "Sheet1");
				l_w.WriteStartElement("Table", l_ss);
				writeRow(l_w, l_ss, l_cols.ConvertAll(c => c.HeaderText));
				for (int i = 0; i < GridEX.RowCount; i++)
				{
					GridEXRow l_row = GridEX.GetRow(i);
					List<string> l_texts = new List<string>();
					foreach (DataGridViewColumn l_col in l_cols)
					{
						GridEXColumn l_gcol = l_col.Tag as GridEXColumn;
						l_texts.Add(l_gcol != null ? l_row.Cells[l_gcol].Text : Convert.ToString(GridEX.Rows[i].Cells[l_col.Index].FormattedValue));
					}
					writeRow(l_w, l_ss, l_texts);
				}
				l_w.WriteEndElement();
				l_w.WriteEndElement();
				l_w.WriteEndElement();
				l_w.WriteEndDocument();
			}
		}

		private static void writeRow(XmlWriter a_w, string a_ss, List<string> a_texts)
		{
			a_w.WriteStartElement("Row", a_ss);
			foreach (string l_text in a_texts)
			{
				a_w.WriteStartElement("Cell", a_ss);
				a_w.WriteStartElement("Data", a_ss);
				a_w.WriteAttributeString("Type", a_ss, "String");
				a_w.WriteString(l_text ?? "");
				a_w.WriteEndElement();
				a_w.WriteEndElement();
			}
			a_w.WriteEndElement();
		}
	}
}

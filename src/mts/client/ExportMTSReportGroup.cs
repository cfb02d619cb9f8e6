using System;
using System.IO;
using System.Text;

namespace mts.client
{
	/// <summary>
	/// Writes the cells copied from a grid (tab separated, a header line first) into a file that
	/// Excel opens, under a title line naming the grid and the counts.
	/// </summary>
	public class ExportMTSReportGroup
	{
		public void ExportGroup(string a_name, string a_clipboard, int a_tradeCount, int a_rowCount, string a_file)
		{
			StringBuilder l_text = new StringBuilder();
			l_text.Append(a_name).Append("\tTrades: ").Append(a_tradeCount).Append("\tRows: ").Append(a_rowCount).Append("\r\n");
			l_text.Append(a_clipboard);
			File.WriteAllText(a_file, l_text.ToString(), Encoding.UTF8);
		}
	}
}

using System;
using System.IO;

namespace lib
{
	/// <summary>
	/// Screen helpers of the framework: the CSV file a report export writes itself is named here and
	/// remembered, so the export that called the screen knows the file is written.
	/// </summary>
	public class UiUtil
	{
		#region csv files
		private static string s_csvFilePath;

		/// <summary>A new file path in the temp folder: the prefix, the time and ".csv"; remembered until taken.</summary>
		public static string createAndRememberCSVFilePath(string a_prefix)
		{
			s_csvFilePath = Path.Combine(Path.GetTempPath(), a_prefix + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv");
			return s_csvFilePath;
		}

		/// <summary>The path last created by createAndRememberCSVFilePath, or null; forgotten once taken.</summary>
		public static string takeRememberedCSVFilePath()
		{
			string l_path = s_csvFilePath;
			s_csvFilePath = null;
			return l_path;
		}
		#endregion
		/// <summary>Keeps the page information of the rows a grid shows (offset, count, total: the row of a_info) as the grid's Tag.</summary>
		public static void retrievePageInfo(System.Windows.Forms.Control a_grid, System.Data.DataTable a_info)
		{
			a_grid.Tag = a_info.Rows.Count > 0 ? a_info.Rows[0] : null;
		}
	}
}

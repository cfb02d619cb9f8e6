using System;
using lib.util;

namespace obmeno.pricefeed.Pelvodex.distributor
{
	public partial class DataDistributor
	{
		/// <summary>Writes a line of the log (a_source names the writer).</summary>
		private void writeLog(string a_line, string a_source)
		{
			Library.debugOut(a_source, a_line);
		}

		/// <summary>Writes an exception to the log.</summary>
		private void writeException(Exception a_ex)
		{
			Library.debugOut(GetType().Name, a_ex.ToString());
		}
	}
}

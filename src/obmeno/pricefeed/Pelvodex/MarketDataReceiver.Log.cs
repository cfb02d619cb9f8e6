using lib.util;

namespace obmeno.pricefeed.Pelvodex
{
	public partial class MarketDataReceiver
	{
		/// <summary>Writes a line of the receiver's log (a_source names the writer).</summary>
		private void writeLog(string a_line, string a_source)
		{
			Library.debugOut(a_source, a_line);
		}
	}
}

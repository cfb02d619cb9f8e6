using System.Diagnostics;

namespace lib.util
{
	/// <summary>
	/// Trace lines of the screens without a time stamp: the source file, its level and the text.
	/// </summary>
	public class LUtility
	{
		/// <summary>Writes "file(level): text" to the debug log when the client runs in debug mode.</summary>
		public static void writeLogWithoutDate(string a_file, int a_level, string a_text)
		{
			if (Library.debugMode)
			{
				Trace.WriteLine(a_file + "(" + a_level + "): " + a_text);
			}
		}
	}
}

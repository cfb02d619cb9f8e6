namespace lib.common
{
	/// <summary>
	/// The client's activity report: one line per entry, under a category, written to the debug
	/// output through Library.debugOut.
	/// </summary>
	public class Report
	{
		#region Fields
		private static Report m_instance = new Report();
		#endregion

		public static Report getInstance()
		{
			return m_instance;
		}

		public void info(string a_category, string a_message)
		{
			lib.util.Library.debugOut(this, Level.INFO + " [" + a_category + "] " + a_message);
		}
	}
}

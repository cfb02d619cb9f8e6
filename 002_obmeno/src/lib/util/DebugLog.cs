namespace lib.util
{
	/// <summary>
	/// A debug log that a module keeps for its own messages; they go to the framework's debug output.
	/// </summary>
	public class DebugLog
	{
		/// <summary>Writes a_message of a_sender at level a_level (higher is more detailed).</summary>
		public void LogInternalMessage(object a_sender, string a_message, int a_level)
		{
			Library.debugOut(a_sender, "[" + a_level + "] " + a_message);
		}
	}
}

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

		/// <summary>Writes a_format with a_args filled in, as a debug message of this log.</summary>
		public void Debug(string a_format, params object[] a_args)
		{
			Library.debugOut(this, (a_args == null || a_args.Length == 0) ? a_format : string.Format(a_format, a_args));
		}
	}
}

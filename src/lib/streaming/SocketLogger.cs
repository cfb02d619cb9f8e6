using lib.util;

namespace lib.streaming
{
	/// <summary>The log of the socket connectors: each line goes to the framework's debug output with its level.</summary>
	public class SocketLogger
	{
		public void debug(object a_msg)
		{
			Library.debugOut(this, "DEBUG " + a_msg);
		}

		public void info(object a_msg)
		{
			Library.debugOut(this, "INFO " + a_msg);
		}
	}
}

namespace lib.log
{
	/// <summary>Formats the lines of the named logs (obmeno.log.Logger): the level, the writer's type and the message.</summary>
	public class Logger
	{
		public const int LOG_RUNTIME = 1;

		public static string msg(object a_sender, int a_level, string a_message)
		{
			return "[" + a_level + "] " + (a_sender == null ? "" : a_sender.GetType().Name + ": ") + a_message;
		}
	}
}

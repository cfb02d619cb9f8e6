namespace lib.Debug
{
	/// <summary>The leveled debug lines of a class and method ("info&gt;&gt; ..."), written to the debug log.</summary>
	public class InfoOutput
	{
		public static void debugInfo(int a_level, string a_class, string a_method, string a_message)
		{
			lib.core.Logger.log(a_level, a_class + a_method + " " + a_message);
		}
	}
}

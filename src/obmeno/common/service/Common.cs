using System.Diagnostics;

namespace obmeno.common.service
{
	/// <summary>
	/// Log kinds and the name of the calling class and method, for the trading log lines.
	/// </summary>
	public class Common
	{
		public enum LogType
		{
			DEBUG
		}

		/// <summary>The class of the method that reads this.</summary>
		public static string __CLASS__
		{
			get { return new StackFrame(1).GetMethod().DeclaringType.Name; }
		}

		/// <summary>The method that reads this.</summary>
		public static string __FUNCTION__
		{
			get { return new StackFrame(1).GetMethod().Name; }
		}
	}
}

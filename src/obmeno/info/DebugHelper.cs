using System;
using System.Diagnostics;

namespace obmeno.info
{
	/// <summary>
	/// Writes diagnostics to the trace listeners.
	/// </summary>
	public class DebugHelper
	{
		public static void TraceExceptionMessage(Exception a_exception)
		{
			Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + a_exception.GetType().Name + ": " + a_exception.Message);
			Trace.WriteLine(a_exception.StackTrace);
		}
	}
}

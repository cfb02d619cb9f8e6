using System;

namespace obmeno
{
	public static class ExceptionExt
	{
		/// <summary>One line for a log: the exception's type and message, and where it was thrown.</summary>
		public static string ToMiniString(this Exception a_exception)
		{
			string l_text = a_exception.GetType().Name + ": " + a_exception.Message;
			if (a_exception.TargetSite != null)
			{
				l_text += " (" + a_exception.TargetSite.DeclaringType + "." + a_exception.TargetSite.Name + ")";
			}
			return l_text;
		}
	}
}

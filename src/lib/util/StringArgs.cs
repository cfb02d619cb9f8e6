using System;

namespace lib.util
{
	/// <summary>A text with its format items filled (StringUtil.argumentsFormat), called on the text.</summary>
	public static class StringArgs
	{
		public static string args(this string a_text, params object[] a_param)
		{
			return StringUtil.argumentsFormat(a_text, a_param);
		}
	}
}

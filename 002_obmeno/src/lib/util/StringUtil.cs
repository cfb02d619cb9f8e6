using System;

namespace lib.util
{
	/// <summary>
	/// Text helpers of the views.
	/// </summary>
	public class StringUtil
	{
		/// <summary>The object as text; an empty text for null.</summary>
		public static string objectValue(object a_value)
		{
			return (a_value == null ? "" : a_value.ToString());
		}

		/// <summary>The text in upper case; null stays null.</summary>
		public static string toUpper(string a_value)
		{
			return (a_value == null ? null : a_value.ToUpper());
		}
	}
}

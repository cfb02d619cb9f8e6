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

		/// <summary>The text with its {0}, {1} ... filled from the arguments; without arguments the text as it is.</summary>
		public static string argumentsFormat(string a_text, params object[] a_param)
		{
			return (a_param == null || a_param.Length == 0) ? a_text : string.Format(a_text, a_param);
		}

		/// <summary>The value of the parameter a_name as a string; empty when it is not given.</summary>
		public static string getString(lib.data.ParameterRow a_row, string a_name)
		{
			return Library.toString(a_row[a_name]);
		}
	}
}

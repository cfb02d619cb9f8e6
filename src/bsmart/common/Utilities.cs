using System;

namespace bsmart.common
{
	/// <summary>
	/// Small value helpers of the screens written for the bsmart framework.
	/// </summary>
	public class Utilities
	{
		/// <summary>Whether the text is null or holds nothing but blanks.</summary>
		public static bool isNull(string a_value)
		{
			return a_value == null || a_value.Trim().Length == 0;
		}
	}
}

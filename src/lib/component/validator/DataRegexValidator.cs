using System;
using System.Text.RegularExpressions;

namespace lib.component.validator
{
	/// <summary>Checks that a whole text matches Pattern; ErrorMessage tells the user when it does not.</summary>
	public class DataRegexValidator
	{
		public string Pattern { get; set; }
		public string ErrorMessage { get; set; }

		public bool isValid(string a_text)
		{
			return string.IsNullOrEmpty(Pattern) || Regex.IsMatch(a_text ?? "", "^(?:" + Pattern + ")$");
		}
	}
}

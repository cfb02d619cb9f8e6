using System.Text.RegularExpressions;

namespace lib.util
{
	/// <summary>
	/// Checks of the values typed into the screens.
	/// </summary>
	public class ValueDisplayConverter
	{
		/// <summary>Whether a_value (null as "") matches one of the regular expressions a_patterns.</summary>
		public static bool IfValueIn(string a_value, string[] a_patterns)
		{
			foreach (string l_pattern in a_patterns)
			{
				if (Regex.IsMatch(a_value ?? "", l_pattern))
				{
					return true;
				}
			}
			return false;
		}
	}
}

using System;

namespace obmeno.ui.core
{
	/// <summary>
	/// Helpers of the SP order screens.
	/// </summary>
	public class Utilities
	{
		/// <summary>
		/// The validity of an entry of the validity list: its value is order type, sub type and validity
		/// type joined (see ViewSPOrderInputValidity.setFields), the validity type being the last two
		/// characters (an OrderValidity code). Null when nothing is chosen.
		/// </summary>
		public static string getValidity(object a_value)
		{
			if (a_value == null || a_value == DBNull.Value)
			{
				return null;
			}
			string l_value = a_value.ToString().Trim();
			return l_value.Length < 2 ? l_value : l_value.Substring(l_value.Length - 2);
		}
	}
}

using System;
using System.Globalization;

namespace lib.common
{
	/// <summary>Conversions the screens make of the texts they read: a text that is no number gives 0.</summary>
	public class GlobalUtil
	{
		public double parseDouble(string a_text)
		{
			double l_value;
			return double.TryParse(a_text, NumberStyles.Any, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
		}

		public int parseInt(string a_text)
		{
			int l_value;
			return int.TryParse(a_text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
		}
	}
}

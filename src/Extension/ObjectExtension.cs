using System;

namespace Extension
{
	/// <summary>Conversions the screens apply to the values of their rows.</summary>
	public static class ObjectExtension
	{
		/// <summary>The value's text with the blanks around it removed; empty for null or DBNull.</summary>
		public static string ToRemove(this object a_value)
		{
			return Convert.ToString(a_value).Trim();
		}
	}
}

using System;

namespace lib.util
{
	/// <summary>
	/// Conversions of cell values.
	/// </summary>
	public static class ObjectExtensions
	{
		/// <summary>The value as text: empty for null or DBNull.</summary>
		public static string ToStringEmptyOrNull(this object a_value)
		{
			return (a_value == null || a_value == DBNull.Value) ? string.Empty : a_value.ToString();
		}
	}
}

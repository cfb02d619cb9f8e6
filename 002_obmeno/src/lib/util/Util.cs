using System;

namespace lib.util
{
	/// <summary>
	/// Value helpers of the views.
	/// </summary>
	public class Util
	{
		/// <summary>True for null, DBNull and an empty text.</summary>
		public static bool isEmpty(object a_value)
		{
			return Library.isEmpty(a_value);
		}
	}
}

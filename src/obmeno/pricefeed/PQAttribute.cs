using System;

namespace obmeno.pricefeed
{
	/// <summary>
	/// What PQMapping knows of a price quote field: its number and its name in the quote stream and
	/// in the screens' tables.
	/// </summary>
	public class PQAttribute
	{
		public readonly int fieldCode;
		public readonly string fieldName;

		public PQAttribute(int a_fieldCode, string a_fieldName)
		{
			fieldCode = a_fieldCode;
			fieldName = a_fieldName;
		}
	}
}

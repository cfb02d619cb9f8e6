using System;
using System.Collections;

namespace obmeno.pricefeed
{
	/// <summary>
	/// A product's VCM trigger: its fields by name (PRODUCT_CODE, VCM_UPPER_PRICE, VCM_REFERENCE_PRICE,
	/// VCM_LOWER_PRICE, COOLING_OFF_START_TIME, COOLING_OFF_END_TIME, QUOTE_TIME ...).
	/// </summary>
	public class VCMInfo
	{
		private Hashtable m_fields;

		public VCMInfo(Hashtable a_fields)
		{
			m_fields = a_fields;
		}

		/// <summary>The value of the field a_key, null when the trigger has none.</summary>
		public object getValue(string a_key)
		{
			return m_fields == null ? null : m_fields[a_key];
		}
	}
}

using System;

namespace mts.core.global
{
	/// <summary>
	/// The settings of the order enquiry.
	/// </summary>
	public class EnquiryConfig
	{
		/// <summary>The number of orders a page of the enquiry shows.</summary>
		public int OrderPageSize = 100;
	}
}

using System;

namespace obmeno.veltevel.pns
{
	/// <summary>
	/// The conditions of a PNS order enquiry; an empty one does not filter. date is yyyyMMdd.
	/// </summary>
	[Serializable()]
	public class PNSOrderEnquiryInfo
	{
		public string order_no;
		public string product_code;
		public string bs;
		public string order_type;
		public string order_cond;
		public string date;
		public string investor_id;
	}
}

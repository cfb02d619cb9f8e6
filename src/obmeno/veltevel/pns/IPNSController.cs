using System.Data;

namespace obmeno.veltevel.pns
{
	/// <summary>
	/// The back end's PNS controller (service MTSServiceNames.PNSController): the ready flag of the QUARITIX devices
	/// that receive the PNS notifications, and the enquiry of the orders and trades the notifications carried.
	/// </summary>
	public interface IPNSController
	{
		void setDeviceReady(string a_device_id, bool a_ready);

		/// <summary>The orders that match a_info (table "orders") and their trades (table "trades"), joined by "seq".</summary>
		DataSet enquiryOrderAndTrade(PNSOrderEnquiryInfo a_info);
	}
}

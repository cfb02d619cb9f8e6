namespace win_lib.ui.app
{
	/// <summary>
	/// The client reports the client shows from the web host; the screens find the documents' names here
	/// by reflection.
	/// </summary>
	public class ClientReportViewer
	{
		/// <summary>The risk disclosure statement that staff show clients before derivative products (page name without ".htm").</summary>
		public static string _STAFF_CLIENT_RISK_DISCLOSURE = "Staff_Client_Risk_Disclosure";
	}
}

using System;

namespace obmeno.ui
{
	/// <summary>
	/// The "other info" page of the client position screen (class named by the
	/// ClientOtherInfoPage feature setting).
	/// </summary>
	public interface IViewClientOtherInfo
	{
		/// <summary>
		/// Shows the data of the account; a null id clears the page.
		/// </summary>
		void retrieveData(string a_cacc_id);
	}
}

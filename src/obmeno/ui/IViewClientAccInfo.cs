using System;

namespace obmeno.ui
{
	/// <summary>
	/// The account information page of the client position screen (class named by
	/// ViewClientPositionBase.findInfoClassName).
	/// </summary>
	public interface IViewClientAccInfo
	{
		/// <summary>
		/// Shows the account; a null id clears the page.
		/// </summary>
		void retrieveClientAcc(string a_cacc_id);
	}
}

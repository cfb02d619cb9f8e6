using System;

namespace obmeno.ui
{
	/// <summary>
	/// A client position screen: shows the positions, orders and trades of one client account.
	/// </summary>
	public interface IViewClientPosition
	{
		/// <summary>
		/// Shows the account with the given code (or id).
		/// </summary>
		void setClientAcc(string a_cacc_code);
	}
}

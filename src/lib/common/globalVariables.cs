using lib.info;

namespace lib.common
{
	/// <summary>
	/// Values of the installation that the screens put into setting names.
	/// </summary>
	public static class globalVariables
	{
		/// <summary>The company code of the installation (setting CompanyCode).</summary>
		public static string CompanyCode
		{
			get { return ClientInfo.getSetting("CompanyCode") ?? ""; }
		}
	}
}

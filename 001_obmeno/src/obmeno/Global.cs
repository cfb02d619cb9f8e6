using lib.info;

namespace obmeno
{
	/// <summary>
	/// Program-wide switches of the client, from the application settings.
	/// </summary>
	public class Global
	{
		/// <summary>
		/// Whether the order journal and the note book wrap long text; the setting EnableWordWrapOfOJAndNB = "Y".
		/// </summary>
		public static bool enableWordWrapOfOJAndNB
		{
			get { return "Y".Equals(ClientInfo.getSetting("EnableWordWrapOfOJAndNB")); }
		}
	}
}

using System.Diagnostics;

namespace obmeno.ui.finet
{
	public partial class FinetNewsLogin
	{
		/// <summary>Opens a_url in the system's web browser.</summary>
		private static void openExternalWebBrowser(string a_url)
		{
			Process.Start(a_url);
		}
	}
}

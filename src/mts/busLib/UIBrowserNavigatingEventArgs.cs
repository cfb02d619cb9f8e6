using System.ComponentModel;

namespace mts.busLib
{
	/// <summary>The address an embedded browser is about to open; set Cancel to stop it.</summary>
	public class UIBrowserNavigatingEventArgs : CancelEventArgs
	{
		public string url;

		public UIBrowserNavigatingEventArgs(string a_url)
		{
			url = a_url;
		}
	}
}

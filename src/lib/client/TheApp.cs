using System.Windows.Forms;
using lib.info;

namespace lib.client
{
	/// <summary>
	/// The running client application: its switches and its message loop.
	/// </summary>
	public class TheApp
	{
		/// <summary>Whether transactions may be entered with an earlier date; the setting BackDateTransaction = "Y".</summary>
		public static bool BackDateTransaction
		{
			get { return "Y".Equals(ClientInfo.getSetting("BackDateTransaction")); }
		}

		/// <summary>Lets the window messages waiting in the queue run.</summary>
		public static void Invoke()
		{
			Application.DoEvents();
		}
	}
}

using lib.ui.appform;
using mts.connector;

namespace obmeno.ui
{
	/// <summary>The main window's connection to the server, as the JSON web client's screens call it
	/// (ui/ViewMainMTS.cs holds the main window's helper types, not this class).</summary>
	public class ViewMainMTS
	{
		/// <summary>Connects the main window's message socket again if it is down; a_response gets the answer.</summary>
		public static void chkConnection(ref OrderResponse a_response)
		{
			UIMainForm.activeMainForm.socketConnector.ensureConnected();
			a_response = new OrderResponse();
		}
	}
}

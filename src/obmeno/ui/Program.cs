using System;
using System.Windows.Forms;
using lib.ui.appform;

namespace obmeno.ui
{
	/// <summary>
	/// The start of the client: the login through the start-up, then the main window.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// an error a screen's handler does not catch is shown, as .NET does; Mono (no interactive
			// session as it sees it) would close the whole program
			Application.ThreadException += delegate (object sender, System.Threading.ThreadExceptionEventArgs e) { lib.util.Library.errHandle(sender, e.Exception); };
			new GTSLiteClientStartup().startup();
			if (UIMainForm.activeMainForm != null)
			{
				Application.Run(UIMainForm.activeMainForm);
			}
		}
	}
}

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
			new GTSLiteClientStartup().startup();
			if (UIMainForm.activeMainForm != null)
			{
				Application.Run(UIMainForm.activeMainForm);
			}
		}
	}
}

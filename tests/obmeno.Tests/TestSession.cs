using lib.info;
using lib.ui.appform;

namespace obmeno.Tests
{
	/// <summary>The logged-on main window that the screen tests open their functions from: started once, as Main starts it.</summary>
	internal static class TestSession
	{
		public static UIMainForm mainForm()
		{
			if (UIMainForm.activeMainForm == null)
			{
				new LoginTests.TypingStartup("demo", "demo123").startup();
			}
			if (UIMainForm.activeMainForm == null && AppInfo.CurrentSecuritySession != null)
			{
				// Logged in, but the program's main window class is not in the build yet: the
				// framework's main window opens the functions instead.
				UIMainForm l_main = new UIMainForm();
				UIMainForm.activeMainForm = l_main;
				l_main.initForm(null);
			}
			return UIMainForm.activeMainForm;
		}
	}
}

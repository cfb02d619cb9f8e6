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
			return UIMainForm.activeMainForm;
		}
	}
}

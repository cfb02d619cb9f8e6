using System.IO;

using lib.ui.form;

namespace lib.ui
{
	/// <summary>
	/// The screen settings the logged-on user has saved (UIFunctionForm's misc settings: locks, shortcut
	/// keys, field values), one file a screen in the user's settings folder.
	/// </summary>
	public class UiConfig
	{
		/// <summary>Deletes all the user's saved screen settings; the screens open with their defaults.</summary>
		public static void Clear()
		{
			string l_folder;
			using (UIFunctionFormView l_view = new UIFunctionFormView())
			{
				l_folder = Path.GetDirectoryName(UIFunctionForm.getMiscSettingsFile(l_view));
			}
			if (Directory.Exists(l_folder))
			{
				Directory.Delete(l_folder, true);
			}
		}
	}
}

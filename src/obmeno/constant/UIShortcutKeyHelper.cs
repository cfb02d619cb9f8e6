using System.Windows.Forms;

namespace obmeno.constant
{
	/// <summary>
	/// Shows shortcut keys as menus show them (Ctrl+Shift+A).
	/// </summary>
	public static class UIShortcutKeyHelper
	{
		public static string getShortcutKeyStringX(Keys a_keys)
		{
			if ((a_keys & Keys.KeyCode) == Keys.None)
			{
				return "";
			}
			return new KeysConverter().ConvertToString(a_keys);
		}

		public static string getShortcutKeyStringX(Shortcut a_shortcut)
		{
			return getShortcutKeyStringX((Keys)a_shortcut);
		}
	}
}

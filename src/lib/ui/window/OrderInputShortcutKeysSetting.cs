using System;

namespace lib.ui.window
{
	/// <summary>
	/// The order input shortcut keys as a screen keeps them in its saved settings (XML): one
	/// "name=key" line a key.
	/// </summary>
	[Serializable]
	public class OrderInputShortcutKeysSetting
	{
		public string[] keys;

		public bool moveCursorWhenBS = true;

		public OrderInputShortcutKeysSetting()
		{
		}
	}
}

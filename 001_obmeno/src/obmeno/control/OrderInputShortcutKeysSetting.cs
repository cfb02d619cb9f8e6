using System;

namespace obmeno.control
{
	/// <summary>
	/// The keys of an order input screen as kept with its settings (XML): the field names of
	/// OrderInputShortcutKeys and their keys as text.
	/// </summary>
	[Serializable]
	public class OrderInputShortcutKeysSetting
	{
		public string[] names;
		public string[] keys;
		public bool moveCursorWhenBS = true;

		public OrderInputShortcutKeysSetting()
		{
		}
	}
}

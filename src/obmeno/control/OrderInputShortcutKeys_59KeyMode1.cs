namespace obmeno.control
{
	/// <summary>
	/// The order input short-cut key profile of the 59-key keyboard, mode 1; it adds no keys of its own, so it
	/// behaves like OrderInputShortcutKeys (the order journals keep one).
	/// </summary>
	public class OrderInputShortcutKeys_59KeyMode1 : OrderInputShortcutKeys
	{
	}
}

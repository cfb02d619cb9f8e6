namespace lib.ui.customcontrol
{
	/// <summary>
	/// The custom control helpers, imported statically by the order entry forms (using static);
	/// none of them calls a member yet.
	/// </summary>
	public static class UI
	{
	}
}

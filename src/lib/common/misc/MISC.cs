namespace lib.common.misc
{
	/// <summary>
	/// The miscellaneous helpers, imported statically by the order entry forms (using static);
	/// none of them calls a member yet.
	/// </summary>
	public static class MISC
	{
	}
}

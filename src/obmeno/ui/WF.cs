namespace obmeno.ui
{
	/// <summary>
	/// Imported statically by the order screens (using static obmeno.ui.WF); they take no member
	/// of it by name.
	/// </summary>
	public static class WF
	{
	}
}

namespace obmeno.ui.sp
{
	/// <summary>
	/// The kind of an SP confirmation dialog.
	/// </summary>
	public enum DialogType
	{
	}
}

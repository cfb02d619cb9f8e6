namespace obmeno.control.detail
{
	/// <summary>
	/// The mode of a detail screen's buttons: entering a new record, or cancelling one.
	/// </summary>
	public enum ButtonStates
	{
		NEW,
		CANCEL
	}
}

namespace lib.ui.dockpanel.core
{
	/// <summary>The order state a row is formatted for; Null when the row's own state is used.</summary>
	public enum OrderState
	{
		Null,
		New,
		Updated,
		Cancelled
	}
}

namespace obmeno.ui.lookup
{
	/// <summary>
	/// Session-wide help and confirmation switches shared by the screens.
	/// </summary>
	public static class HelpUtil
	{
		/// <summary>
		/// Whether an order must be marked as read before it counts as confirmed; set from the
		/// order journal settings dialog and read back when it opens.
		/// </summary>
		public static bool ConfirmedRead;
	}
}

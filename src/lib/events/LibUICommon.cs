namespace lib.events
{
	/// <summary>
	/// The item a context menu's parent control is bound to; NAME is the sender the menu reports
	/// its action with.
	/// </summary>
	public class LibUICommon
	{
		#region Properties

		public string NAME { get; set; }

		#endregion
	}
}

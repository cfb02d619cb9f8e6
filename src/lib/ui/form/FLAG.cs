namespace lib.ui.form
{
	/// <summary>
	/// The flags of a screen: its status for the status manager (StatusManager.process) and its
	/// yes / no switches.
	/// </summary>
	public class FLAG
	{
		public const string NO = "N";
		/// <summary>The screen takes a new record.</summary>
		public const string ADD = "A";
	}
}

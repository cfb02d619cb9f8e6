namespace obmeno.ui
{
	/// <summary>
	/// Kinds of entries an entry link marks.
	/// </summary>
	public class ConstantsOrderEntry
	{
		public const string MARK_CASHMOVE = "CASHMOVE";
	}
}

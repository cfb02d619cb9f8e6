namespace lib.ui.defines
{
	/// <summary>What the source name of a detail tab names.</summary>
	public enum SQLCommandType
	{
		Table,
		View,
		Query
	}
}

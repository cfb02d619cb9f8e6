namespace lib.ui.control
{
	/// <summary>
	/// How many rows of a UIGrid can be selected at once.
	/// </summary>
	public enum UIGridRowSelectionMode
	{
		Single = 0,
		None = Single,
		RowSelect = Single,
		Cell = Single,
		ROW = Single,
		SingleSelection = Single,

		MultipleRow = 1,
		OnlyAdd = MultipleRow,
		Dynamic = MultipleRow
	}
}

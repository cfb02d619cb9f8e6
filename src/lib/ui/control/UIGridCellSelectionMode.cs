namespace lib.ui.control
{
	/// <summary>
	/// What a click selects in a UIGrid: a single cell, or the whole row. The designer code names
	/// the two in several spellings; each is an alias of one of them.
	/// </summary>
	public enum UIGridCellSelectionMode
	{
		SingleCell = 0,
		Cell = SingleCell,
		CellSelect = SingleCell,
		OneCell = SingleCell,
		MultipleCell = SingleCell,
		SelectOnly = SingleCell,

		Row = 1,
		RowSelect = Row,
		FullRowSelect = Row,
		SINGLE_ROW = Row,
		ALL_ROWS = Row,
		CELL_AND_ROW_SELECT = Row,
		EntireRow = Row,
		OnlyOneSelectablePerRow = Row,
		ROW_INDEX_BASED = Row,
		RowMode = Row,
		Single = Row,
		SingleSelect = Row
	}
}

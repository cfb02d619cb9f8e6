namespace obmeno.ui
{
	/// <summary>
	/// How a summary key compares a data column with its value (ViewOrderJournalSummary).
	/// </summary>
	public enum SummaryKeyCompare
	{
		EQUAL,
		NOT_EQUAL
	}
}

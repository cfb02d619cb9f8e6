namespace obmeno.ui.chart
{
	/// <summary>
	/// Where a formula's result is shown: in its own area, or over the main price bars.
	/// </summary>
	public enum ExplainScreenEnum
	{
		None,
		MainBar
	}
}

namespace obmeno.ui.chart
{
	/// <summary>
	/// A chart area (pane) that holds formulas; found by Name in AreaCollection.
	/// </summary>
	public class FormulaArea
	{
		public string Name;
	}
}

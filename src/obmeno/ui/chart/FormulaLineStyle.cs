namespace obmeno.ui.chart
{
	/// <summary>
	/// Drawing style of a formula line; found by Name in FormulaLineStyleCollection.
	/// </summary>
	public class FormulaLineStyle
	{
		public string Name;
	}
}

namespace obmeno.ui.chart
{
	/// <summary>
	/// An X (time) axis of a chart, kept in AxisXCollection.
	/// </summary>
	public class FormulaAxisX
	{
	}
}

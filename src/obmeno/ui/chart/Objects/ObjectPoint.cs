namespace obmeno.ui.chart.Objects
{
	/// <summary>
	/// A point of a chart object; two of them make an ObjectSegment.
	/// </summary>
	public class ObjectPoint
	{
	}
}

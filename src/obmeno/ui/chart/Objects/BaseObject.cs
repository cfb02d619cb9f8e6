namespace obmeno.ui.chart.Objects
{
	/// <summary>
	/// Base of the objects a user draws on a chart (lines, labels ...), made by ObjectInit.Invoke.
	/// </summary>
	public class BaseObject
	{
	}
}

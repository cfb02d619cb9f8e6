namespace obmeno.ui.chart
{
	/// <summary>
	/// How the text values of a FormulaParam are read.
	/// </summary>
	public enum FormulaParamType
	{
		Integer,
		Double
	}
}

namespace obmeno.ui.chart
{
	/// <summary>
	/// One result line of a formula: its short name and one value a bar.
	/// </summary>
	public class FormulaData
	{
		public string FML_SHORT_NAME;
		public double[] Data;

		public FormulaData(string Name, double[] Data)
		{
			this.FML_SHORT_NAME = Name;
			this.Data = Data;
		}
	}
}

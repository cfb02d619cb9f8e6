using System.Collections;

namespace obmeno.ui.chart
{
	/// <summary>
	/// The result lines a formula collects in Run before they are wrapped in a FormulaPackage.
	/// </summary>
	public class ResultList : CollectionBase
	{
		public ResultList()
		{
		}

		public ResultList(int Capacity)
			: base(Capacity)
		{
		}

		public virtual int Add(FormulaData fd)
		{
			return List.Add(fd);
		}
	}
}

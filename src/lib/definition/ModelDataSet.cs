using System.Data;

namespace lib.definition
{
	/// <summary>The tables of the trade model (ModelCenter.ds): its trades (t_trade).</summary>
	public class ModelDataSet : DataSet
	{
		public DataTable t_trade;

		public ModelDataSet()
		{
			t_trade = this.Tables.Add("t_trade");
		}
	}
}

using System.Data;

namespace obmeno.order
{
	/// <summary>
	/// The data set of the SP order conditions a market offers: table SPOrderInputCondControl
	/// (cond_code, cond_desc), as the condition lists of the SP order input show them.
	/// </summary>
	public class DSSPOrderInputCondControl : DataSet
	{
		public readonly SPOrderInputCondControlDataTable SPOrderInputCondControl = new SPOrderInputCondControlDataTable();

		public DSSPOrderInputCondControl()
		{
			DataSetName = "DSSPOrderInputCondControl";
			Tables.Add(SPOrderInputCondControl);
		}

		public class SPOrderInputCondControlDataTable : DataTable
		{
			public const string TABLE_NAME = "SPOrderInputCondControl";

			public SPOrderInputCondControlDataTable() : base(TABLE_NAME)
			{
				Columns.Add("cond_code", typeof(string));
				Columns.Add("cond_desc", typeof(string));
			}
		}
	}
}

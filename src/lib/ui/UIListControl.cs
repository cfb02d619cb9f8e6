using System.Data;
using lib.ui.control;

namespace lib.ui
{
	/// <summary>
	/// The code lists (constraints) that the screens' lists take their values from: the system
	/// lookup's codes of one group, as the first table of a data set (columns code, text).
	/// </summary>
	public class UIListControl
	{
		private const string LOOKUP_KEY = "SYS_LOOKUP";

		/// <summary>The codes of the group a_constraint (e.g. "AE_ACTION_CODE").</summary>
		public DataSet getConstraintDataSet(string a_constraint)
		{
			DataTable l_table = UIWinCombo.retrieveLookupTable(LOOKUP_KEY, a_constraint, null);
			l_table.TableName = a_constraint;
			DataSet l_set = new DataSet(a_constraint);
			l_set.Tables.Add(l_table);
			return l_set;
		}

		/// <summary>The codes of the group a_constraint (as getConstraintDataSet).</summary>
		public DataSet getDataSource(string a_constraint)
		{
			return getConstraintDataSet(a_constraint);
		}
	}
}

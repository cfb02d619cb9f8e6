// Stand-in for the Janus GridEX control, written for this project: a table's column sets by key.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXColumnSetCollection : List<GridEXColumnSet>
	{
		public GridEXColumnSet Add()
		{
			GridEXColumnSet l_set = new GridEXColumnSet();
			base.Add(l_set);
			return l_set;
		}

		public GridEXColumnSet this[string a_key]
		{
			get { return Find(s => s.Key == a_key); }
		}
	}
}

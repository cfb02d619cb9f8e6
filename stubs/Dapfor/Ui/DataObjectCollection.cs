// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): the grid's rows found by the
// object they show.
using System.Collections.Generic;

namespace Dapfor.Net.Ui
{
	public class DataObjectCollection
	{
		private readonly Grid m_grid;

		internal DataObjectCollection(Grid a_grid)
		{
			m_grid = a_grid;
		}

		/// <summary>The rows showing a_data (a new list, so the caller may remove them while going through it).</summary>
		public IList<Row> Find(object a_data)
		{
			List<Row> l_rows = new List<Row>();
			foreach (Row l_row in m_grid.Rows)
			{
				if (object.Equals(l_row.DataObject, a_data))
				{
					l_rows.Add(l_row);
				}
			}
			return l_rows;
		}
	}
}

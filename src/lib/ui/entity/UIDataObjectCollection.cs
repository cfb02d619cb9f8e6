using System.Data;
using Dapfor.Net.Dbo;

namespace lib.ui.entity
{
	/// <summary>
	/// The rows of a data object's table (its current rows, in order) as an IDboCollection.
	/// </summary>
	public class UIDataObjectCollection : IDboCollection
	{
		private readonly DataView m_rows;
		private int m_position = -1;

		public UIDataObjectCollection(DataTable a_table)
		{
			m_rows = a_table == null ? null : new DataView(a_table, "", "", DataViewRowState.CurrentRows);
		}

		public void First()
		{
			m_position = 0;
		}

		public void Next()
		{
			m_position++;
		}

		public InaccessibleState InAccessible
		{
			get
			{
				if (m_position < 0)
				{
					return InaccessibleState.BeforeFirst;
				}
				return m_rows == null || m_position >= m_rows.Count ? InaccessibleState.AfterLast : InaccessibleState.None;
			}
		}

		public DataRowView Current
		{
			get { return InAccessible == InaccessibleState.None ? m_rows[m_position] : null; }
		}
	}
}

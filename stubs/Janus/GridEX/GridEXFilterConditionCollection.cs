// Stand-in for the Janus GridEX control, written for this project: a table's filter conditions;
// adding or removing one re-applies the table's filter.
using System.Collections.ObjectModel;

namespace Janus.Windows.GridEX
{
	public class GridEXFilterConditionCollection : Collection<GridEXFilterCondition>
	{
		private GridEXTable m_table;

		internal GridEXFilterConditionCollection(GridEXTable a_table)
		{
			m_table = a_table;
		}

		protected override void InsertItem(int a_index, GridEXFilterCondition a_item)
		{
			base.InsertItem(a_index, a_item);
			m_table.filterChanged();
		}

		protected override void RemoveItem(int a_index)
		{
			base.RemoveItem(a_index);
			m_table.filterChanged();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			m_table.filterChanged();
		}
	}
}

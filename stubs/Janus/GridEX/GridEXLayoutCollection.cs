// Stand-in for the Janus GridEX control, written for this project: a grid's stored layouts by key.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXLayoutCollection : List<GridEXLayout>
	{
		internal GridEX m_grid;

		public GridEXLayout this[string a_key]
		{
			get { return Find(l => l.Key == a_key); }
		}

		/// <summary>Adds the layouts; the grid takes the one that is the current layout.</summary>
		public new void AddRange(IEnumerable<GridEXLayout> a_layouts)
		{
			base.AddRange(a_layouts);
			GridEXLayout l_current = Find(l => l.IsCurrentLayout);
			if (l_current != null && m_grid != null)
			{
				m_grid.LoadLayout(l_current);
			}
		}
	}
}

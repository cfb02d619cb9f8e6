// Stand-in for the Janus GridEX control, written for this project: a grid's stored layouts by key.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXLayoutCollection : List<GridEXLayout>
	{
		public GridEXLayout this[string a_key]
		{
			get { return Find(l => l.Key == a_key); }
		}
	}
}

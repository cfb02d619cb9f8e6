// Stand-in for the Janus GridEX control, written for this project: a list of column sort orders.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class SortOrderCollection : List<SortOrder>
	{
	}
}

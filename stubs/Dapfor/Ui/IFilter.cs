// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): a row filter that a grid asks for
// every row; FilterUpdated tells the grid to ask again.
using System;

namespace Dapfor.Net.Ui
{
	public interface IFilter
	{
		/// <summary>True when the row is to be hidden.</summary>
		bool IsFiltered(Row row);

		event EventHandler<EventArgs> FilterUpdated;
	}
}

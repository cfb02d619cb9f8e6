namespace lib.ui.control
{
	/// <summary>
	/// A grid whose rows are shown a page at a time, the pages being turned by a PagingController.
	/// </summary>
	public class UIPaginatedGrid : UIGrid
	{
	}
}

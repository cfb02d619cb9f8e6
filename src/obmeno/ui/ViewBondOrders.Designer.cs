namespace obmeno.ui
{
	// The designer half of ViewBondOrders: its grid and context menu, and the handler types of its events, declared nowhere in the source.
	public partial class ViewBondOrders
	{
		public delegate void BondEventHandler(object sender, BondEventArgs e);

		public delegate void ContextMenuFunctionEventHandler(object sender, ContextMenuFunctionEventArgs e);

		private lib.ui.control.UIGrid gridData = new lib.ui.control.UIGrid();
		private lib.ui.control.UIContextMenu contextMenu = new lib.ui.control.UIContextMenu();
	}
}

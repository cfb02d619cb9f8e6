namespace obmeno.ui.view
{
	using System;
	using System.Windows.Forms;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewAuthPersonDetail (designer half)
	// Description	: The grid's context menu (Edit, Add, Delete as the buttons) and the system's modes.
	// ======================================================================================================
	public partial class ViewAuthPersonDetail
	{
		#region controls (created in initializeControls)
		private ContextMenu contextMenu1;
		#endregion

		#region fields
		/// <summary>The system's modes (gate to clearing).</summary>
		private readonly GlobalData globalData = new GlobalData();
		#endregion

		// ----------------------------------------------------------------
		private void initializeControls()
		{
			this.contextMenu1 = new ContextMenu();
			this.contextMenu1.MenuItems.Add(new MenuItem(this.btnEdit.Text, new EventHandler(this.btnEdit_Click)));
			this.contextMenu1.MenuItems.Add(new MenuItem("-"));
			this.contextMenu1.MenuItems.Add(new MenuItem(this.btnAdd.Text, new EventHandler(this.btnAdd_Click)));
			this.contextMenu1.MenuItems.Add(new MenuItem("-"));
			this.contextMenu1.MenuItems.Add(new MenuItem(this.btnDelete.Text, new EventHandler(this.btnDelete_Click)));
			this.gridData.ContextMenu = this.contextMenu1;
		}
	}
}

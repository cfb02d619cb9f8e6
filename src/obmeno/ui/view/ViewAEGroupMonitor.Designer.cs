using System;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;

namespace obmeno.ui.view
{
	public partial class ViewAEGroupMonitor
	{
		#region designer fields
		private System.ComponentModel.IContainer components;
		private UIGrid grid;
		private Timer timer;
		private UITaskAction tbRefresh;
		#endregion

		/// <summary>The grid of the AE groups (query ViewAEGroupMonitor.GetAEGroups) and the Refresh task.</summary>
		private void createControls()
		{
			this.components = new System.ComponentModel.Container();
			this.grid = new UIGrid();
			this.tbRefresh = new UITaskAction(this.components);
			this.grid.Name = "grid";
			this.grid.Dock = DockStyle.Fill;
			this.grid.gridAttribute.allowAddNew = false;
			this.grid.gridAttribute.allowDelete = false;
			this.grid.gridAttribute.allowEdit = false;
			this.grid.DataView.queryName = "ViewAEGroupMonitor.GetAEGroups";
			this.tbRefresh.imageName = "search.ico";
			this.tbRefresh.toolTipText = "=Btn.Refresh";
			this.tbRefresh.ActionPerformed += new EventHandler(this.tbRefresh_ActionPerformed);
			this.customTaskActions.actions.Add(this.tbRefresh);
			this.Controls.Add(this.grid);
		}
	}
}

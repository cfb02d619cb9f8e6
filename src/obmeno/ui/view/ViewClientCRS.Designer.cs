using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;

using Module = lib.ui.Module;

namespace obmeno.ui.view
{
	/// <summary>
	/// The controls of the client CRS records tab: the entity subtype box over the grid of the records,
	/// the page panel under it, and the tab's data module.
	/// </summary>
	public partial class ViewClientCRS
	{
		#region controls (created in initializeControls)
		private System.ComponentModel.IContainer components;
		private FlowLayoutPanel panelCriteria;
		internal ComboBox cbIndividual;
		internal UIPagePanel pagePanel;
		#endregion

		#region fields
		/// <summary>The data module of the client CRS upload.</summary>
		private Module ModuleUI;
		#endregion

		private void initializeControls()
		{
			this.components = new System.ComponentModel.Container();
			this.panelCriteria = new FlowLayoutPanel();
			this.cbIndividual = new ComboBox();
			this.pagePanel = new UIPagePanel();
			this.panelCriteria.Dock = DockStyle.Top;
			this.panelCriteria.AutoSize = true;
			this.cbIndividual.Name = "cbIndividual";
			this.cbIndividual.Width = 160;
			this.panelCriteria.Controls.Add(new Label() { Text = "Entity Subtype", AutoSize = true });
			this.panelCriteria.Controls.Add(this.cbIndividual);
			this.pagePanel.Name = "pagePanel";
			this.pagePanel.Dock = DockStyle.Bottom;
			this.Controls.Add(this.pagePanel);
			this.Controls.Add(this.panelCriteria);
			this.gridData.BringToFront();
		}

		/// <summary>The grid of the records: read only, whole rows selected.</summary>
		private void initializeGridControl()
		{
			this.gridData.ReadOnly = true;
			this.gridData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		/// <summary>The handlers of the tab's grid and of Add.</summary>
		private void registerEvents()
		{
			this.AddButtonClick += new lib.events.StateEventHandler(this.ViewClientCRS_AddButtonClick);
			this.gridData.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridData_CellValueChanged);
			this.gridData.DeletingRecords += new System.ComponentModel.CancelEventHandler(this.gridData_DeletingRecords);
			this.gridData.RecordsDeleted += new System.EventHandler(this.gridData_RecordsDeleted);
		}
	}
}

using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;

using Module = lib.ui.Module;

namespace obmeno.ui.view
{
	/// <summary>
	/// The controls of the CRS controlling persons tab: the keyword and client number boxes over the grid,
	/// the page panel under it, and the tab's data module.
	/// </summary>
	public partial class ViewCRSCP
	{
		#region controls (created in initializeControls)
		private System.ComponentModel.IContainer components;
		private FlowLayoutPanel panelCriteria;
		internal UITextBox txtCRSCPKeyword;
		internal ComboBox cbClientNumber;
		internal UIPagePanel pagePanel;
		#endregion

		#region fields
		/// <summary>The data module of the controlling persons.</summary>
		private Module ModuleUI;
		#endregion

		private void initializeControls()
		{
			this.components = new System.ComponentModel.Container();
			this.panelCriteria = new FlowLayoutPanel();
			this.txtCRSCPKeyword = new UITextBox();
			this.cbClientNumber = new ComboBox();
			this.pagePanel = new UIPagePanel();
			this.panelCriteria.Dock = DockStyle.Top;
			this.panelCriteria.AutoSize = true;
			this.txtCRSCPKeyword.Name = "txtCRSCPKeyword";
			this.txtCRSCPKeyword.Width = 160;
			this.cbClientNumber.Name = "cbClientNumber";
			this.cbClientNumber.Width = 120;
			this.panelCriteria.Controls.Add(new Label() { Text = "Keyword", AutoSize = true });
			this.panelCriteria.Controls.Add(this.txtCRSCPKeyword);
			this.panelCriteria.Controls.Add(new Label() { Text = "Client Number", AutoSize = true });
			this.panelCriteria.Controls.Add(this.cbClientNumber);
			this.pagePanel.Name = "pagePanel";
			this.pagePanel.Dock = DockStyle.Bottom;
			this.Controls.Add(this.pagePanel);
			this.Controls.Add(this.panelCriteria);
			this.gridData.BringToFront();
		}

		/// <summary>The handlers of the tab's grid and of Add.</summary>
		private void registerEvents()
		{
			this.AddButtonClick += new lib.events.StateEventHandler(this.ViewCRSCP_AddButtonClick);
			this.gridData.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridData_CellValueChanged);
			this.gridData.DeletingRecords += new System.ComponentModel.CancelEventHandler(this.gridData_DeletingRecords);
			this.gridData.RecordsDeleted += new System.EventHandler(this.gridData_RecordsDeleted);
		}
	}
}

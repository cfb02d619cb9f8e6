namespace obmeno.ui.view
{
	using System;
	using System.Windows.Forms;
	using lib.ui.control;

	// ======================================================================================================
	// ClassName	: ViewClientAccAuthPersonDetailInput (designer half)
	// Description	: The authorized person id of the account (with Browse) over the account's persons (gridEX1).
	// ======================================================================================================
	public partial class ViewClientAccAuthPersonDetailInput
	{
		#region controls (created in initializeControls)
		private FlowLayoutPanel panelFields;
		internal UIReferenceTextBox txtAuthID;
		internal Button btnBrowse;
		internal UIGrid gridEX1;
		#endregion

		// ----------------------------------------------------------------
		private void initializeControls()
		{
			this.panelFields = new FlowLayoutPanel();
			this.txtAuthID = new UIReferenceTextBox();
			this.btnBrowse = new Button();
			this.gridEX1 = new UIGrid();
			this.panelFields.AutoSize = true;
			this.panelFields.Dock = DockStyle.Top;
			this.txtAuthID.Name = "txtAuthID";
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.panelFields.Controls.Add(new Label() { Text = "Auth ID", AutoSize = true });
			this.panelFields.Controls.Add(this.txtAuthID);
			this.panelFields.Controls.Add(this.btnBrowse);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Dock = DockStyle.Fill;
			this.gridEX1.ReadOnly = true;
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.panelFields);
			this.gridEX1.BringToFront();
			this.dataRowHandler.bind("auth_id", this.txtAuthID);
			this.DataRowChanged += delegate (object sender, EventArgs e) { this.gridEX1.DataSource = this.tableData; this.gridEX1.inputView = this.OwnerView; };
		}
	}
}

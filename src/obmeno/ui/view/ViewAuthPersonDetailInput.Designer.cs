namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using lib.common;
	using lib.ui.control;

	// ======================================================================================================
	// ClassName	: ViewAuthPersonDetailInput (designer half)
	// Description	: The fields of an authorized person (id, name prefix, comment, decimal), the list of the
	//				  tab's persons (gridEX1) and the linked list (gridEX2), and the system's modes.
	// ======================================================================================================
	public partial class ViewAuthPersonDetailInput
	{
		#region controls (created in initializeControls)
		private TableLayoutPanel panelFields;
		internal UIReferenceTextBox txtAuthID;
		internal UIReferenceTextBox txtBenPrefix1;
		internal UITextBox txtComment;
		internal CheckBox cbxDecimal;
		internal UIGrid gridEX1;
		internal UIGrid gridEX2;
		#endregion

		#region fields
		/// <summary>The system's modes and the shared tables (CT mode, appDataSet).</summary>
		private readonly GlobalData globalData = new GlobalData();
		#endregion

		// ----------------------------------------------------------------
		private void initializeControls()
		{
			this.panelFields = new TableLayoutPanel();
			this.txtAuthID = new UIReferenceTextBox();
			this.txtBenPrefix1 = new UIReferenceTextBox();
			this.txtComment = new UITextBox();
			this.cbxDecimal = new CheckBox();
			this.gridEX1 = new UIGrid();
			this.gridEX2 = new UIGrid();
			this.panelFields.ColumnCount = 2;
			this.panelFields.AutoSize = true;
			this.panelFields.Dock = DockStyle.Top;
			this.txtAuthID.Name = "txtAuthID";
			this.txtBenPrefix1.Name = "txtBenPrefix1";
			this.txtComment.Name = "txtComment";
			this.txtComment.Width = 300;
			this.cbxDecimal.Name = "cbxDecimal";
			this.cbxDecimal.Text = "Decimal";
			this.panelFields.Controls.Add(new Label() { Text = "Auth ID", AutoSize = true });
			this.panelFields.Controls.Add(this.txtAuthID);
			this.panelFields.Controls.Add(new Label() { Text = "Prefix", AutoSize = true });
			this.panelFields.Controls.Add(this.txtBenPrefix1);
			this.panelFields.Controls.Add(new Label() { Text = "Comment", AutoSize = true });
			this.panelFields.Controls.Add(this.txtComment);
			this.panelFields.Controls.Add(new Label());
			this.panelFields.Controls.Add(this.cbxDecimal);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Dock = DockStyle.Fill;
			this.gridEX1.ReadOnly = true;
			this.gridEX2.Name = "gridEX2";
			this.gridEX2.Dock = DockStyle.Bottom;
			this.gridEX2.Height = 60;
			this.gridEX2.ReadOnly = true;
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.gridEX2);
			this.Controls.Add(this.panelFields);
			this.gridEX1.BringToFront();
			this.dataRowHandler.bind("auth_id", this.txtAuthID);
			this.dataRowHandler.bind("prefix_code", this.txtBenPrefix1);
			this.dataRowHandler.bind("comment", this.txtComment);
			this.DataRowChanged += delegate (object sender, EventArgs e) { this.gridEX1.DataSource = this.tableData; };
		}
	}
}

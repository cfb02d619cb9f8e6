using System;
using System.Windows.Forms;
using lib.common;
using lib.ui.control;

namespace obmeno.ui.view
{
	public partial class ViewChargeDetail
	{
		#region designer fields
		private UILabel lblTranType;
		private UIWinCombo cmbTranType;
		private UIButton btnAdd;
		private UIButton btnDelete;
		private UIGrid gridEX1;
		private FlowLayoutPanel panelTop;
		private readonly GlobalData globalData = new GlobalData();
		private readonly BusInfo businfo = new BusInfo();
		#endregion

		/// <summary>The transaction type, the Add and Delete buttons above the grid of the charges.</summary>
		private void createControls()
		{
			this.lblTranType = new UILabel();
			this.cmbTranType = new UIWinCombo();
			this.btnAdd = new UIButton();
			this.btnDelete = new UIButton();
			this.gridEX1 = new UIGrid();
			this.panelTop = new FlowLayoutPanel();
			this.lblTranType.Text = "Charge Type";
			this.lblTranType.AutoSize = true;
			this.cmbTranType.Name = "cmbTranType";
			this.cmbTranType.lookupKey = "CHARGE_TRANTYPE";
			this.cmbTranType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "Add";
			this.btnAdd.Enabled = false;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.panelTop.Dock = DockStyle.Top;
			this.panelTop.Height = 32;
			this.panelTop.Controls.AddRange(new Control[] { this.lblTranType, this.cmbTranType, this.btnAdd, this.btnDelete });
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Dock = DockStyle.Fill;
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.panelTop);
		}
	}
}

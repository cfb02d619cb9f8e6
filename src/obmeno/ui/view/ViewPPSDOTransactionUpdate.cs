/*
 * Edit form for one PPS DO transaction, opened from the transaction list; saving asks for
 * confirmation, shows an info message and closes the hosting dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lib;
using lib.dde;
using lib.model;
using lib.ui.form;
using mts.model;

namespace obmeno.ui.view
{
	public partial class ViewPPSDOTransactionUpdate : UIFunctionFormView
	{
		public ViewPPSDOTransactionUpdate()
		{
			InitializeComponent();
		}

		public ViewPPSDOTransactionUpdate(DataRow a_row)
        {

		}

		public override void initializeUI()
		{

		}

		private void txtRefNo_TextChanged(object sender, EventArgs e)
		{

		}

		private void txtCacc_TextChanged(object sender, EventArgs e)
		{

		}

		private void ViewPPSDOTransactionUpdate_Load(object sender, EventArgs e)
		{

		}

		private void cmbStatusCode_Click(object sender, EventArgs e)
		{

		}

		private void uiLabel4_Click(object sender, EventArgs e)
		{

		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (Global.confirm("K74961") == DialogResult.Yes)
			{
				lib.ui.UiFunc.showInfoMsg("K51401");
				Control parent = this.Parent;
				Form dlg = null;

				// Walks up the parent chain to the nearest Form, since the view sits inside a
				// dialog. If no Form is found, the message still shows but nothing closes.
				while (parent != null)
				{
					if (parent is Form)
					{
						dlg = parent as Form;
						dlg.DialogResult = DialogResult.OK;
						dlg.Close();
						break;
					}

					parent = parent.Parent;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
		}
		#endregion
	}
}

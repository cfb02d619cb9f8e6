using System;
using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.ui.view
{
	public partial class ViewPPSDOTransaction
	{
		#region designer fields
		private System.ComponentModel.IContainer components = null;
		private UICheckBox cbRefNo = new UICheckBox();
		private UITextBox txtPPSReference_no = new UITextBox();
		private UICheckBox cbCacc = new UICheckBox();
		private UITextBox txtClientAcc = new UITextBox();
		private UICheckBox cbMerchant = new UICheckBox();
		private UITextBox txtMerchantId = new UITextBox();
		private UICheckBox cbStatus = new UICheckBox();
		private ComboBox cmbStatusCode = new ComboBox();
		private UICheckBox cbRes = new UICheckBox();
		private ComboBox cmbResCode = new ComboBox();
		private UICheckBox cbDate = new UICheckBox();
		private UIDateTimePicker uiDateTimePicker1 = new UIDateTimePicker();
		private UIDateTimePicker uiDateTimePicker2 = new UIDateTimePicker();
		private UICheckBox cbUpdate = new UICheckBox();
		private UIButton btnRefresh = new UIButton();
		private UIButton btnClear = new UIButton();
		/// <summary>The PPS transactions found.</summary>
		private UIGrid2 gridPPS = new UIGrid2();
		#endregion

		/// <summary>The filters (a check box each, then its value) in a row above the list; the first search runs when the screen shows.</summary>
		public override void initializeUIForm()
		{
			FlowLayoutPanel l_filters = new FlowLayoutPanel();
			l_filters.Dock = DockStyle.Top;
			l_filters.AutoSize = true;
			addFilter(l_filters, cbRefNo, "Reference No", txtPPSReference_no);
			addFilter(l_filters, cbCacc, "Client Acc", txtClientAcc);
			addFilter(l_filters, cbMerchant, "Merchant", txtMerchantId);
			addFilter(l_filters, cbStatus, "Status", cmbStatusCode);
			addFilter(l_filters, cbRes, "Response", cmbResCode);
			addFilter(l_filters, cbDate, "Tx Date", uiDateTimePicker1);
			l_filters.Controls.Add(uiDateTimePicker2);
			cbUpdate.Text = "Update";
			cbUpdate.AutoSize = true;
			l_filters.Controls.Add(cbUpdate);
			btnRefresh.Text = "Refresh";
			btnClear.Text = "Clear";
			l_filters.Controls.Add(btnRefresh);
			l_filters.Controls.Add(btnClear);
			txtPPSReference_no.Enabled = txtClientAcc.Enabled = txtMerchantId.Enabled = false;
			foreach (UICheckBox l_check in new UICheckBox[] { cbRefNo, cbCacc, cbMerchant })
			{
				l_check.Click += new EventHandler(cbEnabled_Click);
			}
			btnRefresh.Click += new EventHandler(btnRefresh_Click);
			btnClear.Click += new EventHandler(btnClear_Click);
			gridPPS.Dock = DockStyle.Fill;
			gridPPS.Click += new EventHandler(gridPPS_Click);
			gridPPS.MouseDoubleClick += new MouseEventHandler(gridPPS_MouseDoubleClick);
			gridPPS.RowClick += new MouseEventHandler(gridPPS_RowClick);
			gridPPS.PaintCell += gridPPS_PaintCell;
			Controls.Add(gridPPS);
			Controls.Add(l_filters);
			Load += new EventHandler(viewPPSDOTransaction_Load);
			base.initializeUIForm();
		}

		private static void addFilter(FlowLayoutPanel a_panel, CheckBox a_check, string a_text, Control a_value)
		{
			a_check.Text = a_text;
			a_check.AutoSize = true;
			a_panel.Controls.Add(a_check);
			a_panel.Controls.Add(a_value);
		}
	}
}

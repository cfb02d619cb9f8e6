/*
 * Button strip view holding five buttons in one row: Preview, Print, Select All, Deselect All and
 * Exit. The constructor builds the buttons in InitializeComponent and then attaches a Click
 * handler to each one. ShowDialog here takes an owning window and a DataTable of accounts.
 */
using System;
using System.Data;

using lib.ui;
using lib.core;
using lib.util;
using lib.client;
using lib.ui.control;
using lib.info;

namespace obmeno.ui.client
{
	public partial class ViewClientAccPrintWELREVIA : UIView
	{
		public ViewClientAccPrintWELREVIA()
		{
			// Must run before the handler wiring below, because the button fields stay null until
			// InitializeComponent creates them.
			InitializeComponent();

			btnPreview.Click += new EventHandler(btnPreview_Click);
			btnPrint.Click += new EventHandler(btnPrint_Click);
			btnExit.Click += new EventHandler(btnExit_Click);
			btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
			btnDeselectAll.Click += new EventHandler(btnDeselectAll_Click);
		}

		#region - Class -
		public void setClientInfo(DataTable a_acc_table)
		{
		}

		public new System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window a_window, DataTable a_acc_table)
		{
			return System.Windows.Forms.DialogResult.None;
		}

		private UIActiveReport mergeReport(UIActiveReport a_master_report, string a_acc_prefix, DataTable a_table, string a_report_key, UICheckBox a_checkbox)
		{
			return null;
		}

		private string trimChar(string a_value, int a_len)
		{
			return null;
		}

		private UIActiveReport getPrintReport()
		{
			return null;
		}

		private void btnPreview_Click(object sender, EventArgs e)
		{
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
		}

		private void btnDeselectAll_Click(object sender, EventArgs e)
		{
		}

		private void setSelected(bool a_selected)
		{
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each button is created in InitializeComponent and wired to its Click handler in the
		/// constructor.
		/// </summary>
		private UIButton btnPreview;
		private UIButton btnPrint;
		private UIButton btnSelectAll;
		private UIButton btnDeselectAll;
		private UIButton btnExit;

		/// <summary>
		/// Each button is 85 wide with 6 pixels between buttons, so each X is the previous X plus
		/// 91: 8, 99, 190, 281, 372. The view's width of 463 is 372 + 85 + 6, and its height of 39
		/// is 8 + 23 + 8.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnPreview = new UIButton();
			this.btnPrint = new UIButton();
			this.btnSelectAll = new UIButton();
			this.btnDeselectAll = new UIButton();
			this.btnExit = new UIButton();
			this.SuspendLayout();
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(8, 8);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(85, 23);
			this.btnPreview.Text = "Preview";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(99, 8);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(85, 23);
			this.btnPrint.Text = "Print";
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(190, 8);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(85, 23);
			this.btnSelectAll.Text = "Select All";
			// 
			// btnDeselectAll
			// 
			this.btnDeselectAll.Location = new System.Drawing.Point(281, 8);
			this.btnDeselectAll.Name = "btnDeselectAll";
			this.btnDeselectAll.Size = new System.Drawing.Size(85, 23);
			this.btnDeselectAll.Text = "Deselect All";
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(372, 8);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(85, 23);
			this.btnExit.Text = "Exit";
			// 
			// ViewClientAccPrintWELREVIA
			// 
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnDeselectAll);
			this.Controls.Add(this.btnExit);
			this.Name = "ViewClientAccPrintWELREVIA";
			this.Size = new System.Drawing.Size(463, 39);
			this.ResumeLayout(false);
		}
	}
}

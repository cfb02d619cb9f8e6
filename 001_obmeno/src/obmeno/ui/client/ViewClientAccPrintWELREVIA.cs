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
		/// <summary>
		/// Screen for printing account forms. It takes the account rows as a DataTable and lets the
		/// user pick which forms to include with check boxes.
		/// </summary>
		public ViewClientAccPrintWELREVIA()
		{
			InitializeComponent();

			btnPreview.Click += new EventHandler(btnPreview_Click);
			btnPrint.Click += new EventHandler(btnPrint_Click);
			btnExit.Click += new EventHandler(btnExit_Click);
			// Select All and Deselect All each have their own handler, and both handlers sit
			// beside setSelected.
			btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
			btnDeselectAll.Click += new EventHandler(btnDeselectAll_Click);
		}

		#region - Class -
		public void setClientInfo(DataTable a_acc_table)
		{
		}

		/// <summary>
		/// The keyword new hides the base ShowDialog, so only callers holding this exact type reach
		/// the overload that takes the account table.
		/// </summary>
		public new System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window a_window, DataTable a_acc_table)
		{
			return System.Windows.Forms.DialogResult.None;
		}

		/// <summary>
		/// Takes a master report, an account prefix, a table, a report key and the check box that
		/// governs that report.
		/// </summary>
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

		private void InitializeComponent()
		{
		}
	}
}

/*
 * A form view on UIFunctionFormView with an overridden initializeUI hook, one click handler of the
 * WinForms (object, EventArgs) shape, and a Dispose that forwards to the base class.
 */
using System;
using System.Windows.Forms;
using lib.ui;
using lib.ui.form;

namespace obmeno.ui.client
{
	public class TALLEDEXViewExportTradeSummary : UIFunctionFormView
	{
		public TALLEDEXViewExportTradeSummary()
		{
		}

		public override void initializeUI()
		{
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
	}
}

/*
 * Cancel screen that reuses the amend form's retrieval, update and cancel behaviour, only giving
 * the form its own name.
 */
using System.Windows.Forms;
using lib.core;
using lib.ui.form;
using lib.ui;
using lib.common;
using obmeno.order;
using lib.core.service;
using obmeno.datasource;

namespace obmeno.ui
{
	public class ViewBondOrderCancel : ViewBondOrderAmend
	{
		public ViewBondOrderCancel()
			: base()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Name = "ViewBondOrderCancel";
			this.ResumeLayout(false);
		}
	}
}

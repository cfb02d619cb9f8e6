/*
 * Declares part of a UIView-derived input form whose OK and Cancel click handlers share one rule:
 * DialogResult becomes OK only when the sender is btnOK, and Cancel for any other button. The
 * product id, product code and exchange code getters return null as shown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using obmeno.common;
using obmeno.common.util;

using lib.ui;
using lib.ui.control;

namespace obmeno.ui.sp
{
	public partial class ViewSPSelectProductInput : UIView
	{
		public ViewSPSelectProductInput()
		{
			InitializeComponent();
		}

		public override void initializeUI()
		{
		}

		private void btnOK_Click(Object sender,EventArgs e)
		{
			Debug.Assert(sender is Button);
			// Both handlers test the sender the same way, so either handler wired to either button
			// still gives OK for btnOK and Cancel otherwise.
			if(sender == btnOK) {
				this.DialogResult = DialogResult.OK;
			}
			else {
				this.DialogResult = DialogResult.Cancel;
			}
		}

		private void btnCancel_Click(Object sender,EventArgs e)
		{
			Debug.Assert(sender is Button);
			if(sender == btnOK) {
				this.DialogResult = DialogResult.OK;
			}
			else {
				this.DialogResult = DialogResult.Cancel;
			}
		}

		private void btnShowTree_Click(Object sender,EventArgs e)
		{
		}

		private void debugOut(Object a_msg,params Object[] a_param)
		{
		}

		public void setProductId(String a_product_id)
		{
		}

		public String getProductId()
		{
			return(null);
		}

		public String getProductCode()
		{
			return(null);
		}

		public String getExchangeCode()
		{
			return(null);
		}

		protected override void Dispose(Boolean disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
	}
}

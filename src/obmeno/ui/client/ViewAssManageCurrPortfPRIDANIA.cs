/*
 * A form view on UIFunctionFormView with a public setClientAcc entry point that takes a client
 * account code string. It also has handlers for a clear action, a find button, key presses, a
 * client search callback and grid row clicks. findCurrentCaccId and doFind are protected, so
 * derived views can call them. showView takes an account id, a product id and a product name.
 */
using System;
using System.Windows.Forms;
using lib.util;
using lib.core;
using lib.data;
using lib.cmm;
using lib.ui;
using lib.ui.appform;
using lib.ui.form;
using lib.dialog;
using obmeno.pricefeed;
using obmeno.ui.Exp.Common;
using Janus.Windows.GridEX;

namespace obmeno.ui.client
{
	public class ViewAssManageCurrPortfPRIDANIA : UIFunctionFormView
	{
		public ViewAssManageCurrPortfPRIDANIA()
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		public void setClientAcc(string a_client_acc_code)
		{
		}

		private void taskClear_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// KeyEventArgs carries the pressed key and modifier state, and setting its Handled flag
		/// stops further processing of that key.
		/// </summary>
		private void txtCacc_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void txtCacc_ClientSearchCallback()
		{
		}

		private void preDoFind()
		{
		}

		protected string findCurrentCaccId()
		{
			return null;
		}

		protected void doFind()
		{
		}

		private void retrieveData()
		{
		}

		/// <summary>
		/// The params array lets callers pass any number of format arguments; with none, it
		/// receives an empty array.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private void refreshSummary()
		{
		}

		/// <summary>
		/// It receives MouseEventArgs rather than plain EventArgs, so the button and click position
		/// are available to it.
		/// </summary>
		private void gridPortfolio_RowClick(object sender, MouseEventArgs e)
		{
		}

		private void showView(string a_cacc_id, string a_product_id, string a_product_name)
		{
		}
	}
}

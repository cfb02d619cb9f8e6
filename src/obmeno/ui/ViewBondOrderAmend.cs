/*
 * Form for amending or cancelling one bond order. Leaving the order number box loads the order
 * through retrieveBondOrder, which fills m_order and the nominal and price boxes, and the amount
 * box is recomputed whenever either of those changes. Update and Cancel both go through
 * updateBondOrder, which requires a loaded order still in status N, writes the changes in one
 * transaction and reloads the order. Failures surface as exceptions thrown from the event
 * handlers.
 */
using System;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using lib.ui.control;
using lib.common;
using obmeno.order;
using lib.core.service;
using obmeno.datasource;

namespace obmeno.ui
{
	public partial class ViewBondOrderAmend : UIFunctionFormView
	{
		public ViewBondOrderAmend()
		{
			InitializeComponent();
		}

		public ViewBondOrderAmend(int a_X, int a_Y)
			: this()
		{
			this.X_Pos = a_X;
			this.Y_Pos = a_Y;
		}

		public int X_Pos { get; set; }

		public int Y_Pos { get; set; }

		/// <summary>
		/// broadcast_sender is closed only when disposing and components is non-null, since its
		/// check sits inside that branch.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				if (broadcast_sender != null)
				{
					broadcast_sender.close();
				}
			}
			base.Dispose(disposing);
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			if (a_param.Length == 0)
				Console.WriteLine("[ViewBondOrderAmend] " + a_msg);
			else
				Console.WriteLine("[ViewBondOrderAmend] " + a_msg, a_param);
		}

		/// <summary>The order being amended or cancelled, as retrieved.</summary>
		private System.Data.DataRow m_order;

		/// <summary>The order number retrieved last, found or not (the form's close validates the box again).</summary>
		private string m_tranId;

		/// <summary>
		/// Retrieves the bond order a_tran_id (the named query ViewBondOrderAmend.GetBondOrder) and shows its nominal and price.
		/// </summary>
		public void retrieveBondOrder(string a_tran_id)
		{
			// m_tranId is set before the lookup, so a number that finds nothing is not queried
			// again on the next validation unless the text changes.
			m_tranId = a_tran_id;
			lib.data.ParameterRow l_conditions = new lib.data.ParameterRow();
			l_conditions.addParameter("tran_id", a_tran_id);
			System.Data.DataTable l_orders = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewBondOrderAmend.GetBondOrder", l_conditions);
			// With no matching row the previous order is dropped, so Update and Cancel refuse to
			// act until a valid number is loaded.
			if (l_orders.Rows.Count == 0)
			{
				m_order = null;
				throw new lib.exception.AppException("Error.RecordNotFound", a_tran_id);
			}
			// If the query returns several rows, only the first is used.
			m_order = l_orders.Rows[0];
			txtQty.data_value = m_order["qty"];
			txtPrice.data_value = m_order["price"];
		}

		private void txtOrderNo_Validated(object sender, EventArgs e)
		{
			// Blank input and a number equal to the last one retrieved are skipped; for example "
			// 123 " after "123" trims to the same value and causes no query.
			if (txtOrderNo.Text.Trim().Length > 0 && txtOrderNo.Text.Trim() != m_tranId)
			{
				retrieveBondOrder(txtOrderNo.Text.Trim());
			}
		}

		/// <summary>
		/// Writes a_changes to the order retrieved (statement BondOrder.Update), which must still be new (N), and
		/// retrieves it again.
		/// </summary>
		private void updateBondOrder(lib.data.ParameterRow a_changes)
		{
			if (m_order == null)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Order No");
			}
			// Any status other than N raises InvalidOrderActionException with the form name and
			// the current status, so filled or cancelled orders stay untouched.
			if (Convert.ToString(m_order["ord_status"]) != "N")
			{
				throw new obmeno.exception.InvalidOrderActionException(this.Name, Convert.ToString(m_order["ord_status"]));
			}
			// The key and timestamp are added to the caller's parameter row, so the row passed in
			// is changed.
			a_changes.addParameter("tran_id", m_order["tran_id"]);
			a_changes.addParameter("ts_update_time", DateTime.Now);
			lib.data.Transaction l_tran = new lib.data.Transaction();
			l_tran.addSqlStatement("BondOrder.Update", a_changes);
			lib.info.ClientInfo.CurrentDBEngine.executeTransaction(l_tran);
			// Reloading refreshes m_order and the boxes with the stored values, including the new
			// status after a cancel.
			retrieveBondOrder(Convert.ToString(m_order["tran_id"]));
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			// Nominal and price must both be present and above zero; either failure is reported as
			// a missing nominal.
			if (txtQty.data_value == null || txtPrice.data_value == null || Convert.ToDecimal(txtQty.data_value) <= 0 || Convert.ToDecimal(txtPrice.data_value) <= 0)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Nominal");
			}
			lib.data.ParameterRow l_changes = new lib.data.ParameterRow();
			l_changes.addParameter("qty", Convert.ToDecimal(txtQty.data_value));
			l_changes.addParameter("price", Convert.ToDecimal(txtPrice.data_value));
			// Gross and net amounts both come from the computed amount box, so they are written
			// equal.
			l_changes.addParameter("gross_amount", Convert.ToDecimal(txtAmount.data_value));
			l_changes.addParameter("net_amt", Convert.ToDecimal(txtAmount.data_value));
			updateBondOrder(l_changes);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			lib.data.ParameterRow l_changes = new lib.data.ParameterRow();
			// Cancel changes only the status to X; nominal and price stay as stored.
			l_changes.addParameter("ord_status", "X");
			updateBondOrder(l_changes);
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			// as on the fund order amend screen, Exit closes the screen
			this.Close();
		}

		/// <summary>
		/// Each edit of price or nominal recomputes the amount at once.
		/// </summary>
		private void txtPrice_TextChanged(object sender, EventArgs e)
		{
			calculateAmount();
		}

		private void txtQty_TextChanged(object sender, EventArgs e)
		{
			calculateAmount();
		}

		private void calculateAmount()
		{
			// Amount is nominal times price divided by 100, so price is per 100 of nominal:
			// nominal 50000 at price 98.5 gives 49250. The nominal passes through Convert.ToInt32
			// first, and a missing value in either box clears the amount.
			if (txtPrice.data_value != null && txtQty.data_value != null)
				txtAmount.data_value = Convert.ToInt32(txtQty.data_value) * Convert.ToDouble(txtPrice.data_value) / 100;
			else
				txtAmount.data_value = null;
		}
	}
}

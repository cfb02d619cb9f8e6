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

		/// <summary>
		/// The position is only stored here; nothing in this class reads it.
		/// </summary>
		public ViewBondOrderAmend(int a_X, int a_Y)
			: this()
		{
			this.X_Pos = a_X;
			this.Y_Pos = a_Y;
		}

		public int X_Pos { get; set; }

		public int Y_Pos { get; set; }

		/// <summary>
		/// The broadcast sender is closed only when components exist, so a form without designer
		/// components leaves it open.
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

		private void btnUpdate_Click(object sender, EventArgs e)
		{

		}

		private void btnCancel_Click(object sender, EventArgs e)
		{

		}

		private void btnExit_Click(object sender, EventArgs e)
		{

		}

		private void txtPrice_TextChanged(object sender, EventArgs e)
		{
			calculateAmount();
		}

		private void txtQty_TextChanged(object sender, EventArgs e)
		{
			calculateAmount();
		}

		/// <summary>
		/// Amount is quantity times price divided by 100, price being taken per 100 of face value:
		/// 5000 at 98.5 gives 4925. Either field empty clears the amount.
		/// </summary>
		private void calculateAmount()
		{
			if (txtPrice.data_value != null && txtQty.data_value != null)
				txtAmount.data_value = Convert.ToInt32(txtQty.data_value) * Convert.ToDouble(txtPrice.data_value) / 100;
			else
				txtAmount.data_value = null;
		}
	}
}

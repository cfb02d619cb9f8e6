/*
 * Form that gathers bond order entries into the embedded confirmation view's orders list and hides
 * itself when OK is pressed. Callers add entries through setOrder, and initializeUI prepares the
 * embedded view before the base form's own setup.
 */
using System;
using System.Windows.Forms;
using lib.core;
using lib.common;
using obmeno.order;
using lib.ui.form;
using lib.ui.control;
using lib.ui;
using lib.core.service;

namespace obmeno.ui
{
	public partial class ViewBondConfirmation : UIFunctionFormView
	{
		public ViewBondConfirmation()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the designer layout exists before the
		/// coordinates are stored.
		/// </summary>
		public ViewBondConfirmation(int a_X, int a_Y)
			: this()
		{
			this.X_Pos = a_X;
			this.Y_Pos = a_Y;
		}

		public int X_Pos { get; set; }

		public int Y_Pos { get; set; }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void ViewOrderInputConfirmation_Load(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// With no extra arguments the message is concatenated as is, so braces in it are not read
		/// as format placeholders.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			if (a_param.Length == 0)
				Console.WriteLine("[ViewOrderInputConfirmation] " + a_msg);
			else
				Console.WriteLine("[ViewOrderInputConfirmation] " + a_msg, a_param);
		}

		public void setOrder(BondInputInfo a_order)
		{
			// The is test is false for null, so a null order adds nothing to the list.
			if (a_order is BondInputInfo)
				viewConfirmation.orders.Add(a_order);
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			// Hide keeps this form instance and the orders already added; Close on a modeless form
			// would dispose it.
			this.Hide();
		}

		public override void initializeUI()
		{
			viewConfirmation.initializeUI();
			base.initializeUI();
		}
	}
}

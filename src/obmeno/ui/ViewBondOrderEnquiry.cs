/*
 * Bond order enquiry form that builds its designer layout, can record a screen position, and on
 * dispose releases its components and broadcast sender.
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
	public partial class ViewBondOrderEnquiry : UIFunctionFormView
	{
		public ViewBondOrderEnquiry()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		public ViewBondOrderEnquiry(int a_X, int a_Y)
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
				// The sender is closed only when components is non-null, since this check sits
				// inside that branch.
				if (broadcast_sender != null)
				{
					broadcast_sender.close();
				}
			}
			base.Dispose(disposing);
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			// Passing the message alone when there are no arguments keeps braces in it from being
			// parsed as format placeholders.
			if (a_param.Length == 0)
				Console.WriteLine("[ViewBondOrderEnquiry] " + a_msg);
			else
				Console.WriteLine("[ViewBondOrderEnquiry] " + a_msg, a_param);
		}
	}
}

/*
 * A dialog view for order confirmation that opens at a screen position chosen by the caller. The
 * (int, int) constructor stores X_Pos and Y_Pos, and ShowDialog places the window there before
 * showing it modally. Every result other than OK is reported as Cancel.
 */
using lib.ui.form;
using obmeno.order;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace obmeno.ui
{
	public class ViewOrderInputSmallConfirmation : UIFunctionFormView
	{
		public int X_Pos
		{
			get;
			set;
		}

		public int Y_Pos
		{
			get;
			set;
		}
		public ViewOrderInputSmallConfirmation()
		{
		}


        /// <summary>
        /// Chains to the parameterless constructor first, so its setup runs before the position is
        /// stored.
        /// </summary>
        public ViewOrderInputSmallConfirmation(int a_X, int a_Y) : this()
		{
			this.X_Pos = a_X;
			this.Y_Pos = a_Y;
		}



		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		private void ViewOrderInputSmallConfirmation_Load(object sender, EventArgs e)
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			string str = string.Concat("", a_msg);
			if (a_param.Length != 0)
			{
				str = string.Format(str, a_param);
			}
			Trace.WriteLine(str);
		}

		public void setOrder(DSOrders a_order)
		{
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
		}

		public override void initializeUI()
		{
		
		}

		public override DialogResult ShowDialog(IWin32Window a_window)
		{
			DialogResult dialogResult;
			// A manual start position is required; otherwise Windows Forms ignores Location and
			// chooses the placement itself.
			this.StartPosition = FormStartPosition.Manual;
			this.Location = new Point(this.X_Pos, this.Y_Pos);
			// For example, a dialog closed with Abort, No or None reports Cancel to the caller.
			if (base.ShowDialog(a_window) != DialogResult.OK)
			{
				dialogResult = DialogResult.Cancel;
			}
			else
			{
				dialogResult = DialogResult.OK;
			}
			return dialogResult;
		}
	}
}

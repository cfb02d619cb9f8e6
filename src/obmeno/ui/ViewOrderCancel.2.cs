/*
 * Reuses the order-amend form for cancelling by hiding the price, quantity, update and
 * advanced-setting buttons, moving the cancel button and titling the window from a message key.
 */
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using lib.info;
using lib.util;
using System.ComponentModel;

namespace obmeno.ui
{
	public class ViewOrderCancel : ViewOrderAmend
	{
		private IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderCancel()
		{
			// Layout adjustments run before the visibility helper and title, so those two calls
			// act on the adjusted form.
			this.InitializeComponent();
			lib.util.Library.setControlsVisible(this, "CANCEL", false);
			this.Text = lib.info.ClientInfo.msg("Btn.CancelOrder");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Base disposal runs even when no components container was created.
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(410, 165);
			this.btnUpdate.Size = new System.Drawing.Size(100, 28);
			this.btnUpdate.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(310, 219);
			this.btnCancel.Size = new System.Drawing.Size(132, 30);
			// 
			// btnPriceSel
			// 
			this.btnPriceSel.Visible = false;
			// 
			// btnQtySel
			// 
			this.btnQtySel.Visible = false;
			// 
			// btnAdvSetting
			// 
			this.btnAdvSetting.Visible = false;
			this.btnPriceDown1.Visible = false;
			this.btnPriceUp1.Visible = false;
			this.btnQtyDown1.Visible = false;
			this.btnQtyUp1.Visible = false;

			// 
			// ViewOrderCancel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "ViewOrderCancel";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

/*
 * Extends the shortcut help view with two lock-key rows. Its own InitializeComponent runs after
 * the base constructor's, moves OK lower and enlarges the view to fit them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.control;
using obmeno.control;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputVELTEVEL9Help.
	/// </summary>
	public class ViewOrderInputVELTEVEL9Help : ViewOrderInputVELTEVEL2Help
	{
		private UILabel lblLockCacc;
		private UIShortcutKeyEdit keyLockCacc;
		private UIShortcutKeyEdit keyLockType;
		private UILabel lblLockType;

		public ViewOrderInputVELTEVEL9Help() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblLockCacc = new lib.ui.control.UILabel();
			this.keyLockCacc = new lib.ui.control.UIShortcutKeyEdit();
			this.keyLockType = new lib.ui.control.UIShortcutKeyEdit();
			this.lblLockType = new lib.ui.control.UILabel();
			
			this.SuspendLayout();
			// 
			// lblLockCacc
			// 
			this.lblLockCacc.Location = new System.Drawing.Point(48, 518);
			this.lblLockCacc.Name = "lblLockCacc";
			this.lblLockCacc.Size = new System.Drawing.Size(176, 24);
			this.lblLockCacc.Text = "Client Number Lock :";

			// 
			// lblLockType
			// 
			this.lblLockType.Location = new System.Drawing.Point(48, 548);
			this.lblLockType.Name = "lblLockType";
			this.lblLockType.Size = new System.Drawing.Size(176, 24);
			this.lblLockType.Text = "Order Type Lock :";

			// 
			// keyLockCacc
			// 
			this.keyLockCacc.Location = new System.Drawing.Point(232, 518);
			this.keyLockCacc.Name = "keyLockCacc";
			this.keyLockCacc.Size = new System.Drawing.Size(200, 24);
			// 
			// keyLockType
			// 
			this.keyLockType.Location = new System.Drawing.Point(232, 548);
			this.keyLockType.Name = "keyLockType";
			this.keyLockType.Size = new System.Drawing.Size(200, 24);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(472, 630);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// ViewOrderInputVELTEVEL9Help
			// 
			this.Controls.Add(this.lblLockCacc);
			this.Controls.Add(this.lblLockType);
			this.Controls.Add(this.keyLockCacc);
			this.Controls.Add(this.keyLockType);
			this.Size = new System.Drawing.Size(560, 700);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Only delegates to the base, so keyLockCacc and keyLockType are left unset.
		/// </summary>
		public new void setShortcutKeys(OrderInputShortcutKeys a_keys)
		{
			base.setShortcutKeys(a_keys);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.canceled = false;
		}
	}
}

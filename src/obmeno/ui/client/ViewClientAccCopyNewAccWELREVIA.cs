/*
 * Lays out a message label, AE and handling-staff text boxes, and OK and Cancel buttons, then
 * wires both buttons' Click events once InitializeComponent has created them. OK and Cancel carry
 * the DialogResult values OK and Cancel.
 */
using System;

using lib.ui;
using lib.client;
using lib.core;
using lib.util;
using lib.ui.control;

namespace obmeno.ui.client
{
	public partial class ViewClientAccCopyNewAccWELREVIA : UIView
	{
		/// <summary>
		/// Screen for copying an account into a new account; it offers OK and Cancel only, with no
		/// preview.
		/// </summary>
		public ViewClientAccCopyNewAccWELREVIA()
			: base()
		{
			// This runs first so that btnOK and btnCancel exist before they are wired.
			InitializeComponent();

			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
		}

		#region - Class -
		private void btnOK_Click(object sender, EventArgs e)
		{
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private UIButton btnOK;
		private UIButton btnCancel;
		/// <summary>
		/// Unlike the buttons and labels, this label and the two text boxes are public, so outside
		/// code can set or read them.
		/// </summary>
		public UILabel lblMsg;
		public UITextBox txtAE;
		public UITextBox txtHandledBy;
		private UILabel lblAE;
		private UILabel lblHandledBy;

		private void InitializeComponent()
		{
			this.lblMsg = new UILabel();
			this.lblAE = new UILabel();
			this.txtAE = new UITextBox();
			this.lblHandledBy = new UILabel();
			this.txtHandledBy = new UITextBox();
			this.btnOK = new UIButton();
			this.btnCancel = new UIButton();
			this.SuspendLayout();
			// 
			// lblMsg
			// 
			this.lblMsg.Location = new System.Drawing.Point(8, 8);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(360, 20);
			// 
			// lblAE
			// 
			this.lblAE.Location = new System.Drawing.Point(8, 36);
			this.lblAE.Name = "lblAE";
			this.lblAE.Size = new System.Drawing.Size(100, 20);
			this.lblAE.Text = "AE";
			// 
			// txtAE
			// 
			this.txtAE.Location = new System.Drawing.Point(112, 36);
			this.txtAE.Name = "txtAE";
			this.txtAE.Size = new System.Drawing.Size(120, 20);
			// 
			// lblHandledBy
			// 
			this.lblHandledBy.Location = new System.Drawing.Point(8, 62);
			this.lblHandledBy.Name = "lblHandledBy";
			this.lblHandledBy.Size = new System.Drawing.Size(100, 20);
			this.lblHandledBy.Text = "Handling Staff";
			// 
			// txtHandledBy
			// 
			this.txtHandledBy.Location = new System.Drawing.Point(112, 62);
			this.txtHandledBy.Name = "txtHandledBy";
			this.txtHandledBy.Size = new System.Drawing.Size(120, 20);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(112, 92);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(193, 92);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// ViewClientAccCopyNewAccWELREVIA
			// 
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.lblAE);
			this.Controls.Add(this.txtAE);
			this.Controls.Add(this.lblHandledBy);
			this.Controls.Add(this.txtHandledBy);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "ViewClientAccCopyNewAccWELREVIA";
			this.Size = new System.Drawing.Size(376, 123);
			this.ResumeLayout(false);
		}
	}
}

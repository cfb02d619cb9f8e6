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

		private void InitializeComponent()
		{
			this.lblMsg = new lib.ui.control.UILabel();
			this.lblAE = new lib.ui.control.UILabel();
			this.txtAE = new lib.ui.control.UITextBox();
			this.lblHandledBy = new lib.ui.control.UILabel();
			this.txtHandledBy = new lib.ui.control.UITextBox();
			this.btnOK = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.SuspendLayout();
			// 
			// lblMsg
			// 
			this.lblMsg.Location = new System.Drawing.Point(12, 12);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(380, 21);
			this.lblMsg.Text = "";
			// 
			// lblAE
			// 
			this.lblAE.Location = new System.Drawing.Point(12, 42);
			this.lblAE.Name = "lblAE";
			this.lblAE.Size = new System.Drawing.Size(110, 21);
			this.lblAE.Text = "AE";
			// 
			// txtAE
			// 
			this.txtAE.Location = new System.Drawing.Point(130, 40);
			this.txtAE.Name = "txtAE";
			this.txtAE.Size = new System.Drawing.Size(120, 21);
			// 
			// lblHandledBy
			// 
			this.lblHandledBy.Location = new System.Drawing.Point(12, 70);
			this.lblHandledBy.Name = "lblHandledBy";
			this.lblHandledBy.Size = new System.Drawing.Size(110, 21);
			this.lblHandledBy.Text = "Handling Staff";
			// 
			// txtHandledBy
			// 
			this.txtHandledBy.Location = new System.Drawing.Point(130, 68);
			this.txtHandledBy.Name = "txtHandledBy";
			this.txtHandledBy.Size = new System.Drawing.Size(120, 21);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(226, 104);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.Text = "=Btn.OK";
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(312, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.Text = "=Btn.Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.Name = "ViewClientAccCopyNewAccWELREVIA";
			this.Size = new System.Drawing.Size(404, 140);
			this.ResumeLayout(false);
		}
	}
}

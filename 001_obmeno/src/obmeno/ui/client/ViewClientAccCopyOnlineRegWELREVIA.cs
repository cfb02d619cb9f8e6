using System;

using lib.ui;
using lib.client;
using lib.core;
using lib.util;
using lib.ui.control;

namespace obmeno.ui.client
{
	public partial class ViewClientAccCopyOnlineRegWELREVIA : UIView
	{
		/// <summary>
		/// Screen for copying an online registration into a client account; OK, Cancel and Preview
		/// each have their own handler.
		/// </summary>
		public ViewClientAccCopyOnlineRegWELREVIA() : base()
		{
			// The designer controls must exist before their Click events are wired below.
			InitializeComponent();

			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			btnPreview.Click += new EventHandler(btnPreview_Click);
		}

		#region - Class -
		private void btnOK_Click(object sender, EventArgs e)
		{
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
		}

		private void btnPreview_Click(object sender, EventArgs e)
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
			this.lblRegNo = new lib.ui.control.UILabel();
			this.txtRegNo = new lib.ui.control.UITextBox();
			this.btnPreview = new lib.ui.control.UIButton();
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
			// lblRegNo
			// 
			this.lblRegNo.Location = new System.Drawing.Point(12, 42);
			this.lblRegNo.Name = "lblRegNo";
			this.lblRegNo.Size = new System.Drawing.Size(110, 21);
			this.lblRegNo.Text = "Registration No.";
			// 
			// txtRegNo
			// 
			this.txtRegNo.Location = new System.Drawing.Point(130, 40);
			this.txtRegNo.Name = "txtRegNo";
			this.txtRegNo.Size = new System.Drawing.Size(120, 21);
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(140, 76);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(80, 23);
			this.btnPreview.Text = "Preview";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(226, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.Text = "=Btn.OK";
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(312, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.Text = "=Btn.Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// ViewClientAccCopyOnlineRegWELREVIA
			// 
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.lblRegNo);
			this.Controls.Add(this.txtRegNo);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.Name = "ViewClientAccCopyOnlineRegWELREVIA";
			this.Size = new System.Drawing.Size(404, 112);
			this.ResumeLayout(false);
		}
	}
}

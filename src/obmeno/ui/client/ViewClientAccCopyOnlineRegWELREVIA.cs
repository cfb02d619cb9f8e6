/*
 * Lays out a registration-number box, a message label and a row of OK, Cancel and Preview buttons,
 * then wires each button's Click to its own handler after InitializeComponent creates them. OK and
 * Cancel carry DialogResult values, but Preview has none.
 */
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

		private UIButton btnOK;
		private UIButton btnCancel;
		private UIButton btnPreview;
		public UILabel lblMsg;
		public UITextBox txtRegNo;
		private UILabel lblRegNo;

		/// <summary>
		/// The buttons sit at x 112, 193 and 274, each 75 wide with 6 between, so Preview ends at
		/// 349, inside the 356-wide view.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblRegNo = new UILabel();
			this.txtRegNo = new UITextBox();
			this.lblMsg = new UILabel();
			this.btnOK = new UIButton();
			this.btnCancel = new UIButton();
			this.btnPreview = new UIButton();
			this.SuspendLayout();
			// 
			// lblRegNo
			// 
			this.lblRegNo.Location = new System.Drawing.Point(8, 8);
			this.lblRegNo.Name = "lblRegNo";
			this.lblRegNo.Size = new System.Drawing.Size(100, 20);
			this.lblRegNo.Text = "Registration No.";
			// 
			// txtRegNo
			// 
			this.txtRegNo.Location = new System.Drawing.Point(112, 8);
			this.txtRegNo.Name = "txtRegNo";
			this.txtRegNo.Size = new System.Drawing.Size(120, 20);
			// 
			// lblMsg
			// 
			this.lblMsg.Location = new System.Drawing.Point(8, 34);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(340, 20);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(112, 62);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(193, 62);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(274, 62);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(75, 23);
			this.btnPreview.Text = "Preview";
			// 
			// ViewClientAccCopyOnlineRegWELREVIA
			// 
			this.Controls.Add(this.lblRegNo);
			this.Controls.Add(this.txtRegNo);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPreview);
			this.Name = "ViewClientAccCopyOnlineRegWELREVIA";
			this.Size = new System.Drawing.Size(356, 93);
			this.ResumeLayout(false);
		}
	}
}

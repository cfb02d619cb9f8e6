/*
 * Lays out a read-only account box, an id code entry box, a find button and three labels, taking
 * their text, positions and sizes from the class resources rather than from code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.control;

using obmeno.common;
using lib.client;
using lib.elrira;

namespace obmeno.ui
{
	/// <summary>
	/// Display window for input client account short id and id code for client before browse client information.
	/// </summary>
	public class ViewValidateIdCode : UIView
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Keeps the id last given to setClientAcc, alongside the copy shown in the read-only box.
		/// </summary>
		private string clientAccId;
		private lib.ui.control.UILabel uiLabel1;
		protected lib.ui.control.UITextBox txtClientAcc;
		private lib.ui.control.UIButton btnFind;
		private lib.ui.control.UILabel lblIdCode;
		protected lib.ui.control.UITextBox txtIdCode;
		private lib.ui.control.UILabel lblExampleIdCode;

		/// <summary>Default constructor for ViewValidateIdCode</summary> 
		public ViewValidateIdCode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The account reaches this view only through this call, since txtClientAcc is read-only;
		/// the id is stored and shown together.
		/// </summary>
		public void setClientAcc(string a_client_acc_id) {
			this.clientAccId = a_client_acc_id;
			txtClientAcc.Text = a_client_acc_id;
		}

		private void btnFind_Click(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Designer components are released only on the disposing path; the base class always
		/// finishes the disposal.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewValidateIdCode));
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.txtClientAcc = new lib.ui.control.UITextBox();
			this.lblIdCode = new lib.ui.control.UILabel();
			this.txtIdCode = new lib.ui.control.UITextBox();
			this.btnFind = new lib.ui.control.UIButton();
			this.lblExampleIdCode = new lib.ui.control.UILabel();
			this.SuspendLayout();
			// 
			// uiLabel1
			// 
			this.uiLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(44)), ((System.Byte)(52)));
			resources.ApplyResources(this.uiLabel1, "uiLabel1");
			// 
			// txtClientAcc
			// 
			resources.ApplyResources(this.txtClientAcc, "txtClientAcc");
			this.txtClientAcc.Upper = false;
			this.txtClientAcc.ReadOnly = true;
			// 
			// lblIdCode
			// 
			resources.ApplyResources(this.lblIdCode, "lblIdCode");
			// 
			// txtIdCode
			// 
			resources.ApplyResources(this.txtIdCode, "txtIdCode");
			this.txtIdCode.Upper = true;
			// 
			// btnFind
			// 
			resources.ApplyResources(this.btnFind, "btnFind");
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// lblExampleIdCode
			// 
			resources.ApplyResources(this.lblExampleIdCode, "lblExampleIdCode");
			// 
			// ViewValidateIdCode
			// 
			this.AutoScroll = true;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblExampleIdCode,
																		  this.btnFind,
																		  this.txtIdCode,
																		  this.lblIdCode,
																		  this.txtClientAcc,
																		  this.uiLabel1});
			this.Name = "ViewValidateIdCode";
			resources.ApplyResources(this, "$this");
			this.Text = "ViewValidateIdCode";
			this.ResumeLayout(false);

		}
		#endregion
	}
}

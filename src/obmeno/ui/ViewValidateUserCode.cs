/*
 * Lays out a small Windows Forms panel with a trading account box and a Find button beside it, and
 * below them a personal code box with an example label. The constructor builds every child control
 * through InitializeComponent, which sets their positions, sizes and texts, adds them to the view
 * and wires the Find button's Click event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using mts.command;
using obmeno.control;
using lib.util;
using lib.ui.control;


namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewValidateUserCode.
	/// </summary>
	public class ViewValidateUserCode : lib.ui.control.UIView
	{
        private lib.ui.control.UILabel uiLabel1;
        /// <summary>
        /// Protected rather than private, so derived views can read and fill the account box
        /// directly.
        /// </summary>
        protected lib.ui.control.UITextBox txtClientAcc;
        private lib.ui.control.UIButton btnFind;
        private System.ComponentModel.IContainer components;
        private lib.ui.control.UILabel lblIdCode;
        /// <summary>
        /// Also protected, so derived views can reach it; the label beneath shows the expected
        /// personal code format.
        /// </summary>
        protected lib.ui.control.UITextBox txtIdCode;
        private UILabel lblExampleIdCode;

        /// <summary>
        /// Starts as an empty string rather than null, so reads before any assignment see "".
        /// </summary>
        private string clientAccId = "";

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose. From a finalizer
			// (disposing false), other managed objects may already be finalized and must not be
			// touched.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class is disposed on both paths, after this view's own components.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.txtClientAcc = new lib.ui.control.UITextBox();
            this.btnFind = new lib.ui.control.UIButton();
            this.lblIdCode = new lib.ui.control.UILabel();
            this.txtIdCode = new lib.ui.control.UITextBox();
            this.lblExampleIdCode = new lib.ui.control.UILabel();
            this.SuspendLayout();
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(24, 24);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(120, 16);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "Trading Account : ";
            // 
            // txtClientAcc
            // 
            this.txtClientAcc.Location = new System.Drawing.Point(144, 22);
            this.txtClientAcc.Name = "txtClientAcc";
            this.txtClientAcc.Size = new System.Drawing.Size(136, 20);
            this.txtClientAcc.TabIndex = 1;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(286, 22);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(42, 20);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lblIdCode
            // 
            this.lblIdCode.Location = new System.Drawing.Point(24, 55);
            this.lblIdCode.Name = "lblIdCode";
            this.lblIdCode.Size = new System.Drawing.Size(120, 16);
            this.lblIdCode.TabIndex = 0;
            this.lblIdCode.Text = "Personal Code : ";
            // 
            // txtIdCode
            // 
            this.txtIdCode.Location = new System.Drawing.Point(145, 52);
            this.txtIdCode.Name = "txtIdCode";
            this.txtIdCode.Size = new System.Drawing.Size(136, 20);
            this.txtIdCode.TabIndex = 1;
            // 
            // lblExampleIdCode
            // 
            this.lblExampleIdCode.Location = new System.Drawing.Point(2, 75);
            this.lblExampleIdCode.Name = "lblExampleIdCode";
            this.lblExampleIdCode.Size = new System.Drawing.Size(292, 16);
            this.lblExampleIdCode.TabIndex = 0;
            this.lblExampleIdCode.Text = "ex. Personal Code : CASH101/JOHNDOE, BOMA1110/JANEROE ";
            // 
            // ViewValidateUserCode
            // 
            this.Controls.Add(this.txtIdCode);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lblExampleIdCode);
            this.Controls.Add(this.txtClientAcc);
            this.Controls.Add(this.lblIdCode);
            this.Controls.Add(this.uiLabel1);
            this.Location = new System.Drawing.Point(10, 10);
            this.Name = "ViewValidateUserCode";
            this.Size = new System.Drawing.Size(335, 94);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ViewValidateUserCode()
		{
			// Must run first, since every control field stays null until InitializeComponent
			// creates it and attaches the Find handler.
			InitializeComponent();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void setUserCode(string a_user_code)
		{
		}

        /// <summary>
        /// Runs when the Find button is clicked, through the handler attached in
        /// InitializeComponent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnFind_Click(object sender, System.EventArgs e)
        {
        }
    }
}

namespace obmeno.ui
{
	partial class ViewOrderInputVELTEVEL4Help
	{
		private lib.ui.control.UIButton btnOK;
		private lib.ui.control.UIButton btnResetMode1;
		private lib.ui.control.UIButton btnResetQUARITIX;
		private lib.ui.control.UICheckBox cbOverrideSetting;

		#region Component Designer generated code
		/// <summary>
		/// The designer code was stripped: its controls in the plainest layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new lib.ui.control.UIButton();
			this.btnResetMode1 = new lib.ui.control.UIButton();
			this.btnResetQUARITIX = new lib.ui.control.UIButton();
			this.cbOverrideSetting = new lib.ui.control.UICheckBox();
			this.SuspendLayout();
			//
			// cbOverrideSetting
			//
			this.cbOverrideSetting.Location = new System.Drawing.Point(8, 8);
			this.cbOverrideSetting.Name = "cbOverrideSetting";
			this.cbOverrideSetting.Size = new System.Drawing.Size(260, 24);
			this.cbOverrideSetting.TabIndex = 0;
			this.cbOverrideSetting.Text = "Override shortcut keys";
			this.cbOverrideSetting.CheckedChanged += new System.EventHandler(this.cbOverrideSetting_CheckedChanged);
			//
			// btnResetMode1
			//
			this.btnResetMode1.Location = new System.Drawing.Point(8, 40);
			this.btnResetMode1.Name = "btnResetMode1";
			this.btnResetMode1.Size = new System.Drawing.Size(120, 28);
			this.btnResetMode1.TabIndex = 1;
			this.btnResetMode1.Text = "Reset Mode 1";
			this.btnResetMode1.Click += new System.EventHandler(this.btnResetMode1_Click);
			//
			// btnResetQUARITIX
			//
			this.btnResetQUARITIX.Location = new System.Drawing.Point(136, 40);
			this.btnResetQUARITIX.Name = "btnResetQUARITIX";
			this.btnResetQUARITIX.Size = new System.Drawing.Size(132, 28);
			this.btnResetQUARITIX.TabIndex = 2;
			this.btnResetQUARITIX.Text = "Reset QUARITIX";
			this.btnResetQUARITIX.Click += new System.EventHandler(this.btnResetQUARITIX_Click);
			//
			// btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(188, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 28);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// ViewOrderInputVELTEVEL4Help
			//
			this.Controls.Add(this.cbOverrideSetting);
			this.Controls.Add(this.btnResetMode1);
			this.Controls.Add(this.btnResetQUARITIX);
			this.Controls.Add(this.btnOK);
			this.Name = "ViewOrderInputVELTEVEL4Help";
			this.Size = new System.Drawing.Size(276, 112);
			this.Load += new System.EventHandler(this.ViewOrderInputVELTEVEL4Help_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

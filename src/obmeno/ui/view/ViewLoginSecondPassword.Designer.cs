using System;
using System.Windows.Forms;
using lib.info;
using lib.ui.textbox;

namespace obmeno.ui.view
{
	public partial class ViewLoginSecondPassword
	{
		#region designer fields
		private lib.ui.control.UILabel lblTitle;
		private ListBox lblPwdPos;
		private ValidateTextBox txtPwd1;
		private ValidateTextBox txtPwd2;
		private ValidateTextBox txtPwd3;
		private lib.ui.control.UIButton btnOK;
		private lib.ui.control.UIButton btnCancel;
		#endregion

		#region state
		/// <summary>The user and site logging in, and the connection they log in through.</summary>
		private string secUser;
		private string secSite;
		private ClientConnectionInfo ConnectionInfo;
		/// <summary>The length of the security password and the kinds of characters it takes.</summary>
		private int passwd_len;
		private string PasswordType;
		/// <summary>The characters entered, one a box, and the boxes.</summary>
		private string[] secPwdArray = new string[3];
		private TextBox[] passwdCtrlArray;
		private int[] m_postion;

		/// <summary>The positions of the password asked for, one a box (picked once, by getRandomPos).</summary>
		private int[] postion
		{
			get
			{
				if (m_postion == null)
				{
					m_postion = getRandomPos(passwd_len);
				}
				return m_postion;
			}
		}

		/// <summary>The characters entered, after OK; null after Cancel.</summary>
		public string SecondPassword { get; set; }
		#endregion

		/// <summary>The position list, the three one-character boxes and the buttons, in the plainest layout.</summary>
		private void createControls()
		{
			this.lblTitle = new lib.ui.control.UILabel();
			this.lblPwdPos = new ListBox();
			this.txtPwd1 = new ValidateTextBox();
			this.txtPwd2 = new ValidateTextBox();
			this.txtPwd3 = new ValidateTextBox();
			this.btnOK = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.lblTitle.Text = "Please enter the characters of your security password:";
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(12, 12);
			this.lblPwdPos.Name = "lblPwdPos";
			this.lblPwdPos.Location = new System.Drawing.Point(12, 36);
			this.lblPwdPos.Size = new System.Drawing.Size(180, 60);
			this.lblPwdPos.TabStop = false;
			TextBox[] l_boxes = new TextBox[] { this.txtPwd1, this.txtPwd2, this.txtPwd3 };
			for (int i = 0; i < l_boxes.Length; i++)
			{
				l_boxes[i].Name = "txtPwd" + (i + 1);
				l_boxes[i].Location = new System.Drawing.Point(200, 36 + i * 20);
				l_boxes[i].Size = new System.Drawing.Size(30, 20);
				l_boxes[i].TabIndex = i;
			}
			this.txtPwd1.KeyUp += new KeyEventHandler(this.txtPwd1_KeyUp);
			this.txtPwd2.KeyUp += new KeyEventHandler(this.txtPwd2_KeyUp);
			this.txtPwd3.KeyUp += new KeyEventHandler(this.txtPwd3_KeyUp);
			this.txtPwd1.KeyPress += new KeyPressEventHandler(this.txtPwd1_KeyPress);
			this.txtPwd2.KeyPress += new KeyPressEventHandler(this.txtPwd2_KeyPress);
			this.txtPwd3.KeyPress += new KeyPressEventHandler(this.txtPwd3_KeyPress);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Enabled = false;
			this.btnOK.TabIndex = 3;
			this.btnOK.Location = new System.Drawing.Point(60, 110);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnOK.KeyPress += new KeyPressEventHandler(this.btnOK_KeyPress);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Location = new System.Drawing.Point(150, 110);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnCancel.KeyPress += new KeyPressEventHandler(this.btnCancel_KeyPress);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblPwdPos);
			this.Controls.AddRange(l_boxes);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Size = new System.Drawing.Size(300, 150);
		}
	}
}

/*
 * Provides a modal confirmation dialog with OK and Cancel buttons. Enter and Esc map to OK and
 * Cancel through AcceptButton and CancelButton, and Cancel closes the dialog with
 * DialogResult.Cancel. OK sets no DialogResult, so clicking it leaves the dialog open and shows a
 * warning looked up by message key. initializeUI sets the size and centring, and ShowDialog passes
 * straight to the base.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dapfor.Net.Utils;
using lib.data;
using lib.util;
using lib.dao;
using lib.misc;
using lib.ui.control;
using lib.ui.form;
using lib.ui.misc;
using mts.misc;
using mts.network;
using obmeno.order;
using mts.util;
using System.Runtime.CompilerServices;

namespace obmeno.ui
{
	public partial class ViewFundSwitchConfirmation : UIFunctionFormView
	{
		public ViewFundSwitchConfirmation() {
		}

		public ViewFundSwitchConfirmation(int a_X, int a_Y) {
		}

		public int X_Pos {
            get { return 0; }
            set { }
        }

        public int Y_Pos {
            get { return 0; }
            set { }
        }

        protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private UIButton btnOK;
		private UIButton btnCancel;

		private void InitializeComponent() {
			this.btnOK = new UIButton();
			this.btnCancel = new UIButton();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(456, 236);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(544, 236);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.Text = "Cancel";
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);

			// 
			// ViewOrderInputConfirmation
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.AutoScroll = true;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(640, 274);
			this.Name = "switchConfirmationDialog";
			this.ShowIcon = false;
			this.Text = "Confirmation";
			this.Load += new System.EventHandler(this.ViewOrderInputConfirmation_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void ViewOrderInputConfirmation_Load(object sender, EventArgs e) {
			// With focus on Cancel, Enter presses Cancel rather than the accept button, so a stray
			// Enter does not confirm.
			btnCancel.Focus();
		}

		/// <summary>
		/// Shows the warning of message key a_key over a_owner.
		/// </summary>
		private static DialogResult showFormWarn(IWin32Window a_owner, string a_key) {
			// Text and caption come from ClientInfo.msg by key; the box has only an OK button and
			// the warning icon.
			return MessageBox.Show(a_owner, lib.info.ClientInfo.msg(a_key), lib.info.ClientInfo.msg("Msg.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void debugOut(object a_msg, params object[] a_param) {
            System.Diagnostics.Debug.WriteLine(StringUtil.objectValue(a_msg), a_param);
        }

		public void setOrder(FundSwitchInfo a_order, bool a_real_switch, decimal a_net_subs_amt) {
		}

		private void btnOK_Click(object sender, EventArgs e) {
			debugOut(1);
			showFormWarn(this, "001");
			debugOut(2);
		}

		public override void initializeUI() {
			this.MinimumSize = new Size(400, 323);
			this.Size = new Size(640, 400);
			this.StartPosition = FormStartPosition.CenterScreen;

		}
		public override DialogResult ShowDialog(IWin32Window a_window) {
			return base.ShowDialog(a_window);
		}
	    
	}
}

/*
 * Lets the user pick how a client's internet password is sent (e-mail, SMS, pin mailer) and which
 * documents are missing, then close with OK or Cancel. Callers fill and read the form through the
 * bool and string properties and the show/hide and read-only setters. initializeUI should run
 * before showing, because it replaces the designer placeholder captions such as "uiButton1" with
 * translated text. OK starts disabled and is switched only by the two send-option check handlers.
 * The chosen missing documents live in missingDocs, which only the selection dialog writes and
 * only missingDocCodes reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.util;
using lib.ui.control;
using lib.ui;
using obmeno.control;

namespace obmeno.ui
{
	/// <summary>
	/// Internet password generation view.
	/// </summary>
	public class ViewClientAccInternetPwdGen : UIView
	{
		private UIButton btnOK;
		private UIButton btnCancel;
		private UILabel lblMsg;
		private UITextBox txtEmail;
		private UICheckBox cbChangePwd;
		private UILabel uiLabel14;
		private UILabel lblStatus;
		private UIGroupBox uiGroupBox1;
		private UICheckBox cbEmail;
		private UICheckBox cbSMS;
		private UIGroupBox uiGroupBox2;
		private UITextBox txtPhone;
		private UILabel uiLabel1;
		private UILabel uiLabel2;
		private UICheckBox cbPinMailer;
		private UIGroupBox uiGroupBox3;
		private UICheckBox cbSendCaccId;
		private System.ComponentModel.Container components;
		private UILabel uiLabel3;
		private UITextBox txtMissingDoc;
		private UILabel uiLabel4;
		private UITextBox txtOtherMissingDoc;
		private UIButton btnSelectMissingDoc;
		/// <summary>
		/// Set true by initializeUI and false by disableTextEdit.
		/// </summary>
		private bool isTextEnabled;
		/// <summary>
		/// Stays null until the selection dialog is closed with OK; after that it holds the chosen
		/// codes.
		/// </summary>
		private string[] missingDocs;

		public ViewClientAccInternetPwdGen(): base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnOK = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.lblMsg = new lib.ui.control.UILabel();
			
			this.lblStatus = new lib.ui.control.UILabel();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.cbSendCaccId = new lib.ui.control.UICheckBox();
			this.cbEmail = new lib.ui.control.UICheckBox();
			this.cbSMS = new lib.ui.control.UICheckBox();
			this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
			this.txtOtherMissingDoc = new lib.ui.control.UITextBox();
			this.btnSelectMissingDoc = new lib.ui.control.UIButton();
			this.txtMissingDoc = new lib.ui.control.UITextBox();
			this.cbChangePwd = new lib.ui.control.UICheckBox();
			this.txtPhone = new lib.ui.control.UITextBox();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.txtEmail = new lib.ui.control.UITextBox();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel14 = new lib.ui.control.UILabel();
			this.cbPinMailer = new lib.ui.control.UICheckBox();
			this.uiGroupBox3 = new lib.ui.control.UIGroupBox();
			this.uiGroupBox1.SuspendLayout();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Enabled = false;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Location = new System.Drawing.Point(268, 266);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "uiButton1";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(348, 266);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "uiButton2";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblMsg
			// 
			this.lblMsg.Location = new System.Drawing.Point(52, 24);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(372, 32);
			this.lblMsg.Text = "uiLabel3";
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(176, 64);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(248, 8);
			this.lblStatus.Text = "uiLabel4";
			this.lblStatus.Visible = false;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.cbSendCaccId);
			this.uiGroupBox1.Controls.Add(this.cbEmail);
			this.uiGroupBox1.Controls.Add(this.cbSMS);
			this.uiGroupBox1.Controls.Add(this.uiGroupBox2);
			this.uiGroupBox1.Controls.Add(this.cbChangePwd);
			this.uiGroupBox1.Controls.Add(this.txtPhone);
			this.uiGroupBox1.Controls.Add(this.uiLabel1);
			this.uiGroupBox1.Controls.Add(this.txtEmail);
			this.uiGroupBox1.Controls.Add(this.uiLabel2);
			this.uiGroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.uiGroupBox1.Location = new System.Drawing.Point(32, 56);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(392, 152);
			this.uiGroupBox1.TabIndex = 2;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "Update Client Account Information";
			// 
			// cbSendCaccId
			// 
			this.cbSendCaccId.Checked = true;
			this.cbSendCaccId.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSendCaccId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbSendCaccId.Location = new System.Drawing.Point(280, 20);
			this.cbSendCaccId.Name = "cbSendCaccId";
			this.cbSendCaccId.Size = new System.Drawing.Size(96, 16);
			this.cbSendCaccId.TabIndex = 7;
			this.cbSendCaccId.Text = "Send Cacc Id";
			this.cbSendCaccId.Visible = false;
			// 
			// cbEmail
			// 
			this.cbEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbEmail.Location = new System.Drawing.Point(16, 52);
			this.cbEmail.Name = "cbEmail";
			this.cbEmail.Size = new System.Drawing.Size(16, 16);
			this.cbEmail.TabIndex = 2;
			this.cbEmail.CheckedChanged += new System.EventHandler(this.cbEmail_CheckedChanged);
			// 
			// cbSMS
			// 
			this.cbSMS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbSMS.Location = new System.Drawing.Point(16, 24);
			this.cbSMS.Name = "cbSMS";
			this.cbSMS.Size = new System.Drawing.Size(12, 16);
			this.cbSMS.TabIndex = 1;
			this.cbSMS.CheckedChanged += new System.EventHandler(this.cbSMS_CheckedChanged);
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.Controls.Add(this.uiLabel14);
			this.uiGroupBox2.Controls.Add(this.lblStatus);
			this.uiGroupBox2.Controls.Add(this.cbPinMailer);
			this.uiGroupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.uiGroupBox2.Location = new System.Drawing.Point(16, 72);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(360, 64);
			this.uiGroupBox2.TabIndex = 5;
			this.uiGroupBox2.TabStop = false;
			this.uiGroupBox2.Text = "uiGroupBox2";
			// 
			// txtOtherMissingDoc
			// 
			this.txtOtherMissingDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.txtOtherMissingDoc.Location = new System.Drawing.Point(104, 273);
			this.txtOtherMissingDoc.Name = "txtOtherMissingDoc";
			this.txtOtherMissingDoc.Size = new System.Drawing.Size(168, 21);
			this.txtOtherMissingDoc.TabIndex = 6;
			// 
			// btnSelectMissingDoc
			// 
			this.btnSelectMissingDoc.AccessibleDescription = " ";
			this.btnSelectMissingDoc.AccessibleName = " ";
			this.btnSelectMissingDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSelectMissingDoc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectMissingDoc.Location = new System.Drawing.Point(272, 273);
			this.btnSelectMissingDoc.Name = "btnSelectMissingDoc";
			this.btnSelectMissingDoc.Size = new System.Drawing.Size(24, 20);
			this.btnSelectMissingDoc.TabIndex = 18;
			this.btnSelectMissingDoc.Text = "...";
			this.btnSelectMissingDoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectMissingDoc.Click += new System.EventHandler(this.btnSelectMissingDoc_Click);
			// 
			// txtMissingDoc
			// 
			this.txtMissingDoc.BackColor = System.Drawing.SystemColors.Control;
			this.txtMissingDoc.Location = new System.Drawing.Point(104, 249);
			this.txtMissingDoc.Name = "txtMissingDoc";
			this.txtMissingDoc.Size = new System.Drawing.Size(192, 21);
			this.txtMissingDoc.TabIndex = 19;
			this.txtMissingDoc.TabStop = false;
			this.txtMissingDoc.Text = "";
			// 
			// cbChangePwd
			// 
			this.cbChangePwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbChangePwd.Location = new System.Drawing.Point(280, 136);
			this.cbChangePwd.Name = "cbChangePwd";
			this.cbChangePwd.Size = new System.Drawing.Size(144, 16);
			this.cbChangePwd.TabIndex = 4;
			// 
			// txtPhone
			// 
			this.txtPhone.BackColor = System.Drawing.SystemColors.Window;
			this.txtPhone.Location = new System.Drawing.Point(128, 48);
			this.txtPhone.MaxLength = 15;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.ReadOnly = true;
			this.txtPhone.Size = new System.Drawing.Size(240, 21);
			this.txtPhone.TabIndex = 3;
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(40, 52);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(88, 16);
			this.uiLabel1.Text = "Phone :";
			// 
			// txtEmail
			// 
			this.txtEmail.BackColor = System.Drawing.SystemColors.Window;
			this.txtEmail.Location = new System.Drawing.Point(128, 20);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.ReadOnly = true;
			this.txtEmail.Size = new System.Drawing.Size(240, 21);
			this.txtEmail.TabIndex = 1;
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(40, 24);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(88, 16);
			this.uiLabel2.Text = "Email :";
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(16, 280);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(88, 16);
			this.uiLabel4.Text = "Other missing :";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(16, 253);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(88, 16);
			this.uiLabel3.Text = "Missing Doc :";
			// 
			// uiLabel14
			// 
			this.uiLabel14.Location = new System.Drawing.Point(24, 12);
			this.uiLabel14.Name = "uiLabel14";
			this.uiLabel14.Size = new System.Drawing.Size(248, 16);
			this.uiLabel14.Text = "uiLabel14";
			// 
			// cbPinMailer
			// 
			this.cbPinMailer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbPinMailer.Location = new System.Drawing.Point(298, 10);
			this.cbPinMailer.Name = "cbPinMailer";
			this.cbPinMailer.Size = new System.Drawing.Size(56, 16);
			this.cbPinMailer.TabIndex = 3;
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.uiGroupBox3.Location = new System.Drawing.Point(28, 228);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(400, 68);
			this.uiGroupBox3.TabIndex = 10;
			this.uiGroupBox3.TabStop = false;
			// 
			// ViewClientAccInternetPwdGen
			// 
			this.Controls.Add(this.txtOtherMissingDoc);
			this.Controls.Add(this.btnSelectMissingDoc);
			this.Controls.Add(this.txtMissingDoc);
			this.Controls.Add(this.uiLabel4);
			this.Controls.Add(this.uiLabel3);
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.uiGroupBox3);
			this.Name = "ViewClientAccInternetPwdGen";
			this.Size = new System.Drawing.Size(440, 305);
			
			this.Controls.SetChildIndex(this.uiGroupBox3, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblMsg, 0);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this.uiLabel3, 0);
			this.Controls.SetChildIndex(this.uiLabel4, 0);
			this.Controls.SetChildIndex(this.txtMissingDoc, 0);
			this.Controls.SetChildIndex(this.btnSelectMissingDoc, 0);
			this.Controls.SetChildIndex(this.txtOtherMissingDoc, 0);
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both buttons only set the inherited canceled flag; OK sets it false and Cancel sets it
		/// true.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.canceled = true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.canceled = false;
		}

		/// <summary>
		/// The setter changes cbEmail, so the OK state is recomputed through cbEmail_CheckedChanged
		/// whenever that change raises the event.
		/// </summary>
		public bool isSentEmail
		{
			set { this.cbEmail.Checked = value; }
			get { return this.cbEmail.Checked; }
		}

		public bool isSentSMS
		{
			set { this.cbSMS.Checked = value; }
			get { return this.cbSMS.Checked; }
		}

		public bool isPrintPinMailer
		{
			set { this.cbPinMailer.Checked = value; }
			get { return this.cbPinMailer.Checked; }
		}

		public string email
		{
			set { this.txtEmail.Text = value; }
			get { return this.txtEmail.Text; }
		}

		public string phone
		{
			set { this.txtPhone.Text = value; }
			get { return this.txtPhone.Text; }
		}

		public bool changePwd
		{
			set { this.cbChangePwd.Checked = value; }
			get { return this.cbChangePwd.Checked; }
		}

		/// <summary>
		/// Write-only. lblStatus starts hidden, and only setEmailVisible(true) shows it.
		/// </summary>
		public string status
		{
			set { this.lblStatus.Text = value; }
		}

		public string missingDocCodes
		{
			get { 
				// Before any confirmed selection this returns "" rather than null. Otherwise the
				// codes, not the translated text shown in txtMissingDoc, are passed through
				// StringArray with a newline.
				if (this.missingDocs != null) {
					return ((StringArray)this.missingDocs).ToSplittedDefaultValue("\n");
				}else return "";
			}
		}

		public string otherMissingDocs
		{
			get { return this.txtOtherMissingDoc.Text; }
		}

		// set elements visible or not
		public void setEmailVisible(bool a_visible) {
			// Also hides uiLabel14 and lblStatus from the pin-mailer group, while the "Email :"
			// label uiLabel2 keeps its state.
			this.txtEmail.Visible = a_visible;
			this.uiLabel14.Visible = a_visible;
			this.lblStatus.Visible = a_visible;
		}

		public void setEmailInput(bool a_input) {
			// Both text boxes start read-only, so input stays off until this is called with true.
			this.txtEmail.ReadOnly = !a_input;
		}

		public void setPhoneVisible(bool a_visible) {
			this.txtPhone.Visible = a_visible;
			this.uiLabel1.Visible = a_visible;
		}

		public void setPhoneInput(bool a_input) {
			this.txtPhone.ReadOnly = !a_input;
		}

		public void setPinMailerVisible(bool a_visible) {
			this.cbPinMailer.Visible = a_visible;
		}

		/// <summary>
		/// The box is hidden but already checked from the designer.
		/// </summary>
		public void enableSendCaccId()
		{
			this.cbSendCaccId.Visible = true;
		}

		public bool sendCaccIdChecked()
		{
			// This returns true by default even if enableSendCaccId was never called.
			return this.cbSendCaccId.Checked;
		}

		public void disableTextEdit() {
			this.txtEmail.ReadOnly = true;
			this.txtPhone.ReadOnly = true;
			this.isTextEnabled = false;
		}

		/// <summary>
		/// cbEmail and uiLabel2 share the "Client-Email" key. lblMsg and uiLabel14 are not set
		/// here.
		/// </summary>
		public override void initializeUI()
		{
			// button
			this.btnOK.Text = Translator.getInstance().getString("Common-Ok");
			this.btnCancel.Text = Translator.getInstance().getString("Common-Cancel");
			// send option
			this.cbEmail.Text = Translator.getInstance().getString("Client-Email");
			this.cbSMS.Text = Translator.getInstance().getString("Client-SMS");
			// material
			this.cbPinMailer.Text = Translator.getInstance().getString("Client-Printpinmailer");
			// change pwd
			this.cbChangePwd.Text = Translator.getInstance().getString("Client-ChangePassword");
			// email & phone
			this.uiLabel2.Text = Translator.getInstance().getString("Client-Email");
			this.uiLabel1.Text = Translator.getInstance().getString("Common-Phone");
			// missing Doc
			this.uiLabel3.Text = Translator.getInstance().getString("Client-Missingdoc");
			this.uiLabel4.Text = Translator.getInstance().getString("Others");
			// default
			this.isTextEnabled = true;
		}

		#region event handlers

		/// <summary>
		/// OK needs at least one way to send the password: e-mail or SMS.
		/// </summary>
		private void computeOkButtonState()
		{
			// For example, with e-mail unchecked and SMS checked OK is enabled; with both
			// unchecked it is disabled.
			this.btnOK.Enabled = this.cbEmail.Checked || this.cbSMS.Checked;
		}

		private void cbEmail_CheckedChanged(object sender, System.EventArgs e)
		{
			this.computeOkButtonState();
		}

		private void cbSMS_CheckedChanged(object sender, System.EventArgs e)
		{
			this.computeOkButtonState();
		}

		private void btnSelectMissingDoc_Click(object sender, System.EventArgs e)
		{
			lib.ui.view.ViewListSelection listSelectionView = new lib.ui.view.ViewListSelection();
			listSelectionView.initializeUI();
			// The dialog is given a Clone of the shared item list, not the list itself.
			listSelectionView.dataSource = lib.util.HelperTranslator.mtsMissingDocItems.Clone();
			listSelectionView.multiSelect = true;

			// A previous choice is preselected so the user edits it rather than starting over.
			if( this.missingDocs != null ) {
				listSelectionView.selectedValue = this.missingDocs;
			}

			// On Cancel both missingDocs and txtMissingDoc keep their earlier values. On OK
			// selectedValue must be a string[], or the cast throws.
			if( listSelectionView.ShowDialog(this) == DialogResult.OK ) {
				this.missingDocs = (string[])listSelectionView.selectedValue;
				this.txtMissingDoc.Text = ((StringArray)this.missingDocs).ToSplittedTranslatedText("\n");
			}
		}

		#endregion
	}
}

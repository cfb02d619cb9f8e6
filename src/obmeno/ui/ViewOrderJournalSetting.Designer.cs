namespace obmeno.ui
{
	/// <summary>
	/// The designer half of ViewOrderJournalSetting: the settings editor, the filter buttons, the confirmed-read
	/// and buy/sell highlight settings, the short-cut list settings and OK / Cancel, in a plain layout.
	/// </summary>
	public partial class ViewOrderJournalSetting
	{
		#region controls
		private obmeno.control.ControlOrderJournalSetting controlOrderJournalSetting;
		private System.Windows.Forms.Panel panelBottom;
		private lib.ui.control.UITextBox txtAE;
		private lib.ui.control.UIButton btnAddChannel;
		private lib.ui.control.UIButton btnAddUser;
		private lib.ui.control.UIButton btnAddAE;
		private lib.ui.control.UIButton btnAddExchange;
		private lib.ui.control.UICheckBox chkConfirmedRead;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UIButton btnColorBuySell;
		private lib.ui.control.UILabel lblEditList;
		private lib.ui.control.UITextBox txtEditList;
		private lib.ui.control.UILabel lblCharacters;
		private lib.ui.control.UILabel lblRows;
		private lib.ui.control.UILabel lblFromRowsToRows;
		private lib.ui.control.UILabel lblLabel;
		private lib.ui.control.UITextBox txtLebal;
		private lib.ui.control.UILabel lblChars;
		private lib.ui.control.UIButton btnOK;
		private lib.ui.control.UIButton btnCancel;
		#endregion

		/// <summary>Makes the controls and lays them out; InitializeComponent calls it.</summary>
		private void createControls()
		{
			this.controlOrderJournalSetting = new obmeno.control.ControlOrderJournalSetting();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.txtAE = new lib.ui.control.UITextBox();
			this.btnAddChannel = new lib.ui.control.UIButton();
			this.btnAddUser = new lib.ui.control.UIButton();
			this.btnAddAE = new lib.ui.control.UIButton();
			this.btnAddExchange = new lib.ui.control.UIButton();
			this.chkConfirmedRead = new lib.ui.control.UICheckBox();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.btnColorBuySell = new lib.ui.control.UIButton();
			this.lblEditList = new lib.ui.control.UILabel();
			this.txtEditList = new lib.ui.control.UITextBox();
			this.lblCharacters = new lib.ui.control.UILabel();
			this.lblRows = new lib.ui.control.UILabel();
			this.lblFromRowsToRows = new lib.ui.control.UILabel();
			this.lblLabel = new lib.ui.control.UILabel();
			this.txtLebal = new lib.ui.control.UITextBox();
			this.lblChars = new lib.ui.control.UILabel();
			this.btnOK = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// controlOrderJournalSetting
			// 
			this.controlOrderJournalSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlOrderJournalSetting.Name = "controlOrderJournalSetting";
			this.controlOrderJournalSetting.TabIndex = 0;
			// 
			// txtAE
			// 
			this.txtAE.Location = new System.Drawing.Point(8, 8);
			this.txtAE.Name = "txtAE";
			this.txtAE.Size = new System.Drawing.Size(120, 22);
			this.txtAE.TabIndex = 1;
			this.txtAE.TextChanged += new System.EventHandler(this.txtAE_TextChanged);
			// 
			// btnAddChannel
			// 
			this.btnAddChannel.Location = new System.Drawing.Point(136, 6);
			this.btnAddChannel.Name = "btnAddChannel";
			this.btnAddChannel.Size = new System.Drawing.Size(96, 26);
			this.btnAddChannel.TabIndex = 2;
			this.btnAddChannel.Text = "Add Channel";
			this.btnAddChannel.Click += new System.EventHandler(this.btnAddChannel_Click);
			// 
			// btnAddUser
			// 
			this.btnAddUser.Location = new System.Drawing.Point(236, 6);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(96, 26);
			this.btnAddUser.TabIndex = 3;
			this.btnAddUser.Text = "Add User";
			this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
			// 
			// btnAddAE
			// 
			this.btnAddAE.Location = new System.Drawing.Point(336, 6);
			this.btnAddAE.Name = "btnAddAE";
			this.btnAddAE.Size = new System.Drawing.Size(96, 26);
			this.btnAddAE.TabIndex = 4;
			this.btnAddAE.Text = "Add AE";
			this.btnAddAE.Click += new System.EventHandler(this.btnAddAE_Click);
			// 
			// btnAddExchange
			// 
			this.btnAddExchange.Location = new System.Drawing.Point(436, 6);
			this.btnAddExchange.Name = "btnAddExchange";
			this.btnAddExchange.Size = new System.Drawing.Size(96, 26);
			this.btnAddExchange.TabIndex = 5;
			this.btnAddExchange.Text = "Add Exchange";
			this.btnAddExchange.Click += new System.EventHandler(this.btnAddExchange_Click);
			// 
			// chkConfirmedRead
			// 
			this.chkConfirmedRead.Location = new System.Drawing.Point(8, 36);
			this.chkConfirmedRead.Name = "chkConfirmedRead";
			this.chkConfirmedRead.Size = new System.Drawing.Size(220, 24);
			this.chkConfirmedRead.TabIndex = 6;
			this.chkConfirmedRead.Text = "Confirmed read";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(236, 36);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(196, 24);
			this.uiLabel1.TabIndex = 7;
			this.uiLabel1.Text = "Highlight buy/sell background";
			// 
			// btnColorBuySell
			// 
			this.btnColorBuySell.Location = new System.Drawing.Point(436, 34);
			this.btnColorBuySell.Name = "btnColorBuySell";
			this.btnColorBuySell.Size = new System.Drawing.Size(96, 26);
			this.btnColorBuySell.TabIndex = 8;
			this.btnColorBuySell.Text = "Color";
			// 
			// lblEditList
			// 
			this.lblEditList.Location = new System.Drawing.Point(8, 66);
			this.lblEditList.Name = "lblEditList";
			this.lblEditList.Size = new System.Drawing.Size(60, 22);
			this.lblEditList.TabIndex = 9;
			this.lblEditList.Text = "Edit list";
			// 
			// txtEditList
			// 
			this.txtEditList.Location = new System.Drawing.Point(72, 64);
			this.txtEditList.Name = "txtEditList";
			this.txtEditList.Size = new System.Drawing.Size(80, 22);
			this.txtEditList.TabIndex = 10;
			// 
			// lblCharacters
			// 
			this.lblCharacters.Location = new System.Drawing.Point(156, 66);
			this.lblCharacters.Name = "lblCharacters";
			this.lblCharacters.Size = new System.Drawing.Size(72, 22);
			this.lblCharacters.TabIndex = 11;
			this.lblCharacters.Text = "characters";
			// 
			// lblRows
			// 
			this.lblRows.Location = new System.Drawing.Point(236, 66);
			this.lblRows.Name = "lblRows";
			this.lblRows.Size = new System.Drawing.Size(40, 22);
			this.lblRows.TabIndex = 12;
			this.lblRows.Text = "Rows";
			// 
			// lblFromRowsToRows
			// 
			this.lblFromRowsToRows.Location = new System.Drawing.Point(280, 66);
			this.lblFromRowsToRows.Name = "lblFromRowsToRows";
			this.lblFromRowsToRows.Size = new System.Drawing.Size(152, 22);
			this.lblFromRowsToRows.TabIndex = 13;
			this.lblFromRowsToRows.Text = "(from row - to row)";
			// 
			// lblLabel
			// 
			this.lblLabel.Location = new System.Drawing.Point(8, 94);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(60, 22);
			this.lblLabel.TabIndex = 14;
			this.lblLabel.Text = "Label";
			// 
			// txtLebal
			// 
			this.txtLebal.Location = new System.Drawing.Point(72, 92);
			this.txtLebal.Name = "txtLebal";
			this.txtLebal.Size = new System.Drawing.Size(80, 22);
			this.txtLebal.TabIndex = 15;
			// 
			// lblChars
			// 
			this.lblChars.Location = new System.Drawing.Point(156, 94);
			this.lblChars.Name = "lblChars";
			this.lblChars.Size = new System.Drawing.Size(72, 22);
			this.lblChars.TabIndex = 16;
			this.lblChars.Text = "chars";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(372, 122);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 28);
			this.btnOK.TabIndex = 17;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(456, 122);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 28);
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.txtAE,
			this.btnAddChannel,
			this.btnAddUser,
			this.btnAddAE,
			this.btnAddExchange,
			this.chkConfirmedRead,
			this.uiLabel1,
			this.btnColorBuySell,
			this.lblEditList,
			this.txtEditList,
			this.lblCharacters,
			this.lblRows,
			this.lblFromRowsToRows,
			this.lblLabel,
			this.txtLebal,
			this.lblChars,
			this.btnOK,
			this.btnCancel});
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(540, 158);
			// 
			// ViewOrderJournalSetting
			// 
			this.Controls.Add(this.controlOrderJournalSetting);
			this.Controls.Add(this.panelBottom);
			this.Name = "ViewOrderJournalSetting";
			this.Size = new System.Drawing.Size(540, 400);
			this.Load += new System.EventHandler(this.ViewOrderJournalSetting_Load);
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

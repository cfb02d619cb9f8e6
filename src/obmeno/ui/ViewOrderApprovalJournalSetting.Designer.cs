using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using lib.util;
using lib.ui.control;
using lib.ui.appform;
using lib.ui;
using lib.ui.form;
using lib.ui.table;
using lib.info;
using lib.client;
using lib.exception;
using lib.message;
using lib.streaming;
using obmeno.order;

namespace obmeno.ui
{
	public class ViewOrderApprovalJournalSetting : lib.ui.control.UIView
	{
		private obmeno.order.DSOrderJournalSetting dsOrderJournalSetting;
		private lib.ui.control.UICheckBox uiCheckBox2;
		private lib.ui.control.UICheckBox uiCheckBox3;
		private lib.ui.control.UIButton btnOK;
		private lib.ui.control.UIButton btnCancel;
		private lib.ui.control.UIButton btnBrowse;
		private lib.ui.control.UITextBox txtSoundFile;
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UITextBox txtCreatUser;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UITextBox txtAE;
		private lib.ui.control.UILabel uiLabel2;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private lib.ui.control.UICheckBox uiCheckBox1;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UINumericTextBox txtExposure;
		private lib.ui.control.UINumericTextBox uiNumericTextBox1;
		private lib.ui.control.UILabel uiLabel4;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		IDictionary statusCheckBoxes = new Hashtable();
		public ViewOrderApprovalJournalSetting()
		{
			InitializeComponent();
			init();
		}
		private void init()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.dsOrderJournalSetting = new obmeno.order.DSOrderJournalSetting();
            this.uiCheckBox2 = new lib.ui.control.UICheckBox();
            this.uiCheckBox3 = new lib.ui.control.UICheckBox();
            this.btnOK = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            this.btnBrowse = new lib.ui.control.UIButton();
            this.txtSoundFile = new lib.ui.control.UITextBox();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.txtCreatUser = new lib.ui.control.UITextBox();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.txtAE = new lib.ui.control.UITextBox();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.uiCheckBox1 = new lib.ui.control.UICheckBox();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.txtExposure = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
            this.uiLabel4 = new lib.ui.control.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrderJournalSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // dsOrderJournalSetting
            // 
            this.dsOrderJournalSetting.DataSetName = "DSOrderJournalSetting";
            this.dsOrderJournalSetting.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsOrderJournalSetting.Namespace = "http://tempuri.org/DSOrderJournalSetting.xsd";
            // 
            // uiCheckBox2
            // 
            this.uiCheckBox2.bindingDataMember = "play_sound";
            this.uiCheckBox2.bindingDataSource = this.dsOrderJournalSetting.setting;
            this.uiCheckBox2.dataType = ((lib.info.DataType)(lib.info.DataType.BOOL));
            this.uiCheckBox2.Location = new System.Drawing.Point(8, 8);
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.Size = new System.Drawing.Size(264, 24);
            this.uiCheckBox2.TabIndex = 1;
            this.uiCheckBox2.Text = "=ViewOrderJournalSetting.PlaySound";
            // 
            // uiCheckBox3
            // 
            this.uiCheckBox3.bindingDataMember = "activate_window";
            this.uiCheckBox3.bindingDataSource = this.dsOrderJournalSetting.setting;
            this.uiCheckBox3.dataType = ((lib.info.DataType)(lib.info.DataType.BOOL));
            this.uiCheckBox3.Location = new System.Drawing.Point(8, 36);
            this.uiCheckBox3.Name = "uiCheckBox3";
            this.uiCheckBox3.Size = new System.Drawing.Size(328, 24);
            this.uiCheckBox3.TabIndex = 2;
            this.uiCheckBox3.Text = "=ViewOrderJournalSetting.ActivateWindow";
            // 
            // btnOK
            // 
            this.btnOK.imageSize = new System.Drawing.Size(24, 24);
            this.btnOK.Location = new System.Drawing.Point(228, 148);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "=Btn.OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(308, 148);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "=Btn.Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.imageSize = new System.Drawing.Size(24, 24);
            this.btnBrowse.Location = new System.Drawing.Point(524, 8);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(64, 25);
            this.btnBrowse.TabIndex = 17;
            this.btnBrowse.Text = "=Btn.Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtSoundFile
            // 
            this.txtSoundFile.bindingDataMember = "sound_file";
            this.txtSoundFile.bindingDataSource = this.dsOrderJournalSetting.setting;
            this.txtSoundFile.Location = new System.Drawing.Point(340, 8);
            this.txtSoundFile.Name = "txtSoundFile";
            this.txtSoundFile.nullText = "=(Default)";
            this.txtSoundFile.Size = new System.Drawing.Size(180, 22);
            this.txtSoundFile.TabIndex = 16;
            this.txtSoundFile.Text = "";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(280, 8);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(56, 23);
            this.uiLabel3.TabIndex = 18;
            this.uiLabel3.Text = "=Filename";
            // 
            // txtCreatUser
            // 
            this.txtCreatUser.bindingDataMember = "create_user";
            this.txtCreatUser.bindingDataSource = this.dsOrderJournalSetting.setting;
            this.txtCreatUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCreatUser.Location = new System.Drawing.Point(340, 64);
            this.txtCreatUser.Name = "txtCreatUser";
            this.txtCreatUser.nullText = "=(All)";
            this.txtCreatUser.Size = new System.Drawing.Size(248, 22);
            this.txtCreatUser.TabIndex = 24;
            this.txtCreatUser.Text = "";
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(8, 64);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(328, 23);
            this.uiLabel5.TabIndex = 23;
            this.uiLabel5.Text = "=ViewOrderJournalSetting.ShowUserOrder";
            // 
            // txtAE
            // 
            this.txtAE.bindingDataMember = "ae_code";
            this.txtAE.bindingDataSource = this.dsOrderJournalSetting.setting;
            this.txtAE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAE.Location = new System.Drawing.Point(340, 88);
            this.txtAE.Name = "txtAE";
            this.txtAE.nullText = "=(All)";
            this.txtAE.Size = new System.Drawing.Size(248, 22);
            this.txtAE.TabIndex = 22;
            this.txtAE.Text = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 88);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(328, 23);
            this.uiLabel2.TabIndex = 21;
            this.uiLabel2.Text = "=ViewOrderJournalSetting.ShowAEOrder";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "wav";
            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.bindingDataMember = "show_exposure";
            this.uiCheckBox1.bindingDataSource = this.dsOrderJournalSetting.setting;
            this.uiCheckBox1.dataType = ((lib.info.DataType)(lib.info.DataType.BOOL));
            this.uiCheckBox1.Location = new System.Drawing.Point(340, 36);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Size = new System.Drawing.Size(248, 24);
            this.uiCheckBox1.TabIndex = 25;
            this.uiCheckBox1.Text = "=ViewOrderJournalSetting.ShowExposure";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 112);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(328, 23);
            this.uiLabel1.TabIndex = 26;
            this.uiLabel1.Text = "=ViewOrderApprovalJournalSetting.ShowExpo";
            // 
            // txtExposure
            // 
            this.txtExposure.bindingDataMember = "from_exposure";
            this.txtExposure.bindingDataSource = this.dsOrderJournalSetting.setting;
            this.txtExposure.DecimalDigits = 0;
            this.txtExposure.Location = new System.Drawing.Point(340, 112);
            this.txtExposure.Name = "txtExposure";
            this.txtExposure.Size = new System.Drawing.Size(92, 22);
            this.txtExposure.TabIndex = 27;
            this.txtExposure.Text = "0";
            this.txtExposure.Value = ((object)(new decimal(new int[] {0, 0, 0, 0})));
            this.txtExposure.WordWrap = false;
            // 
            // uiNumericTextBox1
            // 
            this.uiNumericTextBox1.bindingDataMember = "to_exposure";
            this.uiNumericTextBox1.bindingDataSource = this.dsOrderJournalSetting.setting;
            this.uiNumericTextBox1.DecimalDigits = 0;
            this.uiNumericTextBox1.Location = new System.Drawing.Point(452, 112);
            this.uiNumericTextBox1.Name = "uiNumericTextBox1";
            this.uiNumericTextBox1.Size = new System.Drawing.Size(92, 22);
            this.uiNumericTextBox1.TabIndex = 28;
            this.uiNumericTextBox1.Text = "0";
            this.uiNumericTextBox1.Value = ((object)(new decimal(new int[] {0, 0, 0, 0})));
            this.uiNumericTextBox1.WordWrap = false;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(436, 112);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(12, 23);
            this.uiLabel4.TabIndex = 29;
            this.uiLabel4.Text = "-";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ViewOrderApprovalJournalSetting
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiLabel4,
            this.uiNumericTextBox1,
            this.txtExposure,
            this.uiLabel1,
            this.uiCheckBox1,
            this.txtCreatUser,
            this.uiLabel5,
            this.txtAE,
            this.uiLabel2,
            this.uiLabel3,
            this.btnBrowse,
            this.txtSoundFile,
            this.btnCancel,
            this.btnOK,
            this.uiCheckBox3,
            this.uiCheckBox2});
            this.Name = "ViewOrderApprovalJournalSetting";
            this.Size = new System.Drawing.Size(604, 188);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrderJournalSetting)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.FindForm().DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.endCurrentEdit(dsOrderJournalSetting.setting);
			dsOrderJournalSetting.AcceptChanges();
			this.FindForm().DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		public void setDataSet(DSOrderJournalSetting a_setting)
		{
			dsOrderJournalSetting.Clear();
			dsOrderJournalSetting.Merge(a_setting);
			dsOrderJournalSetting.AcceptChanges();
			this.BindingContext[dsOrderJournalSetting.setting].Position = 0;
		}
		public DSOrderJournalSetting getDataSet()
		{
			this.endCurrentEdit(dsOrderJournalSetting.setting);
			dsOrderJournalSetting.AcceptChanges();
			return dsOrderJournalSetting;
		}

		private void debugOut(Object a_msg, params Object[] a_param)
		{
			lib.util.Library.debugOut(this, a_msg, a_param);
		}		
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
            if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				txtSoundFile.Value = openFileDialog.FileName;
		}

	}
}

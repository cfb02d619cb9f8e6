/*
 * Edit form for one bank account row, with a currency taken from the CCY lookup, an account
 * number, a name and two active-indicator check boxes. Before OK it requires a currency and an
 * account, then builds the key bank_acc_id from bankCode, which the list view sets when it creates
 * the form. When key fields are protected, the currency and account controls are disabled because
 * they make up that key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using lib.util;
using lib.info;
using mts.util;
using lib.ui.control ;
using lib.ui.appform ;

namespace obmeno.ui.view
{
	/// <summary>
	/// Summary description for ViewBankAccDetailInput.
	/// </summary>
	public class ViewBankAccDetailInput : UIDetailDataRowInputView
	{
		private UITextBox uiTextBox2;
		private UILabel uiLabel2;
		private UILabel uiLabel1;
		private UITextBox txtBankAcc;
		private UILabel uiLabel3;
		private UICheckBox uiCheckBox1;
		private UICheckBox uiCheckBox2;
		/// <summary>
		/// Set by ViewBankAccDetail.createInputView and used as the first segment of bank_acc_id.
		/// </summary>
		public string bankCode=null;
		private UICombo txtCcy;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ViewBankAccDetailInput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			Janus.Windows.GridEX.GridEXLayout txtCcy_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.txtBankAcc = new lib.ui.control.UITextBox();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiCheckBox1 = new lib.ui.control.UICheckBox();
			this.uiCheckBox2 = new lib.ui.control.UICheckBox();
			this.txtCcy = new lib.ui.control.UICombo();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(272, 160);
			// 
			// dataSet
			// 
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(168, 160);
			// 
			// tableData
			// 
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.uiTextBox2.bindingDataMember = "name";
			this.uiTextBox2.bindingDataSource = this.tableData;
			this.uiTextBox2.Location = new System.Drawing.Point(84, 68);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.Size = new System.Drawing.Size(264, 20);
			this.uiTextBox2.TabIndex = 81;
			this.uiTextBox2.Text = "uiTextBox2";
			this.uiTextBox2.Value = "uiTextBox2";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(4, 68);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(76, 23);
			this.uiLabel2.TabIndex = 80;
			this.uiLabel2.Text = "=Name";
			// 
			// txtBankAcc
			// 
			this.txtBankAcc.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.txtBankAcc.bindingDataMember = "bank_acc";
			this.txtBankAcc.bindingDataSource = this.tableData;
			this.txtBankAcc.Location = new System.Drawing.Point(84, 40);
			this.txtBankAcc.Name = "txtBankAcc";
			this.txtBankAcc.Size = new System.Drawing.Size(264, 20);
			this.txtBankAcc.TabIndex = 83;
			this.txtBankAcc.Text = "uiTextBox1";
			this.txtBankAcc.Value = "uiTextBox1";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(4, 40);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(76, 23);
			this.uiLabel1.TabIndex = 82;
			this.uiLabel1.Text = "=BankAcc";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(4, 12);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(76, 23);
			this.uiLabel3.TabIndex = 85;
			this.uiLabel3.Text = "Ccy";
			// 
			// uiCheckBox1
			// 
			this.uiCheckBox1.bindingDataMember = "deposit_use";
			this.uiCheckBox1.bindingDataSource = this.tableData;
			this.uiCheckBox1.dataType = lib.info.DataType.ACTIVE_INDICATOR;
			this.uiCheckBox1.Location = new System.Drawing.Point(84, 96);
			this.uiCheckBox1.Name = "uiCheckBox1";
			this.uiCheckBox1.Size = new System.Drawing.Size(260, 24);
			this.uiCheckBox1.TabIndex = 86;
			this.uiCheckBox1.Text = "=ViewBankAccDetail.Deposit";
			// 
			// uiCheckBox2
			// 
			this.uiCheckBox2.bindingDataMember = "payment_use";
			this.uiCheckBox2.bindingDataSource = this.tableData;
			this.uiCheckBox2.dataType = lib.info.DataType.ACTIVE_INDICATOR;
			this.uiCheckBox2.Location = new System.Drawing.Point(84, 124);
			this.uiCheckBox2.Name = "uiCheckBox2";
			this.uiCheckBox2.Size = new System.Drawing.Size(260, 24);
			this.uiCheckBox2.TabIndex = 87;
			this.uiCheckBox2.Text = "=ViewBankAccDetail.Payment";
			// 
			// txtCcy
			// 
			this.txtCcy.BackColor = System.Drawing.SystemColors.Window;
			this.txtCcy.bindingDataMember = "ccy";
			this.txtCcy.bindingDataSource = this.tableData;
			this.txtCcy.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.txtCcy.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			txtCcy_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
				"yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.txtCcy.DesignTimeLayout = txtCcy_DesignTimeLayout;
			this.txtCcy.DisplayMember = "";
			this.txtCcy.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCcy.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.txtCcy.Location = new System.Drawing.Point(84, 16);
			this.txtCcy.lookupKey = "CCY";
			this.txtCcy.Name = "txtCcy";
			this.txtCcy.setFirstRowDefault = true;
			this.txtCcy.Size = new System.Drawing.Size(75, 20);
			this.txtCcy.TabIndex = 88;
			this.txtCcy.ValueMember = "";
			// 
			// ViewBankAccDetailInput
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtCcy,
																		  this.uiCheckBox2,
																		  this.uiCheckBox1,
																		  this.uiLabel3,
																		  this.txtBankAcc,
																		  this.uiLabel1,
																		  this.uiTextBox2,
																		  this.uiLabel2,
																		  this.btnCancel,
																		  this.btnOK});
			this.Name = "ViewBankAccDetailInput";
			this.Size = new System.Drawing.Size(360, 200);
			this.ProtectKeyFields += new System.EventHandler(this.ViewBankAccDetailInput_ProtectKeyFields);
			this.BeforeOK += new System.EventHandler(this.ViewBankAccDetailInput_BeforeOK);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ViewBankAccDetailInput_BeforeOK(object sender, EventArgs e)
		{
			// Currency is checked before account, so only the first blank field is named in the
			// AppException.
			if(Library.isEmpty(dataRow["ccy"])) {
				throw new lib.exception.AppException("Error.NullValue",new string[]{"=Ccy"}) ;
			}
			if(Library.isEmpty(dataRow["bank_acc"])) {
				throw new lib.exception.AppException("Error.NullValue",new string[]{"=BankAcc"}) ;
			}
			// For example, bankCode BK1, ccy USD and bank_acc 123 give BK1:USD:123. A null
			// bankCode concatenates as empty, which gives :USD:123.
			dataRow["bank_acc_id"]=this.bankCode+":"+dataRow["ccy"]+":"+dataRow["bank_acc"];
		}

		private void ViewBankAccDetailInput_ProtectKeyFields(object sender, System.EventArgs e)
		{
			this.txtCcy.Enabled=false;
			this.txtBankAcc.Enabled=false;
		}
	}
}

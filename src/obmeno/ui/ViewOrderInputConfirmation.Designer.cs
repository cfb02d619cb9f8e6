using System;
using obmeno.control;
using obmeno.order;
using lib.@event;
using lib.ui.control;
using lib.util;

namespace obmeno.ui
{

	using System.ComponentModel;

	public class ViewOrderInputConfirmation : lib.ui.form.UIFunctionFormView
	{
		private TextBoxPrice textBoxPrice1;
		private LabelOrderType lblOrderType;
		private UILabel uiLabel6;
		private UINumericTextBox uiNumericTextBox2;
		private UITextBox uiTextBox5;
		private UITextBox uiTextBox4;
		private UITextBox uiTextBox3;
		private UITextBox uiTextBox2;
		private UILabel uiLabel5;
		private UILabel uiLabel4;
		private UILabel uiLabel3;
		private UILabel uiLabel2;
		private LabelBuySell lblBS;
		private UIButton btnOK;
		private UIButton btnCancel;
		private DSOrders dsOrders;
		private UILabel lblAmt;
		private UINumericTextBox txtAmt;
		private UILabel uiLabel7;
		private UITextBox uiTextBox1;
		private UITextBox uiTextBox6;
		private UILabel uiLabel8;
		private lib.ui.control.UILabel lblPwd;
		private lib.ui.control.UITextBox txtPwd;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private int X;
		private int Y;
		private UITextBox uiTextBox7;

		public ViewOrderInputConfirmation()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public ViewOrderInputConfirmation(int a_X, int a_Y)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			X_Pos = a_X;
			Y_Pos = a_Y;
		}
		public int X_Pos
		{get{return X;} set{X = value;}}
		public int Y_Pos
		{get{return Y;} set{Y = value;}}
		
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

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dsOrders = new obmeno.order.DSOrders();
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
			this.uiTextBox5 = new lib.ui.control.UITextBox();
			this.uiTextBox4 = new lib.ui.control.UITextBox();
			this.uiTextBox3 = new lib.ui.control.UITextBox();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.btnOK = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.lblAmt = new lib.ui.control.UILabel();
			this.txtAmt = new lib.ui.control.UINumericTextBox();
			this.uiLabel7 = new lib.ui.control.UILabel();
			this.uiTextBox1 = new lib.ui.control.UITextBox();
			this.uiTextBox6 = new lib.ui.control.UITextBox();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.lblBS = new obmeno.control.LabelBuySell();
			this.textBoxPrice1 = new obmeno.control.TextBoxPrice();
			this.lblOrderType = new obmeno.control.LabelOrderType();
			this.lblPwd = new lib.ui.control.UILabel();
			this.txtPwd = new lib.ui.control.UITextBox();
			this.uiTextBox7 = new lib.ui.control.UITextBox();
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).BeginInit();
			this.SuspendLayout();
			// 
			// dsOrders
			// 
			this.dsOrders.DataSetName = "DSOrders";
			this.dsOrders.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsOrders.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(3, 80);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(143, 23);
			this.uiLabel6.TabIndex = 67;
			this.uiLabel6.Tag = "LABEL";
			this.uiLabel6.Text = "=OrderType";
			// 
			// uiNumericTextBox2
			// 
			this.uiNumericTextBox2.bindingDataMember = "qty";
			this.uiNumericTextBox2.bindingDataSource = this.dsOrders.orders;
			this.uiNumericTextBox2.DecimalDigits = 0;
			this.uiNumericTextBox2.Location = new System.Drawing.Point(498, 56);
			this.uiNumericTextBox2.Name = "uiNumericTextBox2";
			this.uiNumericTextBox2.ReadOnly = true;
			this.uiNumericTextBox2.Size = new System.Drawing.Size(96, 22);
			this.uiNumericTextBox2.TabIndex = 66;
			this.uiNumericTextBox2.TabStop = false;
			this.uiNumericTextBox2.Text = "0";
			this.uiNumericTextBox2.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.uiNumericTextBox2.WordWrap = false;
			// 
			// uiTextBox5
			// 
			this.uiTextBox5.bindingDataMember = "product_name";
			this.uiTextBox5.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox5.Location = new System.Drawing.Point(358, 32);
			this.uiTextBox5.Name = "uiTextBox5";
			this.uiTextBox5.ReadOnly = true;
			this.uiTextBox5.Size = new System.Drawing.Size(236, 22);
			this.uiTextBox5.TabIndex = 65;
			this.uiTextBox5.TabStop = false;
			// 
			// uiTextBox4
			// 
			this.uiTextBox4.bindingDataMember = "client_acc_name";
			this.uiTextBox4.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox4.Location = new System.Drawing.Point(256, 8);
			this.uiTextBox4.Name = "uiTextBox4";
			this.uiTextBox4.ReadOnly = true;
			this.uiTextBox4.Size = new System.Drawing.Size(338, 22);
			this.uiTextBox4.TabIndex = 64;
			this.uiTextBox4.TabStop = false;
			// 
			// uiTextBox3
			// 
			this.uiTextBox3.bindingDataMember = "product_code";
			this.uiTextBox3.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox3.Location = new System.Drawing.Point(152, 32);
			this.uiTextBox3.Name = "uiTextBox3";
			this.uiTextBox3.ReadOnly = true;
			this.uiTextBox3.Size = new System.Drawing.Size(96, 22);
			this.uiTextBox3.TabIndex = 63;
			this.uiTextBox3.TabStop = false;
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "client_acc_code";
			this.uiTextBox2.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox2.Location = new System.Drawing.Point(152, 8);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.ReadOnly = true;
			this.uiTextBox2.Size = new System.Drawing.Size(96, 22);
			this.uiTextBox2.TabIndex = 62;
			this.uiTextBox2.TabStop = false;
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(410, 56);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(88, 23);
			this.uiLabel5.TabIndex = 61;
			this.uiLabel5.Tag = "LABEL";
			this.uiLabel5.Text = "=Qty";
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(3, 56);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(143, 23);
			this.uiLabel4.TabIndex = 60;
			this.uiLabel4.Tag = "LABEL";
			this.uiLabel4.Text = "=Price";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(3, 32);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(143, 23);
			this.uiLabel3.TabIndex = 59;
			this.uiLabel3.Tag = "LABEL";
			this.uiLabel3.Text = "=Product";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(62, 8);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(84, 23);
			this.uiLabel2.TabIndex = 58;
			this.uiLabel2.Tag = "LABEL";
			this.uiLabel2.Text = "=ClientAcc";
			// 
			// btnOK
			// 
			this.btnOK.imageSize = new System.Drawing.Size(24, 24);
			this.btnOK.Location = new System.Drawing.Point(227, 186);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 34);
			this.btnOK.TabIndex = 71;
			this.btnOK.Text = "=Btn.OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
			this.btnCancel.Location = new System.Drawing.Point(315, 186);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 34);
			this.btnCancel.TabIndex = 72;
			this.btnCancel.Text = "=Btn.Cancel";
			// 
			// lblAmt
			// 
			this.lblAmt.Location = new System.Drawing.Point(410, 80);
			this.lblAmt.Name = "lblAmt";
			this.lblAmt.Size = new System.Drawing.Size(88, 23);
			this.lblAmt.TabIndex = 73;
			this.lblAmt.Tag = "LABEL";
			this.lblAmt.Text = "=Amt";
			this.lblAmt.Visible = false;
			// 
			// txtAmt
			// 
			this.txtAmt.Location = new System.Drawing.Point(498, 80);
			this.txtAmt.Name = "txtAmt";
			this.txtAmt.ReadOnly = true;
			this.txtAmt.Size = new System.Drawing.Size(96, 22);
			this.txtAmt.TabIndex = 74;
			this.txtAmt.TabStop = false;
			this.txtAmt.Tag = "AMT";
			this.txtAmt.Text = "0.00";
			this.txtAmt.Value = new decimal(new int[] {
														  0,
														  0,
														  0,
														  131072});
			this.txtAmt.Visible = false;
			this.txtAmt.WordWrap = false;
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(3, 105);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Size = new System.Drawing.Size(143, 23);
			this.uiLabel7.TabIndex = 75;
			this.uiLabel7.Tag = "LABEL";
			this.uiLabel7.Text = "=ViewOrderInput.Cond";
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.bindingDataMember = "hold_release_condition";
			this.uiTextBox1.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox1.Location = new System.Drawing.Point(152, 105);
			this.uiTextBox1.Name = "uiTextBox1";
			this.uiTextBox1.ReadOnly = true;
			this.uiTextBox1.Size = new System.Drawing.Size(442, 22);
			this.uiTextBox1.TabIndex = 76;
			this.uiTextBox1.TabStop = false;
			// 
			// uiTextBox6
			// 
			this.uiTextBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiTextBox6.bindingDataMember = "order_expiry_date";
			this.uiTextBox6.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox6.Location = new System.Drawing.Point(152, 130);
			this.uiTextBox6.Name = "uiTextBox6";
			this.uiTextBox6.ReadOnly = true;
			this.uiTextBox6.Size = new System.Drawing.Size(96, 22);
			this.uiTextBox6.TabIndex = 78;
			this.uiTextBox6.TabStop = false;
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(5, 130);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.Size = new System.Drawing.Size(141, 23);
			this.uiLabel8.TabIndex = 77;
			this.uiLabel8.Tag = "LABEL";
			this.uiLabel8.Text = "=OrderExpiryDate";
			// 
			// lblBS
			// 
			this.lblBS.bindingDataMember = "bs_flag";
			this.lblBS.bindingDataSource = this.dsOrders.orders;
			this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBS.Location = new System.Drawing.Point(8, 8);
			this.lblBS.Name = "lblBS";
			this.lblBS.Size = new System.Drawing.Size(48, 24);
			this.lblBS.TabIndex = 70;
			this.lblBS.Text = "";
			this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxPrice1
			// 
			this.textBoxPrice1.bindingDataMember = "price";
			this.textBoxPrice1.bindingDataSource = this.dsOrders.orders;
			this.textBoxPrice1.decimalDenom = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			this.textBoxPrice1.Location = new System.Drawing.Point(152, 56);
			this.textBoxPrice1.Name = "textBoxPrice1";
			this.textBoxPrice1.ReadOnly = true;
			this.textBoxPrice1.Size = new System.Drawing.Size(96, 22);
			this.textBoxPrice1.TabIndex = 69;
			this.textBoxPrice1.TabStop = false;
			this.textBoxPrice1.Text = "0";
			this.textBoxPrice1.Value = new decimal(new int[] {
																 0,
																 0,
																 0,
																 0});
			this.textBoxPrice1.WordWrap = false;
			// 
			// lblOrderType
			// 
			this.lblOrderType.bindingDataMember = "order_type";
			this.lblOrderType.bindingDataSource = this.dsOrders.orders;
			this.lblOrderType.Location = new System.Drawing.Point(152, 80);
			this.lblOrderType.Name = "lblOrderType";
			this.lblOrderType.Size = new System.Drawing.Size(200, 22);
			this.lblOrderType.TabIndex = 68;
			// 
			// lblPwd
			// 
			this.lblPwd.bindingDataMember = "";
			this.lblPwd.Location = new System.Drawing.Point(3, 156);
			this.lblPwd.Name = "lblPwd";
			this.lblPwd.Size = new System.Drawing.Size(141, 23);
			this.lblPwd.TabIndex = 80;
			this.lblPwd.Tag = "LABEL";
			this.lblPwd.Text = "=Password";
			this.lblPwd.Visible = false;
			// 
			// txtPwd
			// 
			this.txtPwd.Location = new System.Drawing.Point(152, 156);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.PasswordChar = '*';
			this.txtPwd.Size = new System.Drawing.Size(96, 22);
			this.txtPwd.TabIndex = 79;
			this.txtPwd.Visible = false;
			// 
			// uiTextBox7
			// 
			this.uiTextBox7.bindingDataMember = "exchange_code";
			this.uiTextBox7.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox7.Location = new System.Drawing.Point(256, 32);
			this.uiTextBox7.Name = "uiTextBox7";
			this.uiTextBox7.ReadOnly = true;
			this.uiTextBox7.Size = new System.Drawing.Size(96, 22);
			this.uiTextBox7.TabIndex = 81;
			this.uiTextBox7.TabStop = false;
			// 
			// ViewOrderInputConfirmation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.Controls.Add(this.uiTextBox7);
			this.Controls.Add(this.lblPwd);
			this.Controls.Add(this.txtPwd);
			this.Controls.Add(this.uiTextBox6);
			this.Controls.Add(this.uiLabel8);
			this.Controls.Add(this.uiTextBox1);
			this.Controls.Add(this.uiLabel7);
			this.Controls.Add(this.txtAmt);
			this.Controls.Add(this.lblAmt);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblBS);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.textBoxPrice1);
			this.Controls.Add(this.lblOrderType);
			this.Controls.Add(this.uiLabel6);
			this.Controls.Add(this.uiNumericTextBox2);
			this.Controls.Add(this.uiTextBox5);
			this.Controls.Add(this.uiTextBox4);
			this.Controls.Add(this.uiTextBox3);
			this.Controls.Add(this.uiTextBox2);
			this.Controls.Add(this.uiLabel5);
			this.Controls.Add(this.uiLabel4);
			this.Controls.Add(this.uiLabel3);
			this.Controls.Add(this.uiLabel2);
			this.Name = "ViewOrderInputConfirmation";
			this.Size = new System.Drawing.Size(609, 234);
			this.Load += new System.EventHandler(this.ViewOrderInputConfirmation_Load);
			this.Controls.SetChildIndex(this.uiLabel2, 0);
			this.Controls.SetChildIndex(this.uiLabel3, 0);
			this.Controls.SetChildIndex(this.uiLabel4, 0);
			this.Controls.SetChildIndex(this.uiLabel5, 0);
			this.Controls.SetChildIndex(this.uiTextBox2, 0);
			this.Controls.SetChildIndex(this.uiTextBox3, 0);
			this.Controls.SetChildIndex(this.uiTextBox4, 0);
			this.Controls.SetChildIndex(this.uiTextBox5, 0);
			this.Controls.SetChildIndex(this.uiNumericTextBox2, 0);
			this.Controls.SetChildIndex(this.uiLabel6, 0);
			this.Controls.SetChildIndex(this.lblOrderType, 0);
			this.Controls.SetChildIndex(this.textBoxPrice1, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.lblBS, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblAmt, 0);
			this.Controls.SetChildIndex(this.txtAmt, 0);
			this.Controls.SetChildIndex(this.uiLabel7, 0);
			this.Controls.SetChildIndex(this.uiTextBox1, 0);
			this.Controls.SetChildIndex(this.uiLabel8, 0);
			this.Controls.SetChildIndex(this.uiTextBox6, 0);
			this.Controls.SetChildIndex(this.txtPwd, 0);
			this.Controls.SetChildIndex(this.lblPwd, 0);
			this.Controls.SetChildIndex(this.uiTextBox7, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private void ViewOrderInputConfirmation_Load(object sender, System.EventArgs e)
		{
			if (this.FindForm() != null)
				this.FindForm().CancelButton = this.btnCancel;
		}

		private void debugOut(object a_msg, params Object[] a_param)
		{
			lib.util.Library.debugOut(this, a_msg, a_param);
		}

		public void setOrder(DSOrders a_order)
		{
			String v_exchangeCode = a_order.orders[0].exchange_code;
			String v_prodCode = a_order.orders[0].product_code;
			lblOrderType.exchange = v_exchangeCode;
			dsOrders.Clear();
			dsOrders.Merge(a_order);

			decimal v_productAmountFactor = obmeno.info.MTSClientInfo.getProductAmountFactor(v_exchangeCode, v_prodCode);
			if (v_productAmountFactor != new decimal(0))
			{
				txtAmt.Value = Library.round(Library.toDecimal(a_order.orders[0]["price"]) * Library.toDecimal(a_order.orders[0]["qty"]) * v_productAmountFactor,2);
                txtAmt.Visible = true;                               
                lblAmt.Visible = true;                               
			}

			if(obmeno.info.MTSClientInfo.getUserInfoSetting("change_bs_backcolor"))
				this.BackColor = obmeno.info.MTSInfo.getBSFlagBackColor(a_order.orders[0]["bs_flag"].ToString());
			else
			{
				System.Drawing.Color v_fontColor = obmeno.info.MTSInfo.getBSFlagColor(a_order.orders[0]["bs_flag"].ToString());
				foreach ( System.Windows.Forms.Control v_control in Library.findControlsByTag(this, "LABEL"))
				{
					if (v_control is UILabel)
						((UILabel) v_control).ForeColor = v_fontColor;
				}
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (this.txtPwd.Visible)
			{
				//verify the password of the logon user
				lib.service.ISecurityService v_securityService = (lib.service.ISecurityService)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.SECURITY);
				v_securityService.checkUserPassword(lib.info.ClientInfo.getStationPasswordPolicy(), lib.info.ClientInfo.CurrentLogonUser, this.txtPwd.Text);
			}
			this.FindForm().DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		public override void initializeUI()
		{
			base.initializeUI ();
			bool vb = obmeno.info.MTSClientInfo.getUserInfoSetting("pwd_confirm_order_input");
			this.txtPwd.Visible = vb;
			this.lblPwd.Visible = vb;
		}

		public override System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window a_window)
		{
			System.Windows.Forms.Form v_form = this.FindForm();
			if (v_form == null)
			{
				v_form = lib.ui.form.UIForm.createDialog(this, X_Pos, Y_Pos);
			}
			System.Windows.Forms.DialogResult v_dr = v_form.ShowDialog(a_window);
			X_Pos = v_form.Left;
			Y_Pos = v_form.Top;
			return v_dr;
		}
	}
}

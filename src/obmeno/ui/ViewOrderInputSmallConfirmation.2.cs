/*
 * A read-only order confirmation view that shows one order's fields through controls bound to its
 * own DSOrders copy. The caller passes the order to setOrder, which loads the copy, fills in the
 * optional amount and colours the view by buy/sell flag. initializeUI decides from a user setting
 * whether a password must be typed. ShowDialog puts the view in a dialog when it has no host form,
 * and OK checks any password before setting the form's result to OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using lib.util;
using lib.info;
using lib.service;
using obmeno.info;
using obmeno.control;
using obmeno.order;

namespace obmeno.ui
{
	/// <summary>
	/// ViewOrderInputSmallConfirmation 的摘要描述。
	/// </summary>
	public class ViewOrderInputSmallConfirmation : UIFunctionFormView
	{
		private TextBoxPrice textBoxPrice1;
		private LabelOrderType lblOrderType;
		private UILabel uiLabel6;
		private UINumericTextBox uiNumericTextBox2;
		private UITextBox uiTextBox3;
		private UITextBox uiTextBox2;
		private UILabel uiLabel5;
		private UILabel uiLabel4;
		private UILabel uiLabel3;
		private UILabel uiLabel2;
		private LabelBuySell lblBS;
		private UIButton btnOK;
		private UIButton btnCancel;
		private obmeno.order.DSOrders dsOrders;
		private UILabel lblAmt;
		private UINumericTextBox txtAmt;
		private UILabel uiLabel7;
		private UITextBox uiTextBox1;
		private lib.ui.control.UILabel lblPwd;
		private lib.ui.control.UITextBox txtPwd;
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Backing fields for X_Pos and Y_Pos; they start at 0 unless the two-argument constructor
        /// sets them.
        /// </summary>
        int X;
        int Y;
        private UILabel uiLabel8;
        private UITextBox uiTextBox6;
		public ViewOrderInputSmallConfirmation()
		{
			InitializeComponent();
		}

		public ViewOrderInputSmallConfirmation(int a_X, int a_Y)
		{
			InitializeComponent();
            X_Pos = a_X;
            Y_Pos = a_Y;
		}

        /// <summary>
        /// Left edge passed to UIForm.createDialog; ShowDialog overwrites it with the form's final
        /// position.
        /// </summary>
        public int X_Pos
        {
            get
            {
                return X;
            }
            set
            {
                X = value;
            }
        }

        public int Y_Pos
        {
            get
            {
                return Y;
            }
            set
            {
                Y = value;
            }
        }

		/// <summary>
		/// 清除任何使用中的資源。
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

		#region 元件設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.btnOK = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            this.lblAmt = new lib.ui.control.UILabel();
            this.txtAmt = new lib.ui.control.UINumericTextBox();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.lblPwd = new lib.ui.control.UILabel();
            this.txtPwd = new lib.ui.control.UITextBox();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.dsOrders = new obmeno.order.DSOrders();
            this.uiTextBox6 = new lib.ui.control.UITextBox();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.uiTextBox3 = new lib.ui.control.UITextBox();
            this.uiTextBox2 = new lib.ui.control.UITextBox();
            this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
            this.lblBS = new obmeno.control.LabelBuySell();
            this.textBoxPrice1 = new obmeno.control.TextBoxPrice();
            this.lblOrderType = new obmeno.control.LabelOrderType();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(3, 156);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(105, 23);
            this.uiLabel6.TabIndex = 67;
            this.uiLabel6.Tag = "LABEL";
            this.uiLabel6.Text = "=OrderType";
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(8, 85);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(100, 23);
            this.uiLabel5.TabIndex = 61;
            this.uiLabel5.Tag = "LABEL";
            this.uiLabel5.Text = "=Qty";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(3, 132);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(105, 23);
            this.uiLabel4.TabIndex = 60;
            this.uiLabel4.Tag = "LABEL";
            this.uiLabel4.Text = "=Price";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(3, 62);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(105, 23);
            this.uiLabel3.TabIndex = 59;
            this.uiLabel3.Tag = "LABEL";
            this.uiLabel3.Text = "=Product";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(11, 32);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(97, 23);
            this.uiLabel2.TabIndex = 58;
            this.uiLabel2.Tag = "LABEL";
            this.uiLabel2.Text = "=ClientAcc";
            // 
            // btnOK
            // 
            this.btnOK.imageSize = new System.Drawing.Size(24, 24);
            this.btnOK.Location = new System.Drawing.Point(98, 261);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 71;
            this.btnOK.Text = "=Btn.OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(186, 261);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 72;
            this.btnCancel.Text = "=Btn.Cancel";
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(28, 109);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(80, 23);
            this.lblAmt.TabIndex = 73;
            this.lblAmt.Tag = "LABEL";
            this.lblAmt.Text = "=Amt";
            this.lblAmt.Visible = false;
            // 
            // txtAmt
            // 
            this.txtAmt.Location = new System.Drawing.Point(114, 108);
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.ReadOnly = true;
            this.txtAmt.Size = new System.Drawing.Size(96, 20);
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
            this.uiLabel7.Location = new System.Drawing.Point(3, 181);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(105, 23);
            this.uiLabel7.TabIndex = 75;
            this.uiLabel7.Tag = "LABEL";
            this.uiLabel7.Text = "=ViewOrderInput.Cond";
            // 
            // lblPwd
            // 
            this.lblPwd.bindingDataMember = "";
            this.lblPwd.Location = new System.Drawing.Point(3, 234);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(105, 23);
            this.lblPwd.TabIndex = 80;
            this.lblPwd.Tag = "LABEL";
            this.lblPwd.Text = "=Password";
            this.lblPwd.Visible = false;
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(114, 235);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(96, 20);
            this.txtPwd.TabIndex = 79;
            this.txtPwd.Visible = false;
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(5, 208);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(103, 23);
            this.uiLabel8.TabIndex = 77;
            this.uiLabel8.Tag = "LABEL";
            this.uiLabel8.Text = "=OrderExpiryDate";
            // 
            // dsOrders
            // 
            this.dsOrders.DataSetName = "DSOrders";
            this.dsOrders.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsOrders.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uiTextBox6
            // 
            this.uiTextBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox6.bindingDataMember = "order_expiry_date";
            this.uiTextBox6.bindingDataSource = this.dsOrders.orders;
            this.uiTextBox6.Location = new System.Drawing.Point(114, 207);
            this.uiTextBox6.Name = "uiTextBox6";
            this.uiTextBox6.ReadOnly = true;
            this.uiTextBox6.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox6.TabIndex = 78;
            this.uiTextBox6.TabStop = false;
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.bindingDataMember = "hold_release_condition";
            this.uiTextBox1.bindingDataSource = this.dsOrders.orders;
            this.uiTextBox1.Location = new System.Drawing.Point(114, 180);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ReadOnly = true;
            this.uiTextBox1.Size = new System.Drawing.Size(200, 20);
            this.uiTextBox1.TabIndex = 76;
            this.uiTextBox1.TabStop = false;
            // 
            // uiTextBox3
            // 
            this.uiTextBox3.bindingDataMember = "product_code";
            this.uiTextBox3.bindingDataSource = this.dsOrders.orders;
            this.uiTextBox3.Location = new System.Drawing.Point(114, 61);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.ReadOnly = true;
            this.uiTextBox3.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox3.TabIndex = 63;
            this.uiTextBox3.TabStop = false;
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.bindingDataMember = "client_acc_code";
            this.uiTextBox2.bindingDataSource = this.dsOrders.orders;
            this.uiTextBox2.Location = new System.Drawing.Point(114, 35);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.ReadOnly = true;
            this.uiTextBox2.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox2.TabIndex = 62;
            this.uiTextBox2.TabStop = false;
            // 
            // uiNumericTextBox2
            // 
            this.uiNumericTextBox2.bindingDataMember = "qty";
            this.uiNumericTextBox2.bindingDataSource = this.dsOrders.orders;
            this.uiNumericTextBox2.DecimalDigits = 0;
            this.uiNumericTextBox2.Location = new System.Drawing.Point(114, 84);
            this.uiNumericTextBox2.Name = "uiNumericTextBox2";
            this.uiNumericTextBox2.ReadOnly = true;
            this.uiNumericTextBox2.Size = new System.Drawing.Size(96, 20);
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
            // lblBS
            // 
            this.lblBS.bindingDataMember = "bs_flag";
            this.lblBS.bindingDataSource = this.dsOrders.orders;
            this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBS.Location = new System.Drawing.Point(60, 8);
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
            this.textBoxPrice1.Location = new System.Drawing.Point(114, 131);
            this.textBoxPrice1.Name = "textBoxPrice1";
            this.textBoxPrice1.ReadOnly = true;
            this.textBoxPrice1.Size = new System.Drawing.Size(96, 20);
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
            this.lblOrderType.Location = new System.Drawing.Point(114, 155);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(200, 20);
            this.lblOrderType.TabIndex = 68;
            // 
            // ViewOrderInputSmallConfirmation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblBS);
            this.Controls.Add(this.uiTextBox6);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtAmt);
            this.Controls.Add(this.textBoxPrice1);
            this.Controls.Add(this.lblOrderType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.uiTextBox3);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiTextBox2);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiNumericTextBox2);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiLabel2);
            this.Name = "ViewOrderInputSmallConfirmation";
            this.Size = new System.Drawing.Size(326, 295);
            this.Load += new System.EventHandler(this.ViewOrderInputSmallConfirmation_Load);
            this.Controls.SetChildIndex(this.uiLabel2, 0);
            this.Controls.SetChildIndex(this.uiLabel5, 0);
            this.Controls.SetChildIndex(this.uiLabel4, 0);
            this.Controls.SetChildIndex(this.uiNumericTextBox2, 0);
            this.Controls.SetChildIndex(this.uiLabel3, 0);
            this.Controls.SetChildIndex(this.uiTextBox2, 0);
            this.Controls.SetChildIndex(this.uiLabel6, 0);
            this.Controls.SetChildIndex(this.uiTextBox3, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.lblOrderType, 0);
            this.Controls.SetChildIndex(this.textBoxPrice1, 0);
            this.Controls.SetChildIndex(this.txtAmt, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.uiLabel7, 0);
            this.Controls.SetChildIndex(this.uiLabel8, 0);
            this.Controls.SetChildIndex(this.uiTextBox1, 0);
            this.Controls.SetChildIndex(this.txtPwd, 0);
            this.Controls.SetChildIndex(this.lblPwd, 0);
            this.Controls.SetChildIndex(this.uiTextBox6, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void ViewOrderInputSmallConfirmation_Load(object sender, System.EventArgs e)
		{
            // The view may be shown outside a form, so CancelButton is set only when a host form
            // exists; Escape then presses btnCancel, which has no Click handler here.
            if (this.FindForm() != null)
			{
                this.FindForm().CancelButton = btnCancel;
			}
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this,a_msg,a_param);
		}

		/// <summary>
		/// The order must have at least one row: row 0 alone supplies the exchange, the amount
		/// inputs and the colour.
		/// </summary>
		public void setOrder(DSOrders a_order)
		{
            string exchange_code = a_order.orders[0].exchange_code;
			string product_code = a_order.orders[0].product_code;

            this.lblOrderType.exchange = exchange_code;  //鎖定交易所

			// Clearing first stops Merge from combining the new order with rows from an earlier
			// call, which the bound controls could otherwise show.
			dsOrders.Clear();
			dsOrders.Merge(a_order);

			decimal amtFactor = MTSClientInfo.getProductAmountFactor(exchange_code, product_code);
			// The amount is shown only when the product has a non-zero amount factor. It is price
			// × qty × factor rounded to 2 decimals, e.g. 12.345 × 100 × 1 = 1234.50.
			if (amtFactor != 0)
			{
				txtAmt.Value = Library.round(Library.toDecimal(a_order.orders[0]["price"]) * Library.toDecimal(a_order.orders[0]["qty"]) * amtFactor, 2);
				txtAmt.Visible = true;
				lblAmt.Visible = true;
			}
			else
			{
				txtAmt.Visible = false;
				lblAmt.Visible = false;
			}

			// The setting chooses between tinting the whole view's background and tinting only the
			// foreground of UILabel controls tagged "LABEL".
			if (MTSClientInfo.getUserInfoSetting("change_bs_backcolor"))
			{
				BackColor = MTSInfo.getBSFlagBackColor(a_order.orders[0]["bs_flag"].ToString());
			}
			else
			{
				Color c = MTSInfo.getBSFlagColor(a_order.orders[0]["bs_flag"].ToString());
				foreach (Control ctrl in Library.findControlsByTag(this, "LABEL"))
				{
					if (ctrl is UILabel)
						((UILabel)ctrl).ForeColor = c;
				}
			}
        }

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (txtPwd.Visible)
			{ 
				// The check runs before DialogResult is set, so if it throws, the OK result is
				// never assigned.
				ISecurityService secService = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
				secService.checkUserPassword(ClientInfo.getStationPasswordPolicy(), ClientInfo.CurrentLogonUser, txtPwd.Text);
			}

			FindForm().DialogResult = DialogResult.OK;
		}

		public override void initializeUI()
		{
			base.initializeUI ();

			// The password field is shown or hidden here, and btnOK_Click reads that visibility to
			// decide whether to check it.
			bool pwdOrder = MTSClientInfo.getUserInfoSetting("pwd_confirm_order_input");
			txtPwd.Visible = pwdOrder;
			lblPwd.Visible = pwdOrder;
		}

        public override DialogResult ShowDialog(IWin32Window a_window)
        {     
            Form frm = this.FindForm();

            // X_Pos and Y_Pos are used only when a new dialog is created; an existing host form
            // keeps its own position.
            bool newForm = (frm == null);
            if (newForm)
            {
                frm = UIForm.createDialog(this  //根據View的可視區域加上FORM外框線大小,建立適當大小的Form
                                            , X_Pos
                                            , Y_Pos
                                            );
            }

            DialogResult result = frm.ShowDialog(a_window);
            
            // Saving the closed form's position lets a later ShowDialog call on this instance
            // reopen the dialog in the same place.
            X_Pos = frm.Left;
            Y_Pos = frm.Top;

            return (result);
        }
    }
}

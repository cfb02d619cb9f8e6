/*
 * Edits one IPO application row in tableData: client account, quantity, loan ratio or amount,
 * interest rate, interest, charge, remarks and status. Changing the quantity, ratio, loan amount
 * or interest rate sets off a chain of calculations. calcAmount prices the quantity through
 * ipoInfo, calcLoan derives txtAmt from the ratio, and calcCharge and calcInterest write charge
 * and interest into the row. When inputByDeposit is true, txtAmt and txtRatio show the deposit
 * side (amount minus loan, 100 minus ratio), and every calculation converts back to loan figures.
 * ipoInfo must be assigned before initializeUI runs, and BeforeOK writes the loan figures back and
 * rejects out-of-range loans.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using lib.ui.control;
using obmeno.info;

namespace obmeno.ui.view
{
	public class ViewProductIPOAppDetailInput : lib.ui.appform.UIDetailDataRowInputView
	{
        private UILabel uiLabel2;
        private UILabel uiLabel4;
        private obmeno.control.TextBoxClient txtCacc;
        private UILabel lblCaccName;
        private UILabel uiLabel3;
        private UILabel uiLabel5;
        private UINumericTextBox txtAppAmt;
        private UILabel lblInterest;
        private UINumericTextBox txtInterest;
        private UILabel uiLabel8;
        private UINumericTextBox txtInterestRate;
        private obmeno.control.TextBoxQty txtQty;
        private UILabel uiLabel6;
        private UIGroupBox uiGroupBox1;
        private UINumericTextBox txtDefaultInterestRate;
        private UINumericTextBox txtMaxMarginRatio;
        private UILabel uiLabel9;
        private UILabel lblInterestRate;
        private UILabel uiLabel10;
        private UINumericTextBox txtCharge;
        private UITextBox txtRemark;
        private UINumericTextBox txtDefaultCharge;
        private UILabel uiLabel11;
        private UINumericTextBox txtDefaultLoanCharge;
        private UILabel uiLabel12;
        private UILabel lblLoan;
        private UINumericTextBox txtRatio;
        private UINumericTextBox txtAmt;
        private UITextBox uiTextBox1;
        private UICombo comboQty;
        private UICombo txtCcy;
        private UILabel lblDepositCcy;
        private UITextBox txtIPOCcy;
        private UITextBox txtBaseCcy;
        private UINumericTextBox txtAppBaseAmt;
        private UICombo txtStatus;
        private UILabel lblStatus;
        private System.ComponentModel.Container components;

        /// <summary>
        /// When true, txtAmt and txtRatio hold the deposit amount and deposit percentage instead of
        /// the loan amount and loan percentage; initializeUI sets it from a feature flag.
        /// </summary>
        private bool inputByDeposit = false;
		/// <summary>
		/// Source of pricing, rates, charges and loan limits; it is dereferenced by initializeUI
		/// and by every calculation and handler.
		/// </summary>
		public IPOInfo ipoInfo;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewProductIPOAppDetailInput()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void init()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewProductIPOAppDetailInput));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout5 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.txtRemark = new lib.ui.control.UITextBox();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.lblCaccName = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.txtRatio = new lib.ui.control.UINumericTextBox();
            this.txtAmt = new lib.ui.control.UINumericTextBox();
            this.lblLoan = new lib.ui.control.UILabel();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.txtAppAmt = new lib.ui.control.UINumericTextBox();
            this.lblInterest = new lib.ui.control.UILabel();
            this.txtInterest = new lib.ui.control.UINumericTextBox();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.txtInterestRate = new lib.ui.control.UINumericTextBox();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.uiLabel12 = new lib.ui.control.UILabel();
            this.txtDefaultLoanCharge = new lib.ui.control.UINumericTextBox();
            this.txtDefaultCharge = new lib.ui.control.UINumericTextBox();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.txtDefaultInterestRate = new lib.ui.control.UINumericTextBox();
            this.txtMaxMarginRatio = new lib.ui.control.UINumericTextBox();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.lblInterestRate = new lib.ui.control.UILabel();
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.txtCharge = new lib.ui.control.UINumericTextBox();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.comboQty = new lib.ui.control.UICombo();
            this.txtCcy = new lib.ui.control.UICombo();
            this.lblDepositCcy = new lib.ui.control.UILabel();
            this.txtIPOCcy = new lib.ui.control.UITextBox();
            this.txtBaseCcy = new lib.ui.control.UITextBox();
            this.txtAppBaseAmt = new lib.ui.control.UINumericTextBox();
            this.txtStatus = new lib.ui.control.UICombo();
            this.lblStatus = new lib.ui.control.UILabel();
            this.txtQty = new obmeno.control.TextBoxQty();
            this.txtCacc = new obmeno.control.TextBoxClient();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(500, 288);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(396, 288);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 219);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(128, 25);
            this.uiLabel2.TabIndex = 79;
            this.uiLabel2.Text = "=Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRemark.bindingDataMember = "remark";
            this.txtRemark.bindingDataSource = this.tableData;
            this.txtRemark.Location = new System.Drawing.Point(142, 219);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(432, 20);
            this.txtRemark.TabIndex = 78;
            this.txtRemark.Tag = "REMARK";
            this.txtRemark.Text = "uiTextBox1";
            this.txtRemark.Value = "uiTextBox1";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(8, 9);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(128, 25);
            this.uiLabel4.TabIndex = 77;
            this.uiLabel4.Text = "=ClientAcc";
            // 
            // lblCaccName
            // 
            this.lblCaccName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblCaccName.Location = new System.Drawing.Point(290, 9);
            this.lblCaccName.Name = "lblCaccName";
            this.lblCaccName.Size = new System.Drawing.Size(284, 25);
            this.lblCaccName.TabIndex = 81;
            this.lblCaccName.Text = "";
            this.lblCaccName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 35);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(128, 25);
            this.uiLabel3.TabIndex = 82;
            this.uiLabel3.Text = "=ApplyQty";
            // 
            // txtRatio
            // 
            this.txtRatio.bindingDataMember = "";
            this.txtRatio.Location = new System.Drawing.Point(142, 140);
            this.txtRatio.Name = "txtRatio";
            this.txtRatio.Size = new System.Drawing.Size(52, 20);
            this.txtRatio.TabIndex = 84;
            this.txtRatio.Tag = "LOAN_RATIO";
            this.txtRatio.Text = "0.00";
            this.txtRatio.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtRatio.WordWrap = false;
            this.txtRatio.TextChanged += new System.EventHandler(this.txtRatio_TextChanged);
            // 
            // txtAmt
            // 
            this.txtAmt.bindingDataMember = "";
            this.txtAmt.Location = new System.Drawing.Point(226, 140);
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(88, 20);
            this.txtAmt.TabIndex = 85;
            this.txtAmt.Tag = "LOAN_AMT";
            this.txtAmt.Text = "0.00";
            this.txtAmt.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtAmt.WordWrap = false;
            this.txtAmt.TextChanged += new System.EventHandler(this.txtAmt_TextChanged);
            // 
            // lblLoan
            // 
            this.lblLoan.Location = new System.Drawing.Point(8, 140);
            this.lblLoan.Name = "lblLoan";
            this.lblLoan.Size = new System.Drawing.Size(128, 25);
            this.lblLoan.TabIndex = 86;
            this.lblLoan.Text = "=LoanAmt";
            // 
            // uiLabel5
            // 
            this.uiLabel5.bindingDataSource = this.tableData;
            this.uiLabel5.Location = new System.Drawing.Point(198, 140);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(24, 25);
            this.uiLabel5.TabIndex = 87;
            this.uiLabel5.Text = "% =";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAppAmt
            // 
            this.txtAppAmt.bindingDataMember = "amount";
            this.txtAppAmt.bindingDataSource = this.tableData;
            this.txtAppAmt.Location = new System.Drawing.Point(200, 62);
            this.txtAppAmt.Name = "txtAppAmt";
            this.txtAppAmt.ReadOnly = true;
            this.txtAppAmt.Size = new System.Drawing.Size(114, 20);
            this.txtAppAmt.TabIndex = 88;
            this.txtAppAmt.TabStop = false;
            this.txtAppAmt.Text = "0.00";
            this.txtAppAmt.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtAppAmt.WordWrap = false;
            this.txtAppAmt.TextChanged += new System.EventHandler(this.txtAppAmt_TextChanged);
            // 
            // lblInterest
            // 
            this.lblInterest.Location = new System.Drawing.Point(8, 166);
            this.lblInterest.Name = "lblInterest";
            this.lblInterest.Size = new System.Drawing.Size(128, 25);
            this.lblInterest.TabIndex = 90;
            this.lblInterest.Text = "=Interest";
            // 
            // txtInterest
            // 
            this.txtInterest.bindingDataMember = "interest";
            this.txtInterest.bindingDataSource = this.tableData;
            this.txtInterest.Location = new System.Drawing.Point(226, 166);
            this.txtInterest.Name = "txtInterest";
            this.txtInterest.Size = new System.Drawing.Size(88, 20);
            this.txtInterest.TabIndex = 91;
            this.txtInterest.Tag = "INT_AMT";
            this.txtInterest.Text = "0.00";
            this.txtInterest.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtInterest.WordWrap = false;
            // 
            // uiLabel8
            // 
            this.uiLabel8.bindingDataSource = this.tableData;
            this.uiLabel8.Location = new System.Drawing.Point(198, 166);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(24, 25);
            this.uiLabel8.TabIndex = 93;
            this.uiLabel8.Text = "% =";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtInterestRate
            // 
            this.txtInterestRate.bindingDataMember = "interest_rate";
            this.txtInterestRate.bindingDataSource = this.tableData;
            this.txtInterestRate.Location = new System.Drawing.Point(142, 166);
            this.txtInterestRate.Name = "txtInterestRate";
            this.txtInterestRate.Size = new System.Drawing.Size(52, 20);
            this.txtInterestRate.TabIndex = 92;
            this.txtInterestRate.Tag = "INT_RATE";
            this.txtInterestRate.Text = "0.00";
            this.txtInterestRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtInterestRate.WordWrap = false;
            this.txtInterestRate.TextChanged += new System.EventHandler(this.txtInterestRate_TextChanged);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(8, 61);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(128, 25);
            this.uiLabel6.TabIndex = 97;
            this.uiLabel6.Text = "=ApplyAmt";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.uiLabel12);
            this.uiGroupBox1.Controls.Add(this.txtDefaultLoanCharge);
            this.uiGroupBox1.Controls.Add(this.txtDefaultCharge);
            this.uiGroupBox1.Controls.Add(this.uiLabel11);
            this.uiGroupBox1.Controls.Add(this.txtDefaultInterestRate);
            this.uiGroupBox1.Controls.Add(this.txtMaxMarginRatio);
            this.uiGroupBox1.Controls.Add(this.uiLabel9);
            this.uiGroupBox1.Controls.Add(this.lblInterestRate);
            this.uiGroupBox1.Location = new System.Drawing.Point(318, 39);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(256, 134);
            this.uiGroupBox1.TabIndex = 101;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "=Info";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiLabel12.Location = new System.Drawing.Point(8, 100);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(164, 25);
            this.uiLabel12.TabIndex = 108;
            this.uiLabel12.Text = "=ViewProductIPO.LoanFee";
            // 
            // txtDefaultLoanCharge
            // 
            this.txtDefaultLoanCharge.bindingDataMember = "";
            this.txtDefaultLoanCharge.Location = new System.Drawing.Point(176, 100);
            this.txtDefaultLoanCharge.Name = "txtDefaultLoanCharge";
            this.txtDefaultLoanCharge.ReadOnly = true;
            this.txtDefaultLoanCharge.Size = new System.Drawing.Size(72, 20);
            this.txtDefaultLoanCharge.TabIndex = 107;
            this.txtDefaultLoanCharge.TabStop = false;
            this.txtDefaultLoanCharge.Text = "0.00";
            this.txtDefaultLoanCharge.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtDefaultLoanCharge.WordWrap = false;
            // 
            // txtDefaultCharge
            // 
            this.txtDefaultCharge.bindingDataMember = "";
            this.txtDefaultCharge.Location = new System.Drawing.Point(176, 74);
            this.txtDefaultCharge.Name = "txtDefaultCharge";
            this.txtDefaultCharge.ReadOnly = true;
            this.txtDefaultCharge.Size = new System.Drawing.Size(72, 20);
            this.txtDefaultCharge.TabIndex = 106;
            this.txtDefaultCharge.TabStop = false;
            this.txtDefaultCharge.Text = "0.00";
            this.txtDefaultCharge.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtDefaultCharge.WordWrap = false;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiLabel11.Location = new System.Drawing.Point(8, 74);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(164, 25);
            this.uiLabel11.TabIndex = 105;
            this.uiLabel11.Text = "=ViewProductIPO.Fee";
            // 
            // txtDefaultInterestRate
            // 
            this.txtDefaultInterestRate.bindingDataMember = "";
            this.txtDefaultInterestRate.Location = new System.Drawing.Point(176, 48);
            this.txtDefaultInterestRate.Name = "txtDefaultInterestRate";
            this.txtDefaultInterestRate.ReadOnly = true;
            this.txtDefaultInterestRate.Size = new System.Drawing.Size(72, 20);
            this.txtDefaultInterestRate.TabIndex = 104;
            this.txtDefaultInterestRate.TabStop = false;
            this.txtDefaultInterestRate.Text = "0.00";
            this.txtDefaultInterestRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtDefaultInterestRate.WordWrap = false;
            // 
            // txtMaxMarginRatio
            // 
            this.txtMaxMarginRatio.bindingDataMember = "";
            this.txtMaxMarginRatio.Location = new System.Drawing.Point(176, 22);
            this.txtMaxMarginRatio.Name = "txtMaxMarginRatio";
            this.txtMaxMarginRatio.ReadOnly = true;
            this.txtMaxMarginRatio.Size = new System.Drawing.Size(72, 20);
            this.txtMaxMarginRatio.TabIndex = 103;
            this.txtMaxMarginRatio.TabStop = false;
            this.txtMaxMarginRatio.Text = "0.00";
            this.txtMaxMarginRatio.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtMaxMarginRatio.WordWrap = false;
            // 
            // uiLabel9
            // 
            this.uiLabel9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiLabel9.Location = new System.Drawing.Point(8, 22);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(164, 25);
            this.uiLabel9.TabIndex = 102;
            this.uiLabel9.Text = "=MaxLoanRatio";
            // 
            // lblInterestRate
            // 
            this.lblInterestRate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblInterestRate.Location = new System.Drawing.Point(8, 48);
            this.lblInterestRate.Name = "lblInterestRate";
            this.lblInterestRate.Size = new System.Drawing.Size(164, 25);
            this.lblInterestRate.TabIndex = 101;
            this.lblInterestRate.Text = "=ViewProductIPO.InterestRate";
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(8, 192);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(128, 25);
            this.uiLabel10.TabIndex = 102;
            this.uiLabel10.Text = "=Fee";
            // 
            // txtCharge
            // 
            this.txtCharge.bindingDataMember = "charge";
            this.txtCharge.bindingDataSource = this.tableData;
            this.txtCharge.Location = new System.Drawing.Point(142, 192);
            this.txtCharge.Name = "txtCharge";
            this.txtCharge.Size = new System.Drawing.Size(88, 20);
            this.txtCharge.TabIndex = 103;
            this.txtCharge.Tag = "CHARGE";
            this.txtCharge.Text = "0.00";
            this.txtCharge.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtCharge.WordWrap = false;
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiTextBox1.bindingDataMember = "remark1";
            this.uiTextBox1.bindingDataSource = this.tableData;
            this.uiTextBox1.Location = new System.Drawing.Point(142, 249);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.Size = new System.Drawing.Size(432, 20);
            this.uiTextBox1.TabIndex = 104;
            this.uiTextBox1.Tag = "REMARK";
            this.uiTextBox1.Text = "uiTextBox1";
            this.uiTextBox1.Value = "uiTextBox1";
            // 
            // comboQty
            // 
            this.comboQty.BackColor = System.Drawing.SystemColors.Window;
            this.comboQty.bindingDataMember = "";
            this.comboQty.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.comboQty.DesignTimeLayout = gridEXLayout4;
            this.comboQty.DisplayMember = "";
            this.comboQty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboQty.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboQty.Location = new System.Drawing.Point(244, 35);
            this.comboQty.lookupKey = "IPO_QTY";
            this.comboQty.Name = "comboQty";
            this.comboQty.Size = new System.Drawing.Size(19, 20);
            this.comboQty.TabIndex = 133;
            this.comboQty.TabStop = false;
            this.comboQty.Tag = "";
            this.comboQty.valueInList = false;
            this.comboQty.ValueMember = "";
            this.comboQty.ValueChanged += new System.EventHandler(this.comboQty_ValueChanged);
            // 
            // txtCcy
            // 
            this.txtCcy.BackColor = System.Drawing.SystemColors.Window;
            this.txtCcy.bindingDataMember = "sett_ccy";
            this.txtCcy.bindingDataSource = this.tableData;
            this.txtCcy.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout5.LayoutString = resources.GetString("gridEXLayout5.LayoutString");
            this.txtCcy.DesignTimeLayout = gridEXLayout5;
            this.txtCcy.DisplayMember = "";
            this.txtCcy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCcy.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.txtCcy.Location = new System.Drawing.Point(142, 114);
            this.txtCcy.lookupKey = "CCY";
            this.txtCcy.Name = "txtCcy";
            this.txtCcy.Size = new System.Drawing.Size(52, 20);
            this.txtCcy.TabIndex = 137;
            this.txtCcy.Tag = "SETT_CCY";
            this.txtCcy.ValueMember = "";
            this.txtCcy.Visible = false;
            this.txtCcy.Validated += new System.EventHandler(this.txtCcy_Validated);
            // 
            // lblDepositCcy
            // 
            this.lblDepositCcy.Location = new System.Drawing.Point(10, 111);
            this.lblDepositCcy.Name = "lblDepositCcy";
            this.lblDepositCcy.Size = new System.Drawing.Size(126, 31);
            this.lblDepositCcy.TabIndex = 136;
            this.lblDepositCcy.Tag = "SETT_CCY";
            this.lblDepositCcy.Text = "=ViewProductIPOApp.DepositRefundCcy";
            this.lblDepositCcy.Visible = false;
            // 
            // txtIPOCcy
            // 
            this.txtIPOCcy.Location = new System.Drawing.Point(142, 62);
            this.txtIPOCcy.Name = "txtIPOCcy";
            this.txtIPOCcy.ReadOnly = true;
            this.txtIPOCcy.Size = new System.Drawing.Size(51, 20);
            this.txtIPOCcy.TabIndex = 138;
            this.txtIPOCcy.TabStop = false;
            // 
            // txtBaseCcy
            // 
            this.txtBaseCcy.Location = new System.Drawing.Point(142, 88);
            this.txtBaseCcy.Name = "txtBaseCcy";
            this.txtBaseCcy.ReadOnly = true;
            this.txtBaseCcy.Size = new System.Drawing.Size(51, 20);
            this.txtBaseCcy.TabIndex = 140;
            this.txtBaseCcy.TabStop = false;
            this.txtBaseCcy.Visible = false;
            // 
            // txtAppBaseAmt
            // 
            this.txtAppBaseAmt.Location = new System.Drawing.Point(200, 88);
            this.txtAppBaseAmt.Name = "txtAppBaseAmt";
            this.txtAppBaseAmt.ReadOnly = true;
            this.txtAppBaseAmt.Size = new System.Drawing.Size(114, 20);
            this.txtAppBaseAmt.TabIndex = 139;
            this.txtAppBaseAmt.TabStop = false;
            this.txtAppBaseAmt.Text = "0.00";
            this.txtAppBaseAmt.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtAppBaseAmt.Visible = false;
            this.txtAppBaseAmt.WordWrap = false;
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.SystemColors.Window;
            this.txtStatus.bindingDataMember = "status";
            this.txtStatus.bindingDataSource = this.tableData;
            this.txtStatus.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtStatus.DesignTimeLayout = gridEXLayout2;
            this.txtStatus.DisplayMember = "";
            this.txtStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtStatus.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.txtStatus.Location = new System.Drawing.Point(142, 275);
            this.txtStatus.lookupCondition = "IPO_APP_STATUS";
            this.txtStatus.lookupKey = "SYS_LOOKUP";
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(120, 20);
            this.txtStatus.TabIndex = 142;
            this.txtStatus.Tag = "STATUS";
            this.txtStatus.ValueMember = "";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(10, 272);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(126, 31);
            this.lblStatus.TabIndex = 141;
            this.lblStatus.Tag = "SETT_CCY";
            this.lblStatus.Text = "=Status";
            // 
            // txtQty
            // 
            this.txtQty.bindingDataMember = "qty";
            this.txtQty.bindingDataSource = this.tableData;
            this.txtQty.changeSize = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtQty.Location = new System.Drawing.Point(142, 35);
            this.txtQty.lotSize = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(100, 20);
            this.txtQty.TabIndex = 83;
            this.txtQty.Tag = "QTY";
            this.txtQty.Text = "0";
            this.txtQty.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.WordWrap = false;
            this.txtQty.Validated += new System.EventHandler(this.txtQty_Validated);
            this.txtQty.Validating += new System.ComponentModel.CancelEventHandler(this.txtQty_Validating);
            // 
            // txtCacc
            // 
            this.txtCacc.bindingDataMember = "";
            this.txtCacc.Callback = null;
            this.txtCacc.labelName = this.lblCaccName;
            this.txtCacc.Location = new System.Drawing.Point(142, 9);
            this.txtCacc.Name = "txtCacc";
            this.txtCacc.Size = new System.Drawing.Size(136, 20);
            this.txtCacc.TabIndex = 76;
            this.txtCacc.Tag = "CACC";
            this.txtCacc.ValidatedValueChanged += new System.EventHandler(this.txtCacc_ValidatedValueChanged);
            // 
            // ViewProductIPOAppDetailInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtBaseCcy);
            this.Controls.Add(this.txtAppBaseAmt);
            this.Controls.Add(this.txtIPOCcy);
            this.Controls.Add(this.txtCcy);
            this.Controls.Add(this.lblDepositCcy);
            this.Controls.Add(this.comboQty);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.txtCharge);
            this.Controls.Add(this.uiLabel10);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.txtInterestRate);
            this.Controls.Add(this.txtInterest);
            this.Controls.Add(this.lblInterest);
            this.Controls.Add(this.txtAppAmt);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.lblLoan);
            this.Controls.Add(this.txtAmt);
            this.Controls.Add(this.txtRatio);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.lblCaccName);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtCacc);
            this.Controls.Add(this.uiLabel4);
            this.Name = "ViewProductIPOAppDetailInput";
            this.Size = new System.Drawing.Size(588, 332);
            this.ProtectKeyFields += new System.EventHandler(this.ViewProductIPOAppDetailInput_ProtectKeyFields);
            this.DataRowChanged += new System.EventHandler(this.ViewProductIPOAppDetailInput_DataRowChanged);
            this.BeforeOK += new System.EventHandler(this.ViewProductIPOAppDetailInput_BeforeOK);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.uiLabel4, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.txtRemark, 0);
            this.Controls.SetChildIndex(this.uiLabel2, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.uiLabel3, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.txtRatio, 0);
            this.Controls.SetChildIndex(this.txtAmt, 0);
            this.Controls.SetChildIndex(this.lblLoan, 0);
            this.Controls.SetChildIndex(this.uiLabel5, 0);
            this.Controls.SetChildIndex(this.txtAppAmt, 0);
            this.Controls.SetChildIndex(this.lblInterest, 0);
            this.Controls.SetChildIndex(this.txtInterest, 0);
            this.Controls.SetChildIndex(this.txtInterestRate, 0);
            this.Controls.SetChildIndex(this.uiLabel8, 0);
            this.Controls.SetChildIndex(this.uiLabel6, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiLabel10, 0);
            this.Controls.SetChildIndex(this.txtCharge, 0);
            this.Controls.SetChildIndex(this.uiTextBox1, 0);
            this.Controls.SetChildIndex(this.comboQty, 0);
            this.Controls.SetChildIndex(this.lblDepositCcy, 0);
            this.Controls.SetChildIndex(this.txtCcy, 0);
            this.Controls.SetChildIndex(this.txtIPOCcy, 0);
            this.Controls.SetChildIndex(this.txtAppBaseAmt, 0);
            this.Controls.SetChildIndex(this.txtBaseCcy, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.txtStatus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#region Our Event Handler

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewProductIPOAppDetailInput_ProtectKeyFields(object sender, EventArgs e)
		{
			// Locks the client account so it cannot be changed once key fields are protected.
			txtCacc.Enabled = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewProductIPOAppDetailInput_BeforeOK(object sender, EventArgs e)
		{
			DataRow aRow = this.currentEditingRow(tableData);

			// txtCacc has no binding member, so these two lines are the only place the chosen
			// account reaches the row.
			aRow["client_acc_id"] = txtCacc.clientInfo["client_acc_id"].ToString();
			aRow["client_acc_name"] = txtCacc.clientInfo["name"].ToString();

			// 計實際貸款額、比率
			decimal loan_amt = lib.util.Library.toDecimal(txtAmt.Value);
			decimal loan_ratio = lib.util.Library.toDecimal(txtRatio.Value);
			// Converts deposit entry back to loan figures; for example, amount 10,000 with a
			// deposit of 3,000 at 30 gives a loan of 7,000 at 70.
			if (inputByDeposit)
			{	// 存款額改錄，原a.loan_amt即為a.amount-本loan_amt，兩者間相互轉換
				loan_amt = lib.util.Library.toDecimal(aRow["amount"]) - loan_amt;
				loan_ratio = 100 - loan_ratio;
			}
			
			aRow["loan_amt"] = loan_amt;
			// A blank ratio is stored as DBNull, which calcLoan and initializeUI treat as a cash
			// application.
			aRow["loan_ratio"] = lib.util.Library.isEmpty(txtRatio.Text) ? DBNull.Value : (object)loan_ratio;

			// 計認購額
			decimal qty = lib.util.Library.toDecimal(aRow["qty"]);
			// The returned amount is discarded; the checks below use the row amount set earlier by
			// calcAmount.
			ipoInfo.getAmount(qty, false);

			// Error Check
			decimal avaBal = lib.util.Library.toDecimal(aRow["amount"]);
			// For example, amount 10,000 with maxMarginRatio 90 allows a loan of up to 9,000.00.
			decimal maxAllowedLoan = lib.util.Library.round(avaBal * ipoInfo.maxMarginRatio / 100, 2);
			// The range check applies in every mode. AE mode adds the margin cap, and its minimums
			// apply only when a loan is taken, so cash applications (loan 0) pass.
			if (loan_amt > avaBal || loan_amt < 0)
				throw new lib.exception.AppException("Error.RangeValue", "=LoanAmt", "0", avaBal.ToString("n2"));
			if (ipoInfo.mode=="AE")
			{
				if (loan_amt > maxAllowedLoan)
					throw new lib.exception.AppException("Error.Value1<=Value2", "=LoanAmt", maxAllowedLoan.ToString("n2") + " (" + ipoInfo.maxMarginRatio.ToString() + "%)");
				if (loan_amt > 0 && loan_amt < ipoInfo.minLoanAmtPerApp)
					throw new lib.exception.AppException("Error.Value1>=Value2", "=LoanAmt", ipoInfo.minLoanAmtPerApp.ToString("n2"));
				if (loan_amt > 0 && qty < ipoInfo.minLoanQty)
					throw new lib.exception.AppException("Error.Value1>=Value2", "=ApplyQty", ipoInfo.minLoanQty.ToString());
			}

			// The edit is committed only after every check passes; a thrown exception leaves it
			// open.
			this.endCurrentEdit(tableData);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewProductIPOAppDetailInput_DataRowChanged(object sender, EventArgs e)
		{
			// Reloads the client into txtCacc so that its clientInfo, which BeforeOK reads,
			// matches the row; an empty id leaves the control as it is.
			string cacc_id = this.dataRow["client_acc_id"].ToString();
			if (!lib.util.Library.isEmpty(cacc_id))
			{
				txtCacc.setClientAccCode(cacc_id);
			}
		}
		#endregion
		#region Our Event Handler

		[MethodImpl(MethodImplOptions.NoInlining)]
		void debugOut(object a_msg, params object[] a_param)
		{
			lib.util.Library.debugOut(this, a_msg, a_param);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		void calcLoan()
		{
			// Commits pending bound edits first so that the row's amount is current.
			this.endCurrentEdit(tableData);
			DataRow aRow = this.currentEditingRow(tableData);

			decimal ratio = lib.util.Library.toDecimal(txtRatio.Value); // (Not this.entryStatus.balance)

			// A DBNull ratio means a cash application, so the user types txtAmt; otherwise txtAmt
			// is derived and locked.
			if (txtRatio.Value == DBNull.Value)
			{	// 現金申購
				txtAmt.Enabled = true;
			}
			else
			{	// margin
				decimal amount = lib.util.Library.toDecimal(aRow["amount"]);
				if (inputByDeposit)
				{	// input 存款額 為準
					// Only the loan part is rounded, so deposit plus loan always equals amount;
					// for example, amount 10,000 at 30 gives 10,000 − 7,000 = 3,000.
					txtAmt.Value = amount - lib.util.Library.round(amount * (1 - ratio / 100), 2); // for the scale issue
				}
				else
				{	// input 最大貸款額 為準
					// For example, amount 10,000 at ratio 70 gives 7,000.00; setting txtAmt also
					// fires txtAmt_TextChanged.
					txtAmt.Value = lib.util.Library.round(amount * ratio / 100, 2); // for the scale issue
				}
				this.endCurrentEdit(tableData);				
				txtAmt.Enabled = false;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		void calcCharge()
		{
			this.endCurrentEdit(tableData);
			DataRow aRow = this.currentEditingRow(tableData);

			decimal loanAmt = lib.util.Library.toDecimal(txtAmt.Value);
			if (inputByDeposit)
			{	// input 存款額 為準
				loanAmt = lib.util.Library.toDecimal(aRow["amount"]) - loanAmt;
			}
			// With charge 100 and loan_charge 50, a loan application is charged 150 and a cash one
			// 100.
			if (loanAmt > 0)
			{	// loan 時，最低服務費需額外收取 貸款服務費
				aRow["charge"] = ipoInfo.charge + ipoInfo.loan_charge;
			}
			else
			{	// 現金申購時，僅收最低服務費
				aRow["charge"] = ipoInfo.charge;
			}

			this.endCurrentEdit(tableData);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		void calcInterest()
		{
			this.endCurrentEdit(tableData);
			DataRow aRow = this.currentEditingRow(tableData);

			decimal intRate = lib.util.Library.toDecimal(aRow["interest_rate"]);
			// A zero or blank rate leaves interest to manual entry and keeps the existing value.
			if (intRate == 0)
			{
				txtInterest.Enabled = true;
				return;
			}

			decimal intDay = ipoInfo.interestDay;
			decimal amount = lib.util.Library.toDecimal(aRow["amount"]);
			decimal loanAmt = lib.util.Library.toDecimal(txtAmt.Value);
			if (inputByDeposit)
			{	// input 存款額 為準
				loanAmt = amount - loanAmt;
			}
			// Simple interest on a 365-day year with the rate in percent (365 × 100); for example,
			// loan 7,000 at 5 for 7 days gives 245,000 / 36,500 = 6.71.
			aRow["interest"] = lib.util.Library.round(loanAmt * intRate * intDay / 36500, 2);

			this.endCurrentEdit(tableData);				
			txtInterest.Enabled = false;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		void calcAmount()
		{		
			this.endCurrentEdit(tableData);
			DataRow aRow = this.currentEditingRow(tableData);

			decimal qty = lib.util.Library.toDecimal(aRow["qty"]);
            // amount is bound to txtAppAmt, whose TextChanged handler keeps the base-currency
            // amount in step.
            aRow["amount"] = ipoInfo.getAmount(qty, true);

			this.endCurrentEdit(tableData);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();
			// Pushes the quantity picker to the end of the tab order.
			this.comboQty.TabIndex = 99999999; // to make it behind txtQty
			comboQty.DataSource = this.ipoInfo.qtyTable;

			inputByDeposit = MTSClientInfo.CurrentFeature.InputIPOByDeposit;
			DataRow aRow = this.currentEditingRow(tableData);
			if (inputByDeposit)
			{	
				this.lblLoan.Text = lib.info.ClientInfo.msg("DepositAmt");
				// Turns stored loan figures into deposit display: amount 10,000 and loan 7,000
				// show 3,000, and ratio 70 shows 30; a DBNull ratio stays DBNull.
				txtAmt.Value = lib.util.Library.toDecimal(aRow["amount"]) - lib.util.Library.toDecimal(aRow["loan_amt"]);
				txtRatio.Value = aRow["loan_ratio"] is DBNull ? (object)DBNull.Value : 100 - lib.util.Library.toDecimal(aRow["loan_ratio"]);
			}
			else
			{
				txtAmt.Value = aRow["loan_amt"];
				txtRatio.Value = aRow["loan_ratio"];
			}


			txtDefaultInterestRate.Value = this.ipoInfo.interestRate;
			txtMaxMarginRatio.Value = this.ipoInfo.maxMarginRatio;
			txtDefaultCharge.Value = this.ipoInfo.charge;
			txtDefaultLoanCharge.Value = this.ipoInfo.loan_charge;

			// In AE mode, unless advanced input is enabled, interest, charge and remark stay as
			// calculated or loaded.
			if (this.ipoInfo.mode == "AE" && !MTSClientInfo.CurrentFeature.IPOAdvInput)
			{
				txtInterestRate.Enabled = false;
				txtInterest.Enabled = false;
				txtCharge.Enabled = false;
				txtRemark.Enabled = false;
			}

			// IPO Amount Currency
			txtIPOCcy.Text = this.ipoInfo.ccy;
			txtBaseCcy.Text = lib.info.ClientInfo.BaseCcy;
			// The base-currency boxes appear only when the IPO currency differs from the base
			// currency.
			this.txtBaseCcy.Visible = this.ipoInfo.ccy != lib.info.ClientInfo.BaseCcy;
			this.txtAppBaseAmt.Visible = this.ipoInfo.ccy != lib.info.ClientInfo.BaseCcy;			
			if (this.ipoInfo.ccy != lib.info.ClientInfo.BaseCcy && MTSClientInfo.CurrentFeature.IPOSettCcyInput)
			{
				// Shows every control tagged SETT_CCY and limits the settlement currency to the
				// base or IPO currency.
				lib.util.Library.setControlsVisible(this, "SETT_CCY", true);
				this.txtCcy.setDropDownRowFilter("ccy = '" + lib.info.ClientInfo.BaseCcy + "' or ccy = '" + this.ipoInfo.ccy + "'");
			}

			// lblStatus is also tagged SETT_CCY, so its visibility must be set after
			// setControlsVisible or that call would decide it.
			this.lblStatus.Visible = MTSClientInfo.CurrentFeature.EnableIPOAppStatus;
			this.txtStatus.Visible = MTSClientInfo.CurrentFeature.EnableIPOAppStatus;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtQty_Validating(object sender, CancelEventArgs e)
		{	
			try 
			{	// input 認購數量為準, cal 認購金額, ...				
				// Rejects a quantity that getAmount will not price; the error is shown and
				// e.Cancel keeps focus in txtQty, so the Validated chain does not run.
				ipoInfo.getAmount(lib.util.Library.toDecimal(txtQty.Text), true);
			}
			catch (Exception exc)
			{
				lib.util.ClientLib.errHandle(this, exc);
				e.Cancel = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtQty_Validated(object sender, EventArgs e)
		{
			// Order matters: the loan depends on amount, and the interest depends on the loan.
			calcAmount();
			calcLoan();
			calcInterest();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtRatio_TextChanged(object sender, System.EventArgs e)
		{
			// Charge is recalculated as well, because a new ratio can move the loan between zero
			// and positive.
			calcLoan();
			calcCharge();
			calcInterest();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtInterestRate_TextChanged(object sender, System.EventArgs e)
		{
			calcInterest();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtAmt_TextChanged(object sender, System.EventArgs e)
		{
			// Also reached when calcLoan sets txtAmt, so charge and interest follow a derived
			// loan.
			calcCharge();
			calcInterest();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void comboQty_ValueChanged(object sender, EventArgs e)
		{
			txtQty.Value = lib.util.Library.toDecimal(comboQty.Value);
			// Focus returns to txtQty so that leaving it runs the validation and recalculation
			// chain.
			lib.util.ClientLib.setFocus(this, this.txtQty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
		{
			// A null result (account not found) leaves the enquiry screen untouched.
			DataRow aRow = this.txtCacc.findClientInfo();
		    if (aRow != null)
		    {
                MTSClientInfo.fillDataToClientEnquiryScreen(this, this.formGroupCode, aRow["client_acc_code"].ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtCcy_Validated(object sender, EventArgs e)
		{
			this.calcInterest();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtAppAmt_TextChanged(object sender, EventArgs e)
		{
			// Base amount is the application amount times the currency rate, rounded to two
			// places; for example, 10,000 at rate 0.9 shows 9,000.00.
			this.txtAppBaseAmt.Text = lib.util.Library.round(lib.util.Library.toDecimal(this.txtAppAmt.Text) * MTSClientInfo.getCcyRate(ipoInfo.ccy), 2).ToString("n2");
		}
		#endregion
	}
}

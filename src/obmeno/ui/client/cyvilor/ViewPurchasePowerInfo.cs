/*
 * A small popup that shows one client account, one product and three buying-power figures. A
 * caller builds it, fills it through setValue, stores screen coordinates in X_Pos and Y_Pos, then
 * opens it modally; the OK button closes it, and ShowDialog then hands back the form's
 * DialogResult. The layout is a fixed column of label and box pairs built in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui;
using lib.util;

namespace obmeno.ui.client.cyvilor
{
    /// <summary>
    /// ViewPurchasePowerInfo 的摘要描述。
    /// </summary>
    public partial class ViewPurchasePowerInfo : lib.ui.form.UIFunctionFormView
    {
        #region 建構及解建構
        public ViewPurchasePowerInfo()
            : this(0, 0)
        {
        }

        /// <summary>
        /// The coordinates passed here are not stored; callers set X_Pos and Y_Pos after
        /// construction.
        /// </summary>
        public ViewPurchasePowerInfo(int a_X, int a_Y)
        {
            // Windows Form 設計工具支援的
            InitializeComponent();
        }

        /// <summary>
        /// Plain backing field: the property adds no checks, so any int, negative included, is kept
        /// as given, and it stays 0 until assigned.
        /// </summary>
        private int _X_Pos; //define vairable third party set can not use parameter
        public int X_Pos
        {
            get
            {
                return _X_Pos;
            }
            set
            {
                _X_Pos = value;
            }
        }

        /// <summary>
        /// Same as _X_Pos for the vertical coordinate; the order screen sets it to the button's
        /// bottom edge.
        /// </summary>
        private int _Y_Pos; //define vairable third party set can not use parameter
        public int Y_Pos
        {
            get
            {
                return _Y_Pos;
            }
            set
            {
                _Y_Pos = value;
            }
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Only an explicit dispose releases the designer container; a finalizer call goes
            // straight to the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// InitializeComponent never creates this container, so it stays null, which is why Dispose
        /// checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private lib.ui.control.UILabel lblClientAccCode;
        private lib.ui.control.UITextBox txtClientAccCode;
        private lib.ui.control.UILabel lblProductNo;
        private lib.ui.control.UITextBox txtProductNo;
        private lib.ui.control.UILabel lblEquityPower;
        private lib.ui.control.UINumericTextBox txtEquityPower;
        private lib.ui.control.UILabel lblBankPower;
        private lib.ui.control.UINumericTextBox txtBankPower;
        private lib.ui.control.UILabel lblTotalPower;
        private lib.ui.control.UINumericTextBox txtTotalPower;
        private lib.ui.control.UIButton btnOK;
        /// <summary>
        ///  此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        ///  這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblClientAccCode = new lib.ui.control.UILabel();
            this.txtClientAccCode = new lib.ui.control.UITextBox();
            this.lblProductNo = new lib.ui.control.UILabel();
            this.txtProductNo = new lib.ui.control.UITextBox();
            this.lblEquityPower = new lib.ui.control.UILabel();
            this.txtEquityPower = new lib.ui.control.UINumericTextBox();
            this.lblBankPower = new lib.ui.control.UILabel();
            this.txtBankPower = new lib.ui.control.UINumericTextBox();
            this.lblTotalPower = new lib.ui.control.UILabel();
            this.txtTotalPower = new lib.ui.control.UINumericTextBox();
            this.btnOK = new lib.ui.control.UIButton();
            this.SuspendLayout();
            this.lblClientAccCode.Location = new System.Drawing.Point(8, 8);
            this.lblClientAccCode.Size = new System.Drawing.Size(112, 23);
            this.lblClientAccCode.Text = "=ClientAcc";
            this.txtClientAccCode.Location = new System.Drawing.Point(124, 8);
            this.txtClientAccCode.Name = "txtClientAccCode";
            this.txtClientAccCode.ReadOnly = true;
            this.lblProductNo.Location = new System.Drawing.Point(8, 32);
            this.lblProductNo.Size = new System.Drawing.Size(112, 23);
            this.lblProductNo.Text = "=Product";
            this.txtProductNo.Location = new System.Drawing.Point(124, 32);
            this.txtProductNo.Name = "txtProductNo";
            this.txtProductNo.ReadOnly = true;
            this.lblEquityPower.Location = new System.Drawing.Point(8, 56);
            this.lblEquityPower.Size = new System.Drawing.Size(112, 23);
            this.lblEquityPower.Text = "=EquityPower";
            this.txtEquityPower.Location = new System.Drawing.Point(124, 56);
            this.txtEquityPower.Name = "txtEquityPower";
            this.lblBankPower.Location = new System.Drawing.Point(8, 80);
            this.lblBankPower.Size = new System.Drawing.Size(112, 23);
            this.lblBankPower.Text = "=BankPower";
            this.txtBankPower.Location = new System.Drawing.Point(124, 80);
            this.txtBankPower.Name = "txtBankPower";
            this.lblTotalPower.Location = new System.Drawing.Point(8, 104);
            this.lblTotalPower.Size = new System.Drawing.Size(112, 23);
            this.lblTotalPower.Text = "=TotalPower";
            this.txtTotalPower.Location = new System.Drawing.Point(124, 104);
            this.txtTotalPower.Name = "txtTotalPower";
            this.btnOK.Location = new System.Drawing.Point(124, 136);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "=Btn.OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblClientAccCode, this.txtClientAccCode, this.lblProductNo, this.txtProductNo, this.lblEquityPower, this.txtEquityPower, this.lblBankPower, this.txtBankPower, this.lblTotalPower, this.txtTotalPower, this.btnOK });
            this.Name = "ViewPurchasePowerInfo";
            this.Size = new System.Drawing.Size(320, 176);
            this.ResumeLayout(false);
        }
        #endregion


        #region for Init

        private void ViewPurchasePowerInfo_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region debug
        private void debugOut(object a_msg, params object[] a_param)
        {
            ModuleUtil.DebugOut(a_msg, a_param);
        }
        #endregion

        /// <summary>
        /// Shows the three powers as given; total power is not recalculated here.
        /// </summary>
        public void setValue(String a_client_acc, String a_product_id, Decimal a_equity_power, Decimal a_bank_power, Decimal a_total_power)
        {
            // Account and product go in as text on read-only boxes, while the powers go through
            // Value on numeric boxes, leaving their display format to those controls.
            this.txtClientAccCode.Text = a_client_acc;
            this.txtProductNo.Text = a_product_id;
            this.txtEquityPower.Value = a_equity_power;
            this.txtBankPower.Value = a_bank_power;
            this.txtTotalPower.Value = a_total_power;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing ends the modal loop, so the ShowDialog override returns right after this.
            base.Close();
        }

        #region IUIForm 成員

        public override void initializeUI()
        {

        }

        #endregion

        /// <summary>
        /// Returns the form's DialogResult property after the modal loop ends rather than the base
        /// return value.
        /// </summary>
        public override DialogResult ShowDialog(IWin32Window a_window)
        {
            // Blocks until the form closes.
            base.ShowDialog(a_window);
            return DialogResult;
        }
    }
}

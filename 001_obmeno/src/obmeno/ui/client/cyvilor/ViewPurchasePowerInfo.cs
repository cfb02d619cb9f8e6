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
        ///  此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        ///  這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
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
            this.txtClientAccCode.Text = a_client_acc;
            this.txtProductNo.Text = a_product_id;
            this.txtEquityPower.Value = a_equity_power;
            this.txtBankPower.Value = a_bank_power;
            this.txtTotalPower.Value = a_total_power;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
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
            base.ShowDialog(a_window);
            return DialogResult;
        }
    }
}

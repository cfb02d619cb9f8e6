/*
 * Order-entry view built on ViewOrderInputVELTEVEL. Its tab title comes from the TRADEORDER
 * resource. resetValue runs the base reset, defaults the exchange to SEHK and the condition to
 * Day, clears product, price and quantity, then focuses the type field; on an account-list error
 * it also prompts and opens the add-account popup. initializeUI applies the order-type rules,
 * condition items and stop-order lookup without calling base.initializeUI. Pressing Enter in the
 * account field moves focus to the order ID, and in the product field it moves to the order button
 * once the account is validated.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using lib.core;
using lib.ui;
using lib.util;

using obmeno.common;
using mts.connection;
using obmeno.order;

namespace obmeno.ui.client.ralveto
{
	/// <summary>
	/// ViewOrderInputHKEXGMM 的摘要描述。
	/// </summary>
	public class ViewOrderInputHKEXGMM : ViewOrderInputVELTEVEL
	{

		#region 建構及解建構
		/// <summary>
		/// ViewOrderInputHKEXGMM 建構值
		/// </summary>
        public ViewOrderInputHKEXGMM()
		{
			//
			// Windows Form 設計工具支援的

			InitializeComponent();

            // Set after InitializeComponent, so the resource title is what the tab shows.
            this.TabText = rmInstance.GetString("TRADEORDER");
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

        #region Designer
        private void InitializeComponent()
        {
        }
        #endregion

        #region 處理資料
        protected override void resetValue()
        {
            base.resetValue();

            txtExchange.Value = "SEHK";//先暫時設港股,用戶可以根據需要更改
            txtProduct.Text = "";

            txtPrice.Value = null;
            txtQty.Value = null;
            txtCondition.Value = "Day";

            // resetScreen is empty in this class, so this call has no effect unless a subclass
            // overrides it.
            resetScreen();
            txtType.Focus();

            // The APPLY_FIRST message is shown first, and the popup opens once it is dismissed.
            if (this.isCaccListError)
            {
                MessageBox.Show(ClientUtil.GetMessage("APPLY_FIRST"));
                displayGridViewAddCaccPopUp(lib.core.Constant.FIELD_LIST_VALUE_BS, INIT_CLIENT_ACC);
            }

        }
        #endregion

        #region 實作 abstract 方法

        /// <summary>
        /// resetScreen
        /// </summary>
        public override void resetScreen()
        {
        }

        /// <summary>
        /// initializeUI 
        /// </summary>
        /// <returns></returns>
        public override void initializeUI()
        {
            txtPrice.IsConfirmIfExceedLimit = false;
            txtProduct.IsPromptCodeLookup = true;

            // The order-type rules are applied before the condition items and stop-order lookup
            // are set.
            txtOrderType_ValueChanged(null, null); // 強制操過港股條件單的限制

            this.txtCondition.setItems(LibSysText.ConditionHKEXGMM);//stop limit order and stop order 

            this.txtStopOrder.RHSLookupID = "StopOrderHKEXGMM";
        }

        #endregion

        #region  private method

        private void txtCacc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is the carriage return sent by Enter; other keys are left to default
            // handling.
            if (e.KeyChar == (char)13)  // Enter
            {
                txtCaccOrderID.Focus();
            }
        }

        private void txtProduct_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)  // Enter
            {
                // Focus moves only when the account lookup is validated; otherwise it stays on the
                // product field.
                if (this.isLookupValidated(txtCacc)) // 先checking client account code 有沒有input
                {
                    btnOrder.Focus(); // 返回主畫面
                }
            }
        }

        private void ViewOrderInputHKEXGMM_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.FormKeyDown(sender, e);
        }

        #endregion

        public override bool isFocusPreviousKey(Keys keyData)
        {
            // Always true, whatever key is passed.
            return true;
        }
    }
}

using System;
using System.Data;
using System.Windows.Forms;

using lib.common;
using lib.ui;
using lib.ui.events;
using lib.ui.util;

using obmeno.order;
using obmeno.pricefeed;

namespace obmeno.ui
{
  public class ViewOrderInputGlobalCYRERIO : ViewOrderInputAll
  {
    #region Constructor

    public ViewOrderInputGlobalCYRERIO() : base() { }

    #endregion //Constructor

    #region Public Method (UI)

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    #endregion // UI

    #region UI

    private void InitializeComponent()
    {

      this.SuspendLayout();
      // 
      // ViewOrderInputGlobalCYRERIO
      //
      this.Name = "ViewOrderInputGlobalCYRERIO";
      this.ResumeLayout(false);
    }

    #endregion //UI

    #region Event Handler

    public override void initializeUI()
    {
      base.initializeUI();
    }

    private void btnBuy_Click(object sender, EventArgs e)
    {
      base.btnBuy_Click(sender, e);

      txtOrderType_ValueChanged(sender, e);
    }

    private void btnSell_Click(object sender, EventArgs e)
    {
      base.btnSell_Click(sender, e);

      txtOrderType_ValueChanged(sender, e);
    }

    public override void resetScreen()
    {
      base.resetScreen();

      txtProduct.setValue("");
      txtOrderType.focus();
    }

    #endregion //Event Handler

    #region Event

    private void ViewOrderInputGlobal1_FormKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        if (scr_common1.CommonData != null)
        {
          if (btnSell.Checked)
          {
            // Confirmation Function
            DialogResult dlg = UIUtil.showMessageBox(this, LANG.BOX.MSG_SEND_ORDER_SELL, LANG.BOX.MSG_SEND_ORDER,
                MessageBoxButtons.YesNo);
            if (dlg == DialogResult.Yes)
            {
              sendOrder();
            }
          }
          else
          {
            // Confirmation Function
            DialogResult dlg = UIUtil.showMessageBox(this, LANG.BOX.MSG_SEND_ORDER_BUY, LANG.BOX.MSG_SEND_ORDER,
                MessageBoxButtons.YesNo);
            if (dlg == DialogResult.Yes)
            {
              sendOrder();
            }
          }

          e.Handled = true;
        }
      }
    }

    private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
    {
    }

    #endregion // Event

    #region Private Method

  #if DEBUG

    private void debugOut(object a_msg, params Object[] a_param)
    {
      DebugUtil.debugOut("ViewOrderInputGlobalCYRERIO", a_msg, a_param);
    }

  #endif

    #region Private Method (UI)

    public override void setValue(string a_bs,
      string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type,
      Decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
    {
      forceSetBSColor(a_bs);

      base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type,
        a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
    }

    private void refreshPSCode()
    {
    }

    private void txtProduct_Validated(object sender, EventArgs e)
    {
    }

    #endregion // Private Method (UI)

    /// <summary>
    /// Send Order Before.
    /// </summary>
    protected override void sendOrderBefore(OrderInputInfo a_info)
    {
      base.sendOrderBefore(a_info);
    }

    protected virtual bool isLocalMarket(string a_exchange_code)
    {
      return true;
    }

    private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
    {
    }

    protected override void sendOrder()
    {
      base.sendOrder();

      if (Settings.POSTTRADE_TIMEOUT_ENABLED)
      {
        lblTimeout.activeTimeoutCounter(false);
      }
    }

    protected void forceSetBSColor(string a_bs)
    {
      bool l_buy = false;

      if (a_bs.Equals(OrderInputInfo.BUY))
        l_buy = true;

      if (a_bs.Equals(OrderInputInfo.BEQ))
        l_buy = true;

      if (a_bs.Equals(OrderInputInfo.SEQ))
        l_buy = false;

      forceSetBSColor(l_buy);
    }

    protected override void setBSColor(string a_bs)
    {
      bool l_buy = false;

      if (a_bs.Equals(OrderInputInfo.BUY))
        l_buy = true;

      if (a_bs.Equals(OrderInputInfo.BEQ))
        l_buy = true;

      if (a_bs.Equals(OrderInputInfo.SEQ))
        l_buy = false;

      refreshBSColor(l_buy);
    }

    private void txtProduct_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
    {
      
    }

    protected override void txtOrderType_ValueChanged(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(txtOrderType.Text) || OrderInputInfo.ORD_TP_MARKET == txtOrderType.Text)
      {
        //good day
        OrderInputInfo.GoodDayType(txtCondition);

        //ordinary
        OrderInputInfo.LimitOrderCondition(txtCondition);
      }
      else if (OrderInputInfo.ORD_TP_LIMIT == txtOrderType.Text)
      {
         //ordinary
       OrderInputInfo.LimitOrderCondition(txtCondition);
      }

     
    }
    #endregion //Private Method
  }
}

/*
 * Extends the VELTEVEL order-input view with saving of the client account, picking a price from
 * the price-quantity list, and a lot-size check before saving. The nested Setting carries the
 * account lookup text and acc_code through the misc-settings string, and initializeUI ends by
 * calling resetValue. The public string getMiscSettings returns null, while the protected
 * overloads taking a Setting do the account round trip.
 */
using System;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using lib.client.quote;
using lib.client.order;
using obmeno.ui.lib;
using obmeno.ui.quote;
using lib.client.misc;
using static obmeno.ui.WF;
using static obmeno.client.Constant;
using static obmeno.ui.quote.QuoteScreen;
using System.Runtime.CompilerServices;

namespace obmeno.ui
{
  public class ViewOrderInputVELTEVEL6 : ViewOrderInputVELTEVEL
  {
    [Serializable]
    private class Setting
    {
      public string CACCSelectedValue;
      public string CACCSelectedDisplayMember;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ViewOrderInputVELTEVEL6()
    {
      InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ViewOrderInputVELTEVEL6(string a_mode)
    {
      InitializeComponent();

      setMode(a_mode);
    }

    private void setMode(string a_mode)
    {
    }
    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The component is now managed by the UIManager, and should not be disposed of here.
      // Rather, the UIManager will call the Dispose() method.
      if (disposing) { }
      base.Dispose(disposing);
    }
    #endregion
    #region Windows Forms Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }    
    #endregion

    public override void initializeUI()
    {
      base.initializeUI();

      // Runs resetValue right after base initialization so reset rules apply from the first
      // display.
      resetValue();
    }
    private void debugOut(object a_msg, params object[] a_param)
    {
      if (a_msg is int)
      {
        debug.debugOut((int)a_msg, a_param);
      }
      else
      {
        debug.writeVerbose(a_msg, a_param);
      }
    }
    #region IViewOrderInput Members
    /// <summary>
    /// 重新设定值
    /// </summary>
    protected override void resetValue()
    {
      base.resetValue();

    }
    /// <summary>
    /// Returns null, so callers of the string overload get no settings from this view.
    /// </summary>
    public override string getMiscSettings()
    {
      return null;
    }
    #region customer order
    #region ViewOrderInput.cs copyfrom ViewOrderInputVELTEVEL6
    /// <summary>
    /// After the base fills a_setting, its settings string is converted into this view's Setting.
    /// Both account fields are then overwritten from lkupCacc, and the serialized result replaces
    /// a_setting.settings.
    /// </summary>
    protected override void getMiscSettings(obmeno.ui.ViewOrderInput.Setting a_setting)
    {
      base.getMiscSettings(a_setting);

      Setting l_setting = (Setting)lib.util.ClientUtil.DelatrizeObject(typeof(Setting), a_setting.settings);

      l_setting.CACCSelectedValue = this.lkupCacc.Text;
      l_setting.CACCSelectedDisplayMember = this.lkupCacc.Data.acc_code;

      a_setting.settings = lib.util.ClientUtil.SerializeObject(l_setting);
    }
    /// <summary>
    /// Applies the base settings first and then sets lkupCacc.Text to the stored account value.
    /// </summary>
    protected override void setMiscSettings(obmeno.ui.ViewOrderInput.Setting a_setting)
    {
      base.setMiscSettings(a_setting);

      Setting l_setting = (Setting)lib.util.ClientUtil.DelatrizeObject(typeof(Setting), a_setting.settings);

      debugOut("ViewOrderInputVELTEVEL6 Setting.CACCSelectedValue: ");

      //Force to set client for IE will create new window if no data in lkupCacc
      this.lkupCacc.Text = l_setting.CACCSelectedValue;
    }
    public override bool isExchangeSupported(string a_exchange)
    {
      return true;
    }
    #endregion
    #endregion

    #endregion

    #region eventHandler

    /// <summary>
    /// Copies the selected quote price into the unit price and, when the product lookup has a
    /// control, moves focus to it.
    /// </summary>
    private void viewPQ_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      this.txtUnitPrice.Value = new Decimal(viewPQ.getSelectedPrice());
      if (lkupProduct.myControl!=null)
      lkupProduct.myControl.Focus();
    }

    #region 常數

    /// <summary>
    /// Refuses the save for AMEX or AUTEX when the quantity is not a whole multiple of the
    /// product's RowUnit, for example 150 with a unit of 100. Any exception during the check is
    /// swallowed, and saving continues.
    /// </summary>
    private void ViewOrderInputVELTEVEL6_SaveBefore(object sender, System.ComponentModel.CancelEventArgs e)
    {
      try
      {
        if (this.ExchangeCode == obmeno.Constant.EXCHANGE_AMEX ||
          this.ExchangeCode == obmeno.Constant.EXCHANGE_AUTEX)
        {
          if (txtQty.IntValue % lkupProduct.CurrentData.RowUnit != 0)
          {
            lib.util.NotificationUtil.Show(this.GetMessage("cms.order.PARTICIPATION_INST_PART_OF_RANGE"), string.Empty, uiTip);
            e.Cancel = true;
            return;
          }
        }

      }
      catch
      {
        ;
      }
    }

    #endregion
    #endregion

    private void viewPQ_Load(object sender, EventArgs e)
    {

    }
  }
}

using lib.lang;
using lib.ui;
using lib.ui.control;
using lib.ui.data;
using lib.ui.events;
using lib.util;
using lib.util.constants;
using mts.api;
using mts.api.ringo;
using lanridex.api.eit;
using mts.busLib;
using obmeno.common;
using obmeno.control;
using mts.data;
using obmeno.order;
using obmeno.order.enumeration;
using mts.util;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using obmeno.ui.autoOrder;

namespace obmeno.ui
{
  public class ViewOrderInputShortSellGlobal : ViewOrderInputAll
  {
    public ViewOrderInputShortSellGlobal()
      : base()
    {
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
    }
    #endregion

    /// <summary>
    /// Short-sell handling applies only to a sell whose open/close row carries code "C", or a sell
    /// on VELTEVEL, NYSE, NASDQ or STOCKCONNECT. The a_exchange argument is not consulted; the decision
    /// rests on the current txtBS, txtOpenClose and txtExchange selections.
    /// </summary>
    public override bool isExchangeSupported(string a_exchange)
    {
      // If is Short Sell Order -> True
      if (txtBS.Text.Equals("S") &&
        ((txtOpenClose.SelectedItem != null &&
        txtOpenClose.SelectedItem.SubItems[1].Text.Equals("C")) ||
        (txtExchange.SelectedItem != null &&
        Array.IndexOf(new string[] { "VELTEVEL", "NYSE", "NASDQ", "STOCKCONNECT" },
          txtExchange.SelectedItem.SubItems[1].Text) >= 0))) 
      { return true; }

      return false;
    }

    protected override void resetValue()
    {
      // With no exchange selected, isExchangeSupported is given no code; it reads the selections
      // itself.
      if(isExchangeSupported(txtExchange.SelectedItem == null ? null : txtExchange.SelectedItem.SubItems[1].Text))
      {
        // The "C" row and the Open text are set before base.resetValue(), so the base reset sees
        // the short-sell defaults.
        txtOpenClose.CurrentRow = txtOpenClose.FindRow("C");
        txtOpenClose.Text = OPEN_CLOSE.Open[0];
      }
      base.resetValue();
      // The order-options button is clicked after every reset, so its handler runs once the fields
      // are back to defaults.
      btnOrderOptions.PerformClick();
    }

    protected override void sendOrderBefore(OrderInputInfo a_info)
    {
      // The misc_order_data flags are written only for a supported sell whose open/close row is
      // "C".
      if( this.isExchangeSupported(a_info.exchgInfo.ExchgCode) && 
          txtBS.Text.Equals(BUY_SELL.Sell[0]) &&
          txtOpenClose.SelectedItem != null &&
          txtOpenClose.SelectedItem.SubItems[1].Text.Equals("C"))
      {
        if(txtOpenClose.Text.Equals(OPEN_CLOSE.Open[0]))
        {
          // Both flags are "Y"/"N" strings. A nominal type of "OPT" marks an option order, and the
          // short-sell checkbox marks a short order.
          string isOptionOrder = txtNominalType.Text.Equals("OPT") ? "Y" : "N";
          string isShortSellOrder = txtShortSell.Checked ? "Y" : "N";
          a_info.misc_order_data =
            miscOrderData.replace(a_info.misc_order_data, "is_short_order", isShortSellOrder);
          a_info.misc_order_data =
            miscOrderData.replace(a_info.misc_order_data, "is_option_order", isOptionOrder);
        }
      }
      // For QUARITIX orders the base pre-send step is skipped, so only the flag updates above apply.
      if (!a_info.isQuaritixOrder)
      {
        base.sendOrderBefore(a_info);
      }
    }

    protected override void txtBS_ValueChanged(object sender, EventArgs e)
    {
      // Like resetValue, this also runs with no exchange selected. Any other case falls through to
      // the base handler.
      if(isExchangeSupported(txtExchange.SelectedItem == null ? null : txtExchange.SelectedItem.SubItems[1].Text) && 
        txtBS.Text.Equals(BUY_SELL.Sell[0]))
      {
        if (txtOpenClose.SelectedItem!= null && txtOpenClose.SelectedItem.SubItems[1].Text.Equals("C"))
        {
          if (txtOpenClose.Text.Equals(OPEN_CLOSE.Open[0]))
          {
            // For an "Open" short sell the short-sell box is forced on and locked, so the user
            // cannot clear it.
            txtShortSell.checkbox.Enabled = false;
            txtShortSell.checkbox.Checked = true;
          }
          else
          {
            txtShortSell.checkbox.Enabled = true;
            txtShortSell.checkbox.Checked = false;
            // orderOption may be null here, so it is checked before the double-order indicator is
            // set.
            if (orderOption != null && orderOption.isVisibleDoubleOrderShortSell())
            {
              orderOption.changeDoubleOrderCheckIndicator(true);
            }
          }
        }
      }
      else
      {
        base.txtBS_ValueChanged(sender, e);
      }
    }
  }
}

/*
 * Small popup window for a client's product details: showData sets the caption from a language
 * code, keeps the window out of the taskbar, makes the caller's form its owner and shows it
 * modelessly, and btnOK hides it again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.table;
using lib.ui.util;

using lib.common;
using obmeno.order;
using obmeno.pricefeed;

namespace obmeno.ui
{
  public class ViewClientPortfolioProductDetailGaldanix : UIView
  {
    #region Constructor

    public ViewClientPortfolioProductDetailGaldanix()
    {
      InitializeComponent();
    }

    #endregion //Constructor

    #region Public Method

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

    #endregion // Public Method

    #region UI

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    #endregion //UI

    #region Private Method (Event)

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Hiding keeps the instance, so showData can show it again.
      this.Hide();
    }

    #endregion // Private Method (Event)

    #region Public Method

    public void showData(IWin32Window a_control, string a_cacc_id, string a_product_id)
    {
      UIUtil.trySetFormCaption(a_control as Form, lang.ui.LANG_CODE.COLUMN.NAME_PURCHASE_PORTION, this);

      this.ShowInTaskbar = false;
      // Unlike the caption step's as-cast, this direct cast throws InvalidCastException when
      // a_control is not a Form.
      this.Owner = (Form)a_control;
      this.Show();
    }

    #endregion //Public Method 
  }
}

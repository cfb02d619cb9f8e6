/*
 * A price-quote detail view built on ViewPriceQuote. Pressing Return in the product code box
 * reloads data through refreshData. The link checkbox and the reverse-order menu each rebuild the
 * integrated order form and then load default options for the current exchange and product code
 * text. A recursive helper pushes a font down to leaf controls and turns off grid filter editing
 * on the way. A timer callback moves order-price updates onto the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.core;
using lib.ui;
using lib.ui.control;
using Newtonsoft.Json;
using obmeno.biz;
using obmeno.pricefeed;
using obmeno.ui.filter;

namespace obmeno.ui {
  public class ViewPriceQuoteDetail : ViewPriceQuote, IViewPriceQuoteDetail {
    public event EventHandler ProductChanged;

    #region constructor and formload

    public ViewPriceQuoteDetail() {}

    private void init() {}

    protected override void Dispose(bool disposing) {
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {}

    public override void initializeUIForm() {}

    #endregion

    #region Autocomplete product code

    private void debugOut(object a_msg, params object[] a_param) {
      base.debugOut(GetType(), a_msg, a_param);
    }

    protected virtual void txtProductCode_Validated(object sender, CancelEventArgs e) {
    }

    protected virtual void txtProductCode_KeyDown(object sender, KeyEventArgs e) {
      // Only Return triggers a reload, so typing a code does not query on each keystroke.
      if (e.KeyCode == Keys.Return) {
        refreshData();
      }
    }

    #endregion

    #region UI initiation

    public virtual void setProduct(string a_exchange, string a_product_code) {}

    protected void setDefaultFocus() {}

    private void txtExchange_ValueChanged(object sender, EventArgs e) {
    }

    #endregion

    #region header

    public void setHeaderVisible(bool a_visible) {}

    /// <summary>
    /// Every exchange is accepted here; subclasses may override this to narrow the set.
    /// </summary>
    public virtual bool isExchangeSupported(string a_exchange) {
      return true;
    }

    private void menuHideHeader_Click(object sender, EventArgs e) {
      setHeaderVisible(false);
    }

    #endregion

    #region controls event handling and others

    private void ViewPriceQuoteDetail_Load(object sender, EventArgs e) {}

    private void menuShowBrokerName_Click(object sender, EventArgs e) {
    }

    private void menuShowReverseOrder_Click(object sender, EventArgs e) {
      initIntegratedOrderForm();
      loadDefaultOption(txtExchange.Text, txtProductCode.Text);
    }

    private void ViewPriceQuoteDetail_FontChanged(object sender, EventArgs e) {}

    /// <summary>
    /// Recurses into any control that has children and sets the font only on leaf controls, so
    /// containers keep their own Font; each UIGridEX it meets has all its root-table columns set to
    /// NoEdit filtering.
    /// </summary>
    private void ChangeChildControlFont(Control a_control, Font a_font) {
      lib.core.Logger.logCall(GetType(), "ChangeChildControlFont("+a_control+", "+a_font+")");
      // count restarts at zero on each recursive call, so the 200 cap applies per level: a panel
      // with 250 children has only its first 200 visited.
      int max_loop = 200;
      int count = 0;
      foreach (Control control in a_control.Controls) {
        count++;
        if (control is UIGridEX) {
          foreach (GridEXColumn col in ((UIGridEX)control).RootTable.Columns) {
            col.FilterEditType = FilterEditType.NoEdit;
          }
        }
        if (control.Controls.Count>0) {
          ChangeChildControlFont(control, a_font);
        } else {
          control.Font = a_font;
        }
        if (count>=max_loop) {
          break;
        }
      }
    }

    protected void FormatBrokerColor(GridEXCell a_cell, string a_num) {
    }

    private void cbLinkOI_CheckedChanged(object sender, EventArgs e) {
      // Same sequence as the reverse-order menu: the order form is set up first, then defaults are
      // loaded for the current text box values.
      initIntegratedOrderForm();
      loadDefaultOption(txtExchange.Text, txtProductCode.Text);
    }

    public bool isCbLinkOI_Focused() {
      return true;
    }
    public UICheckBox CBLinkOI { get; set; }

    #endregion

    #region Popup message

    public virtual void setOrderInputPrice(string a_exchange, string a_product_code, Control a_control) {}

    private void invokeSetOrderInputPrice(object sender, System.Timers.ElapsedEventArgs e,
      string a_exchange, string a_product_code, Control a_control) {
      // Invoke runs setOrderInputPrice on the thread that owns this control and blocks the timer
      // thread until it returns.
      this.Invoke(new MethodInvoker(() => setOrderInputPrice(a_exchange, a_product_code, a_control)));
    }

    #endregion

  }
}

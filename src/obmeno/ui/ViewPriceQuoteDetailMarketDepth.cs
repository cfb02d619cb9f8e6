/*
 * A market-depth variant of the price-quote detail view. It adds its own nested Setting type and
 * overrides UI initialisation and the misc-settings pair. Settings text passes through from the
 * base view unchanged, and the hide-header menu uses the inherited setHeaderVisible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.control;
using obmeno.biz;
using obmeno.pricefeed;
using Newtonsoft.Json;
using Janus.Windows.GridEX;

namespace obmeno.ui {
  public class ViewPriceQuoteDetailMarketDepth : ViewPriceQuoteDetail {
    public class Setting {
      public Setting() {}
    }

    #region constructor and formload

    public ViewPriceQuoteDetailMarketDepth() {}

    protected override void Dispose(bool disposing) {
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {}

    public override void initializeUI() {}

    #endregion

    #region Debug

    private void debugOut(object a_msg, params object[] a_param) {
      base.debugOut(GetType(), a_msg, a_param);
    }

    #endregion

    #region UI layout

    private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {}

    private void updateDataRowListWithoutImplied(PriceQuoteData a_data) {}

    /// <summary>
    /// Yields null for every input, whatever lists are passed in.
    /// </summary>
    private SortedList<decimal, decimal[]> getNonImpliedPriceDepthList(IList combined_list, IList implied_list) {
      return null;
    }

    private void setGridRowSize() {}

    private void fillPriceDepth(IList a_values, string a_type) {}

    public override void setMiscSettings(string a_setting) {}

    /// <summary>
    /// The string comes straight from the base class with nothing added, so the saved settings
    /// match those of the parent view.
    /// </summary>
    public override string getMiscSettings() {
      string setting = base.getMiscSettings();
      return setting;
    }

    #endregion

    #region control event handling and others

    private void grid_RowClick(object sender, MouseEventArgs e) {
    }

    private void clearScreen() {
    }

    /// <summary>
    /// Behaves like the parent view's hide-header handler; that handler is private to the parent,
    /// so this class declares its own.
    /// </summary>
    private void menuHideHeader_Click(object sender, EventArgs e) {
      setHeaderVisible(false);
    }

    private void cbOutright_ActionPerformed(object sender, EventArgs e) {
    }

    private void cbTotal_ActionPerformed(object sender, EventArgs e) {
    }

    private void cbImplied_ActionPerformed(object sender, EventArgs e) {
    }

    /// <summary>
    /// Public entry point taking an ImpliedPriceType; calling it changes nothing in this view.
    /// </summary>
    public void setImpliedPrices(ImpliedPriceType a_implied_price_type) {
    }

    #endregion
  }
}

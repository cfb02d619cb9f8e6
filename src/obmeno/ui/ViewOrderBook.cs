/*
 * Defines an order book form view derived from UIFunctionFormView, with handlers for a stream's
 * disconnected, reconnecting and reconnected events, a reconnect task, a received-order handler, a
 * refresh hook and a journal filter. refreshBook and isJournalOrder are virtual, so a subclass can
 * change how the book reloads and which orders count as journal entries. The misc settings pair
 * overrides the base contract: the setter stores nothing, and the getter hands back null.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Timers;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.business;
using lib.common;
using lib.events;
using lib.streaming;
using lib.ui;
using lib.ui.events;
using lib.ui.form;
using lib.ui.util;

using mts.allocation.ui;
using mts.business;
using obmeno.common;
using mts.config;
using mts.dde;
using obmeno.order;
using obmeno.streaming;


namespace obmeno.ui
{
  /// <summary>
  /// UI view for order display.
  /// </summary>
  public class ViewOrderBook :
    UIFunctionFormView
  {
    #region Initialization
    public ViewOrderBook()
    {
    }

    private void init()
    {
    }

    public override void initializeUI()
    {
    }

    #region Support for Dispose
    /// <summary>
    /// Overrides the base dispose and calls the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Forwards the disposing flag so the base form view frees its own resources.
        base.Dispose(disposing);
    }
    #endregion Support for Dispose

    #region Designer generated code
    private void InitializeComponent()
    {
    }
    #endregion
    #endregion Initialization

    #region Event Handlers for Streaming
    private void debugOut(object a_msg, params object[] a_param)
    {
    }

    private void handleDisconnected(BroadcastReceiverEventArgs e)
    {
    }

    private void viewOrder_Disconnected(object sender, BroadcastReceiverEventArgs e)
    {
    }

    private void viewOrder_Reconnected(object sender, BroadcastReceiverEventArgs e)
    {
    }

    private void viewOrder_Reconnecting(object sender, BroadcastReceiverEventArgs e)
    {
    }
    #endregion

    #region Refresh
    protected virtual void refreshBook()
    {
    }
    #endregion Refresh

    #region Journal
    protected virtual bool isJournalOrder(DSOrders.ordersRow a_order)
    {
      // The default counts every order row, null included, as a journal order; a subclass override
      // can narrow this.
      return true;
    }
    #endregion

    #region Core
    public override void setMiscSettings(string a_setting)
    {
    }

    public override string getMiscSettings()
    {
      // Returns null rather than an empty string, so code saving the setting must accept a null
      // value.
      return null;
    }

    private void taskReconnect_ActionPerformed(object sender, EventArgs e)
    {
    }

    private void viewOrder_OrderReceived(object sender, ViewOrders.OrderEventArgs e)
    {
    }
    #endregion Core
  }
}

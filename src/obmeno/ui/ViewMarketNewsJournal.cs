using System;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.common;
using lib.streaming;
using lib.ui;
using lib.ui.form;
using lib.ui.util;

using mts.business;
using obmeno.common;
using mts.dde;
using obmeno.streaming;


namespace obmeno.ui
{
  /// <summary>
  /// View for journals.
  /// </summary>
  public class ViewMarketNewsJournal :
    UIFunctionFormView
  {
    #region Initialization
    /// <summary>
    /// Creates the journal view; setup of the UI is left to initializeUI.
    /// </summary>
    public ViewMarketNewsJournal()
    {
    }

    /// <summary>
    /// Overrides the base dispose and calls the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

    #region Designer generated code
    /// <summary>
    /// Initialize component.
    /// </summary>
    private void InitializeComponent()
    {
    }
    #endregion

    /// <summary>
    /// Private setup step for the view.
    /// </summary>
    private void init()
    {
    }
    #endregion Initialization

    #region Implements UIControl
    /// <summary>
    /// Implements UIControl.initializeUI
    /// </summary>
    /// <exception cref="Exception"></exception>
    public override void initializeUI()
    {
    }
    #endregion Implements UIControl

    #region Event handlers
    /// <summary>
    /// Runs when the refresh task is triggered.
    /// </summary>
    private void taskRefresh_ActionPerformed(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Runs when a grid row is clicked.
    /// </summary>
    private void gridData_RowClick(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// Load order row data.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
    {
    }
    #endregion Event handlers

    #region Event handlers - Streaming
    /// <summary>
    /// Event when message streaming receive.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
    {
    }
    #endregion Event handlers - Streaming
  }
}

/*
 * Defines a form view for order executions, derived from UIFunctionFormView, with public lookups
 * of an order by id or number, a private trade retrieval step that takes a whole DSOrders, and
 * handlers for buttons, a validating text box, grid row loading and formatting, a cancel link, and
 * leg product and restrict-price controls. Apart from Dispose, which passes the disposing flag to
 * the base class, every member body is empty, so no fields are shared and calls may arrive in any
 * order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.common;
using lib.ui;
using lib.ui.events;
using lib.ui.form;
using lib.ui.util;
using Janus.Windows.GridEX;

using mts.business;
using obmeno.common;
using mts.dde;
using obmeno.order;
using mts.trade;


namespace obmeno.ui
{
  /// <summary>
  /// UI for order execution.
  /// </summary>
  public class ViewOrderExecutionBase
    : UIFunctionFormView
  {
    #region Initialization
    public ViewOrderExecutionBase()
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
      // Forwards disposal to UIFunctionFormView so the base view releases what it holds.
      base.Dispose(disposing);
    }
    #endregion Support for Dispose

    #region Designer generated code
    private void InitializeComponent()
    {
    }
    #endregion
    #endregion Initialization

    #region Methods
    public void retrieveOrderById(string a_order_id)
    {
    }

    public void retrieveOrderByNo(string a_order_no)
    {
    }

    /// <summary>
    /// Takes a DSOrders rather than a key, so a caller must already hold the order data before
    /// trades can be fetched.
    /// </summary>
    private void retrieveTrade(DSOrders a_order)
    {
    }

    private void setTextBoxValue()
    {
    }
    #endregion Methods

    #region Event handlers
    private void button1_Click(object sender, EventArgs e)
    {
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Under Windows Forms, focus stays in the box only when Cancel on the CancelEventArgs is set
    /// true; this handler never sets it, so validation always passes and focus can move on.
    /// </summary>
    private void uiTextBox1_Validating(object sender, CancelEventArgs e)
    {
    }

    private void taskClear_ActionPerformed(object sender, EventArgs e)
    {
    }  

    private void gridExecution_LoadingRow(object sender, RowLoadEventArgs e)
    {
    }

    private void debugOut(object a_msg, params object[] a_param)
    {
    }

    private void gsCancelLink_LinkClicked(object sender, UIGridCellEventArgs e)
    {
    }

    private void uiButton1_Click(object sender, EventArgs e)
    {
    }

    private void ViewOrderExecution_Load(object sender, EventArgs e)
    {
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
    }

    private void grid_FormattingRow(object sender, RowLoadEventArgs e)
    {
    }
    #endregion Event handlers

    #region GUI related
    private void txtLegProduct_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void cbRestrictPrice_Click(object sender, EventArgs e)
    {
    }
    #endregion GUI related
  }
}

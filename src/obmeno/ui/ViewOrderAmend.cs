/*
 * Defines a form view, derived from UIFunctionFormView, that gathers the entry points for amending
 * or cancelling an order: setters for a new price, quantity and order, lookups by order id or
 * number, update, cancel and approve routines, and handlers for buttons, shortcut keys, context
 * menus, price and quantity fields and a phone password. Apart from Dispose, which forwards to the
 * base class, every member body is empty or returns a constant. So no state is shared between
 * calls, no call order is required, and the value-returning members yield null or true whatever
 * they are given.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.client;
using lib.events;
using lib.report;
using lib.ui;
using lib.ui.form;

using mts.ard.dde;
using mts.business;
using obmeno.common;
using mts.config;
using mts.dde;
using obmeno.order;
using mts.param;


namespace obmeno.ui
{
  /// <summary>
  /// View for amend or cancel order.
  /// </summary>
  public class ViewOrderAmend :
    UIFunctionFormView
  {
    #region Initialization
    public ViewOrderAmend()
    {
    }

    /// <summary>
    /// Overrides the base dispose and calls the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Passing the disposing flag on lets UIFunctionFormView release what it holds;
        // ViewOrderCancel's override calls this one, so both views dispose through the same chain.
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
    #endregion Initialization

    #region Methods
    public void setNewPrice(decimal a_price)
    {
    }

    public void setNewQty(decimal a_qty)
    {
    }

    public void setOrder(DSOrders a_order)
    {
    }

    /// <summary>
    /// Returns null even after setOrder has been called, because setOrder keeps nothing, so callers
    /// must be ready for a null DSOrders.
    /// </summary>
    public DSOrders getOrder()
    {
      return null;
    }

    /// <summary>
    /// Read-only and true on every read; there is no setter to change it.
    /// </summary>
    public bool reverseBSColor
    {
      get
      {
        return true;
      }
    }
    #endregion Methods

    #region Retrieve
    /// <summary>
    /// Retrieve order by order_id.
    /// </summary>
    /// <param name="a_order_id"></param>
    /// <exception cref="UIControlException"></exception>
    public void retrieveOrderById(string a_order_id)
    {
    }

    /// <summary>
    /// Retrieve order by order_no.
    /// </summary>
    /// <param name="a_order_no"></param>
    /// <exception cref="UIControlException"></exception>
    public void retrieveOrderByNo(string a_order_no)
    {
    }
    #endregion Retrieve

    #region Internal
    private void debugOut(object a_msg, params object[] a_param)
    {
    }

    /// <summary>
    /// Reports the price warning as confirmed on every call, so a caller that gates on it always
    /// carries on.
    /// </summary>
    private bool isPriceWarningConfirmed()
    {
      return true;
    }

    /// <summary>
    /// Returns null for any row, a null row included, since the argument is never read.
    /// </summary>
    private string getCondCode(DataRow a_order_row)
    {
      return null;
    }

    private void btnUpdate_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Check if updated order change fields.
    /// </summary>
    /// <returns></returns>
    private bool isUpdatedOrderChangeFields()
    {
      // Reports a change on every call, so a check that blocks an update with no changed fields
      // never blocks it.
      return true;
    }

    public void cancelOrder()
    {
    }

    /// <summary>
    /// Static and independent of any view instance; it returns null for every input, so a caller
    /// reading the OrderReturnInfo must test for null first.
    /// </summary>
    public static OrderReturnInfo updateOrder(object a_obj, DataRow a_old_order_row, OrderUpdateInfo a_info)
    {
      return null;
    }

    private static void approveOrder(string a_order_id)
    {
    }

    /// <summary>
    /// Returns null rather than an empty DataTable, so code walking its rows needs a null test
    /// before touching Rows.
    /// </summary>
    private DataTable getOutstandingGroupOrders()
    {
      return null;
    }
  
    private void btnCancel_Click(object sender, EventArgs e)
    {
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
    }

    private void ViewOrderAmend_Load(object sender, EventArgs e)
    {
    }

    private void txtQty_Validated(object sender, EventArgs e)
    {
    }

    #region GUI related
    public void setUpdateShortcutKey(Keys a_shortcut)
    {
    }

    public void setCancelShortcutKey(Keys a_shortcut)
    {
    }

    public void setClearShortcutKey(Keys a_shortcut)
    {
    }

    private void refreshButton()
    {
    }

    #region Key Handler
    private void ViewOrderAmend_FormKeyDown(object sender, KeyEventArgs e)
    {
    }
    #endregion Key Handler
    #endregion GUI related

    #region Context menu
    private void btnPriceSel_Click(object sender, EventArgs e)
    {
    }

    private void btnQtySel_Click(object sender, EventArgs e)
    {
    }

    private void contextMenuPrice_ActionPerformed(object sender, StateEventArgs e)
    {
    }

    private void contextMenuQty_ActionPerformed(object sender, StateEventArgs e)
    {
    }
    #endregion Context menu

    #region Advanced setting
    private void btnAdvSetting_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Protected, so it can be reached from ViewOrderCancel, which derives from this view; the flag
    /// is accepted but not read.
    /// </summary>
    protected void openAdvSettingWindow(bool a_focus_conditional_order_input)
    {
    }
    #endregion Advanced setting

    #region Implements - UIControl
    public override void initializeUI()
    {
    }
    #endregion Implements - UIControl
    #endregion Internal

    #region Helpers
    /// <summary>
    /// Static and true on every call, so cancel-replace is treated as allowed.
    /// </summary>
    private static bool isAllowCancelReplace()
    {
      return true;
    }
    #endregion Helpers

    #region Support for hold/release condition
    private void resetHoldReleaseCondition()
    {
    }

    private void txtPrice_Validated(object sender, EventArgs e)
    {
    }

    private void txtPrice_ValueChanged(object sender, EventArgs e)
    {
    }

    private void resetHoldReleaseConditionAndPriceEditState()
    {
    }
    #endregion Support for hold/release condition

    #region Event handlers for button up and down
    private void txtPrice_AfterDownButtonClicked(object sender, EventArgs e)
    {
    }

    private void txtPrice_AfterUpButtonClicked(object sender, EventArgs e)
    {
    }

    private void txtPrice_AfterDownShortcutPressed(object sender, EventArgs e)
    {
    }

    private void txtPrice_AfterUpShortcutPressed(object sender, EventArgs e)
    {
    }
    #endregion

    #region Phone login password scenario
    /// <summary>
    /// Returns null for every call, including when the skip-password box is checked.
    /// </summary>
    private string checkPhonePassword()
    {
      return null;
    }

    private void cbSkipPwd_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void txtPwd_Leave(object sender, EventArgs e)
    {
    }
    #endregion Phone login password scenario
  }
}

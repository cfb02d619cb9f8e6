using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using lib.business;
using lib.common;
using lib.events;
using lib.ui;
using lib.ui.events;
using lib.ui.form;
using lib.ui.util;
using Janus.Windows.GridEX;

using mts.business;
using obmeno.common;
using obmeno.order;
using mts.param;
using obmeno.ui.ex;


namespace obmeno.ui
{
  /// <summary>
  /// View for order inquiry.
  /// </summary>
  public class ViewOrderEnquiry :
    UIFunctionFormView
  {
    #region Initialization
    /// <summary>
    /// Creates the order enquiry view.
    /// </summary>
    public ViewOrderEnquiry()
    {
    }

    public override void initializeUI()
    {
    }

    /// <summary>
    /// Switches the view in or out of enquiry mode.
    /// </summary>
    public void setEnquiryMode(bool a_enabled)
    {
    }

    private void init()
    {
    }

    #region Support for Dispose
    /// <summary>
    /// Overrides the base dispose and calls the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }
    #endregion Support for Dispose

    #region Designer generated code
    private void InitializeComponent()
    {
    }
    #endregion
    #endregion Initialization

    #region Retrieve
    /// <summary>
    /// Retrieve order data from DSOrders.
    /// </summary>
    /// <param name="a_order"></param>
    /// <exception cref="UIControlException"></exception>
    private void retrieveOrder(DSOrders a_order)
    {
    }

    /// <summary>
    /// Virtual hook for subclasses to run after an order is retrieved.
    /// </summary>
    protected virtual void retrieveOrderAfter(DSOrders a_order)
    {
    }

    #region Retrieve columns
    /// <summary>
    /// Retrieve order by order no.
    /// </summary>
    /// <param name="a_order_no"></param>
    /// <exception cref="UIControlException"></exception>
    public void retrieveOrderByNo(string a_order_no)
    {
    }

    /// <summary>
    /// Retrieve order by id from server.
    /// </summary>
    /// <param name="a_order_id"></param>
    /// <exception cref="UIControlException"></exception>
    public void retrieveOrderById(string a_order_id)
    {
    }

    /// <summary>
    /// Retrieve order by current setting.
    /// </summary>
    /// <exception cref="UIControlException"></exception>
    private void retreiveOrderInfo()
    {
    }
    #endregion Retrieve columns
    #endregion Retrieve

    #region Event handlers
    private void button1_Click(object sender, EventArgs e)
    {
    }

    private void taskClear_ActionPerformed(object sender, EventArgs e)
    {
    }

    private void txtOrderNo_Validating(object sender, CancelEventArgs e)
    {
    }

    /// <summary>
    /// Runs when a different page of results is chosen in the paged search.
    /// </summary>
    private void pagesGrid_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Reloads the rows for the page that is currently selected.
    /// </summary>
    private void refreshCurrentPage()
    {
    }

    /// <summary>
    /// Load order row data.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void uiGrid2_LoadingRow(object sender, RowLoadEventArgs e)
    {
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
    }

    private void grid_FormattingRow(object sender, RowLoadEventArgs e)
    {
    }

    private void linkQUARITIXEnquiry_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
    }

    private bool getT1CheckBoxVisibility(DSOrders a_order, DataTable tableOrders)
    {
      // Always true here, so the T1 check box is always shown.
      return true;
    }
    #endregion
  }
}

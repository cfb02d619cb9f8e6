/*
 * Defines an order amend form for the authorised person, built on UIFunctionFormView. The order
 * can be handed in as a DSOrders set or looked up by id or number, and button, key and
 * value-change handlers are declared. Every method body here is empty except
 * isUpdatedOrderChangeFields and Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui;
using lib.ui.control;
using obmeno.control;
using mts.busLib;
using lib.util.constants;
using obmeno.order;
using lib.ui.form;
using lib.ui.events;
using mts.api.insightech;

namespace obmeno.ui
{
  public class ViewOrderAmendAuthPerson : UIFunctionFormView
  {
    public ViewOrderAmendAuthPerson()
    {
    }


    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Creates no controls, so the button and text handlers below are not attached to anything by
    /// this method.
    /// </summary>
    private void InitializeComponent()
    {
    }
    #endregion

    
    public void setOrder(
      DSOrders a_order)
    {
    }

    public void retrieveOrderById(string a_order_id)
    {
    }

    public void retrieveOrderByNo(string a_order_no)
    {
    }

    private void debugOut(object a_msg, params Object[] a_param)
    {
    }

    private void btnUpdate_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Returns true for every call without comparing any fields, so any caller treats the order as
    /// changed.
    /// </summary>
    private bool isUpdatedOrderChangeFields()
    {
      return true;
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
    }

    private void ViewOrderAmendAuthPerson_Load(object sender, EventArgs e)
    {
    }

    public void setUpdateShortcutKey(
      System.Windows.Forms.Keys a_shortcut)
    {
    }

    private void refreshButton()
    {
    }

    private void ViewOrderAmendAuthPerson_FormKeyDown(
      object sender, System.Windows.Forms.KeyEventArgs e)
    {
    }

    public override void initializeUI()
    {
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
    }

    private void txtAuthPersonName_ValueChanged(object sender, EventArgs e)
    {
    }
  }
}

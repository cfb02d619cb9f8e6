using System;
using System.Windows.Forms;

using lib.ui;
using lib.ui.consts;
using lib.ui.control;
using lib.ui.events;
using lib.ui.win32;
using lib.ui.win32.winuser;
using lib.ui.win32.winuser.More;
using lib.ui.util;
using lib.ui.form;
using lib.ui.table;

using lib.common;
using lib.streaming;
using obmeno.order;
using obmeno.pricefeed;

namespace obmeno.ui
{
  public partial class ViewOrderInputBond : UIFunctionFormView
  {
    #region Constructor

    public ViewOrderInputBond() : base()
    {
    }

    #endregion

    #region Public Method

    /// <summary>
    /// Base setup runs first, and only then are the control handlers attached.
    /// </summary>
    public override void initializeUI()
    {
      base.initializeUI();

      // Event
      btnSave.Click += btnSave_Click;
      // Both price and quantity feed recalculateAmount, so a change to either one recomputes the
      // amount once that field validates.
      txtTradePriceClient.Validated += txtTradePriceClient_Validated;
      txtCalcModeClient.LookupValueChanged += txtCalcModeClient_LookupValueChanged;
      txtQty.Validated += txtQty_Validated;
      txtProductBond.Validated += txtProductBond_Validated;

    }
    #endregion //Public Method

    #region Event Handler

    private void btnSave_Click(object sender, EventArgs e)
    {
      txtOrderNo.Text = "InOrdNo1001";
      txtTradePriceClient.Text = "3.1";
      txtCustQtyRef.Text = "1000000";
      txtDecimalQtyRef.Text = "1000000.00";

      // If validation fails, the save stops here and leaves the fields as they are.
      if (!isValidOrder())
      {
        return;
      }

      

    }

    private void invokeAutoFillClientEnquiry(object state)
    {
  
    }

    /// <summary>
    /// Clears the entry fields, enables Save again and puts focus on the bond product, so the next
    /// order starts from the product.
    /// </summary>
    private void Reset()
    {
      txtConditionMatchByClient.resetValue();
      txtConditionMatchByClient.resetValue();

      txtProductBond.resetValue();

      txtTradePriceClient.resetValue();
      txtPriceClient.resetValue();

      txtOrderType.resetValue();
      txtConditionMatchByClient.resetValue();

      txtQty.resetValue();

      txtAmountClient.resetValue();
      txtCalcModeClient.resetValue();

      txtClientRemark.resetValue();
      txtInternalRemark.resetValue();

      btnSave.Enabled = true;

      txtProductBond.focus();
    }

    #endregion

    #region Control Event Handler

    private void txtTradePriceClient_Validated(object sender, EventArgs e)
    {
      recalculateAmount();
    }

    private void txtCalcModeClient_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
    {
    }

    private void txtQty_Validated(object sender, EventArgs e)
    {
      recalculateAmount();
    }
    #endregion //Control Event Handler
    #region Private Method (Info)

    /// <summary>
    /// Recalculate amount in different case.
    /// </summary>
    private void recalculateAmount()
    {
    }

    private bool isValidOrder()
    {
      return true;
    }
    #endregion //Private Method (Info)

  
    private void txtProductBond_Validated(object sender, EventArgs e)
    {
    }

    #region UI

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }

    #endregion //UI
  }
}

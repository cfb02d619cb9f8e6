using System;
using System.Data;
using System.Windows.Forms;

using lib.ui;
using lib.ui.appform;
using lib.ui.table;
using lib.ui.control;
using lib.ui.events;
using lib.ui.model;
using lib.ui.util;
using lib.ui.win32;
using lib.ui.win32.More;

using lib.ui.win32.winuser;
using lib.ui.win32.winuser.More;

using lib.ui.constant;
using lib.common;
using lib.streaming;

using obmeno.order;
using obmeno.pricefeed;
using mts.trading;

using Janus.Windows.GridEX;

namespace obmeno.ui
{
  public partial class ViewBondOrderJournal : ViewBondOrdersBook
  {
    #region Constructor

    public ViewBondOrderJournal(): base ()
    {
      init();
    }

    #endregion // Constructor

    #region Public Method

    public override void initializeUI()
    {
      base.initializeUI();

      tbRefresh.ActionPerformed += tbRefresh_ActionPerformed;

      // Event
      PriceQuoteReceiver.BondPriceWithMarkupReceived += getDataRef;

      viewBondOrders.BondReceived +=viewBondOrders_BondReceived;
      viewBondOrders.LoadingRow += viewBondOrders_LoadingRow;
      
      viewBondOrders.RowClick += viewBondOrders_RowClick;
      viewBondOrders.ContextMenuFunctionClicked += viewBondOrders_ContextMenuFunctionClicked;
      viewBondOrders.ContextMenuPopup +=viewBondOrders_ContextMenuPopup;
      viewBondOrders.VcmUpdated += viewBondOrders_VcmUpdated;

      viewBondOrders.FormKeyDown += viewBondOrders_FormKeyDown;

      viewVcm.VcmAcceptChange +=viewVcm_VcmAcceptChange;
    }

    #endregion // Public Method

    #region Private Method

    private void init()
    {
  #if DEBUG
      debugOut("init()");
  #endif
      InitializeComponent();

      this.viewBondOrders.SkipUnsubscribe = true;
    }

    #region UI

    private void setSettingEffective()
    {
      switch (Settings.CLIENT_VERSION.ToUpper()[0])
      {
        case 'W':
          tbRefresh.Visible = false;
          tbDown.Visible = false;
          tbUp.Visible = false;
          tbShowPortfolio.Visible = true;

          viewBondOrders.ContextMenuVisible = false;
          break;

        case 'A':
          tbRefresh.Visible = true;
          tbFilter.Visible = true;
          tbDown.Visible = true;
          tbUp.Visible = true;
          tbShowPortfolio.Visible = false;

          tbUpdateOrder.Visible = true;
          tbEnqOrder.Visible = true;
          tbCancelOrder.Visible = true;
          tbProcessOrder.Visible = true;
          tbExecOrder.Visible = true;

          viewBondOrders.ContextMenuVisible = true;
          break;
      }
    }

    #endregion //UI

    #region Broadcast

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        PriceQuoteReceiver.BondPriceWithMarkupReceived -= getDataRef;
      }

      base.Dispose(disposing);
    }

    #endregion Broadcast

    #endregion // Private Method

    #region UI

    private void InitializeComponent()
    {
    }

    #endregion //UI

    #region Debug By print out dataset
  #if DEBUG

    private void debugOut(object a_msg, params Object[] a_param)
    {
      DebugUtil.debugOut("ViewBondOrderJournal", a_msg, a_param);
    }

  #endif

    #endregion // Debug By print out dataset

    #region Private Method (Event)

    private void tbRefresh_ActionPerformed(object sender, EventArgs e)
    {
      refreshBook();
    }

    private void getDataRef(object sender, PriceQuoteReceiverEventArgs e)
    {
      viewBondOrders.UpdateBondBook();
    }


    #endregion // Private Method (Event)

    #region Protected Method

    protected override void refreshBook()
    {
      base.refreshBook();

      viewBondOrders.RefreshBondBook();
    }

    protected override bool isJournalOrder(DataRow a_row)
    {
      return true;
    }

    public override void setMiscSettings(string a_setting)
    {
      base.setMiscSettings(a_setting);
    }

    public override string getMiscSettings()
    {
      return null;
    }

    #endregion // Protected Method

    private void tbClientInfo_ActionPerformed(object sender, EventArgs e)
    {
      if (viewBondOrders.SelectedItems.Count <= 0)
      {
        return;
      }

      UIViewRequestEventArgs args;
      args = new UIViewRequestEventArgs(ViewId.CLIENT_INFO);
      args.addArgument(Constants.PARAM_CACC_ID);
      args.addArgument("Action", "View");
      show(args);
    }

    private void viewBondOrders_BondReceived(object sender, ViewBondOrders.BondEventArgs e)
    {
    }

    private void viewBondOrders_LoadingRow(object sender, RowLoadEventArgs e)
    {
    }

    private void viewBondOrders_RowClick(object sender, MouseEventArgs e)
    {
    }

    private void viewBondOrders_ContextMenuFunctionClicked(object sender, ViewBondOrders.ContextMenuFunctionEventArgs e)
    {
      ensureRowVisisble();

      switch (e.Operation.ToUpper())
      {
        case Constants.OPERATION_UPDATE:
          tbUpdateOrder_ActionPerformed(tbUpdateOrder, null);
          break;
        case Constants.OPERATION_ENQUIRE:
          tbEnqOrder_ActionPerformed(tbEnqOrder, null);
          break;
        case Constants.OPERATION_CANCEL:
          tbCancelOrder_ActionPerformed(tbCancelOrder, null);
          break;
        case Constants.OPERATION_PROCESS:
          tbProcessOrder_ActionPerformed(tbProcessOrder, null);
          break;
        case Constants.OPERATION_EXEC:
          tbExecOrder_ActionPerformed(tbExecOrder, null);
          break;
      }
    }

    private void viewBondOrders_ContextMenuPopup(object sender, EventArgs e)
    {
      tbDown.Visible = false;
      tbUp.Visible = false;

      tbProcessOrder.Enabled = false;
      tbUpdateOrder.Enabled = false;
    }

    private void viewBondOrders_VcmUpdated(object sender, ViewBondOrders.BondEventArgs e)
    {
      viewSumPnL = viewBondOrders.CalculateTotalHoldNTradeSum();
    }

    private void viewBondOrders_FormKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        tbUpdateOrder_ActionPerformed(null, null);
      }
    }

    private void viewVcm_VcmAcceptChange(object sender, EventArgs e)
    {
  #if DEBUG
      debugOut("viewBondOrders_VcmAcceptChange");
  #endif
      viewBondOrders.RecalcuateRowPnLVcm();
    }

    private void ensureRowVisisble()
    {
      if (viewBondOrders.SelectedItems.Count > 0)
      {
        GridEXRow selectedRow = viewBondOrders.SelectedItems[0];

        viewBondOrders.EnsureVisible(selectedRow);
      }
    }

    private void tbFilter_ActionPerformed(object sender, EventArgs e)
    {
      if (btnFilter.Checked == true)
      {
        viewBondOrders.FilterRowButtonVisible = true;
        viewBondOrders.FilterMode = FilterMode.Automatic;
      }
      else
      {
        viewBondOrders.FilterRowButtonVisible = false;
        viewBondOrders.FilterMode = FilterMode.None;
      }
    }

    private void tbDown_ActionPerformed(object sender, EventArgs e)
    {
      if (viewBondOrders.SelectedItems.Count <= 0)
      {
        return;
      }
    }

    private void tbUp_ActionPerformed(object sender, EventArgs e)
    {
      if (viewBondOrders.SelectedItems.Count <= 0)
      {
        return;
      }
    }

    private void tbShowPortfolio_ActionPerformed(object sender, EventArgs e)
    {
      if (viewBondOrders.SelectedItems.Count <= 0)
      {
        return;
      }

    }

    private void tbUpdateOrder_ActionPerformed(object sender, System.EventArgs e)
    {
      if (viewBondOrders.SelectedItems.Count <= 0)
      {
        return;
      }

      UIViewRequestEventArgs args;

      switch (Settings.CLIENT_VERSION.ToUpper()[0])
      {
        case 'W':
          args = new UIViewRequestEventArgs(ViewId.ORDER_INPUT_KSS);
          break;
        default:
          args = new UIViewRequestEventArgs(ViewId.BOND_ORDER_UPDATE);
          break;
      }

      string order_no = "";
      string validity = "";

      lib.ui.util.GridEXUtil.getSelectedRowData(viewBondOrders, "order_no", ref order_no);

      args.addArgument(Constants.PARAM_ODSLIP_ORDER_NO, order_no);
      args.addArgument(Constants.PARAM_ODSLIP_VALIDITY, validity);

      show(args);
    }

    private void tbEnqOrder_ActionPerformed(object sender, System.EventArgs e)
    {
      if (viewBondOrders.SelectedItems.Count <= 0)
      {
        return;
      }

      UIViewRequestEventArgs args;

      switch (Settings.CLIENT_VERSION.ToUpper()[0])
      {
        case 'W':
          args = new UIViewRequestEventArgs(ViewId.ORDER_INPUT_KSS);
          break;
        default:
          args = new UIViewRequestEventArgs(ViewId.BOND_ORDER_ENQUIRE);
          break;
      }

      string order_no = "";
      string validity = "";

      lib.ui.util.GridEXUtil.getSelectedRowData(viewBondOrders, "order_no", ref order_no);

      args.addArgument(Constants.PARAM_ODSLIP_ORDER_NO, order_no);
      args.addArgument(Constants.PARAM_ODSLIP_VALIDITY, validity);

      show(args);
    }

    private void tbCancelOrder_ActionPerformed(object sender, System.EventArgs e)
    {
      if (viewBondOrders.SelectedItems.Count <= 0)
      {
        return;
      }

      UIViewRequestEventArgs args;

      switch (Settings.CLIENT_VERSION.ToUpper()[0])
      {
        case 'W':
          args = new UIViewRequestEventArgs(ViewId.ORDER_INPUT_KSS);
          break;
        default:
          args = new UIViewRequestEventArgs(ViewId.BOND_ORDER_CANCEL);
          break;
      }

      string order_no = "";
      string validity = "";

      lib.ui.util.GridEXUtil.getSelectedRowData(viewBondOrders, "order_no", ref order_no);

      args.addArgument(Constants.PARAM_ODSLIP_ORDER_NO, order_no);
      args.addArgument(Constants.PARAM_ODSLIP_VALIDITY, validity);

      show(args);
    }

    private void tbProcessOrder_ActionPerformed(object sender, System.EventArgs e)
    {
      if (viewBondOrders.SelectedItems.Count <= 0)
      {
        return;
      }

      UIViewRequestEventArgs args;

      switch (Settings.CLIENT_VERSION.ToUpper()[0])
      {
        case 'W':
          args = new UIViewRequestEventArgs(ViewId.ORDER_INPUT_KSS);
          break;
        default:
          args = new UIViewRequestEventArgs(ViewId.BOND_ORDER_PROCESS);
          break;
      }

      string order_no = "";
      string validity = "";

      lib.ui.util.GridEXUtil.getSelectedRowData(viewBondOrders, "order_no", ref order_no);

      args.addArgument(Constants.PARAM_ODSLIP_ORDER_NO, order_no);
      args.addArgument(Constants.PARAM_ODSLIP_VALIDITY, validity);

      show(args);
    }

    private void tbExecOrder_ActionPerformed(object sender, System.EventArgs e)
    {
      if (viewBondOrders.SelectedItems.Count <= 0)
      {
        return;
      }

      UIViewRequestEventArgs args;
      args = new UIViewRequestEventArgs(ViewId.BOND_ORDER_EXECUTE);

      string order_no = "";
      string validity = "";

      lib.ui.util.GridEXUtil.getSelectedRowData(viewBondOrders, "order_no", ref order_no);

      args.addArgument(Constants.PARAM_ODSLIP_ORDER_NO, order_no);
      args.addArgument(Constants.PARAM_ODSLIP_VALIDITY, validity);

      show(args);
    }
  }
}

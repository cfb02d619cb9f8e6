/*
 * Shows a live, filtered grid of orders (the order journal) and lets the user act on the selected
 * rows: update, cancel, acknowledge, hold or release, execute, reject, enquire, allocate, or copy
 * an order into the order input screen. The constructor fixes the toolbar and AE context menu for
 * the journal type. initializeUI then builds the one-row settings dataset and an
 * OrderJournalFilter from it. That filter drives both the server query behind tbRefresh and the
 * grid's own filtering of streamed orders. Most actions read the grid selection and send each
 * order to the trading engine or order flow manager one at a time, collecting failures into a
 * single error message. Settings round-trip as XML through getMiscSettings and setMiscSettings,
 * and optional order-allocation broadcasts are merged straight into the grid's table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.util;
using lib.info;
using lib.ui.util;
using lib.ui;
using lib.ui.form;
using lib.ui.control;
using lib.ui.appform;
using lib.streaming;
using lib.events;
using lib.data;
using lib.exception;
using lib.service;
using obmeno.control;
using obmeno.info;
using obmeno.order;
using obmeno.pricefeed;
using obmeno.streaming;

namespace obmeno.ui
{
  using Library = lib.util.Library;
  using System.Globalization;

  /// <summary>
  /// Adds journal actions, settings and shortcut handling on top of ViewOrderBook2, whose viewOrder
  /// grid, customTaskActions and performTask it uses throughout.
  /// </summary>
  public class ViewOrderJournal2 : obmeno.ui.ViewOrderBook2
  {
    #region Constructor
    private UITaskAction tbUpdate;
    private UITaskAction tbCancel;
    private UITaskAction tbRefresh;
    private System.ComponentModel.IContainer components;
    private UITaskAction tbAcknowledge;
    private UITaskAction tbSetting;
    private UITaskAction tbEnquiry;
    private UITaskAction tbFullyExec;
    private UITaskAction tbPartialExec;
    /// <summary>
    /// Either "AE", "DEALER" or null (from the parameterless constructor); only "AE" gets the mnu
    /// context menu items that viewOrder_OrderContextMenuPopup edits.
    /// </summary>
    private string journalType;
    /// <summary>
    /// Created in initializeUI and shared by tbRefresh (server query), viewOrder (grid filter) and
    /// isJournalOrder, so a settings change must reach it through setSettingEffective.
    /// </summary>
    private obmeno.streaming.OrderJournalFilter journalFilter;
    private UITaskAction tbReleaseHold;
    private OrderInputShortcutKeys_59KeyMode1 key59 = new OrderInputShortcutKeys_59KeyMode1();
    private UITaskAction uiTaskAction1;
    private UITaskAction uiTaskAction2;
    private UITaskAction tbReject;
    private UITaskAction tbClientInfo;
    private UITaskAction tbFilter;
    /// <summary>
    /// Holds exactly one setting row once initializeUI has run; setSettingEffective,
    /// viewOrder_OrderReceived and getMiscSettings all read or write row 0.
    /// </summary>
    private DSOrderJournalSetting dsOrderJournalSetting;
    private ViewOrders2.OrderContextMenuItem mnuCancelOrder;
    private ViewOrders2.OrderContextMenuItem mnuUpdateOrder;
    private ViewOrders2.OrderContextMenuItem mnuAckOrder;
    private ViewOrders2.OrderContextMenuItem mnuReleaseHoldOrder;
    private ViewOrders2.OrderContextMenuItem mnuEnquireOrder;
    private ViewOrders2.OrderContextMenuItem mnuClientInfo;
    private ViewOrders2.OrderContextMenuItem mnuSetting;
    private ViewOrders2.OrderContextMenuItem mnuOrderAlloc;
    private ViewOrderCancel viewOrderCancel;
    /// <summary>
    /// Static, so every journal instance and the static updateLastOrder reuse one update dialog,
    /// recreated only after it has been disposed.
    /// </summary>
    private static ViewOrderUpdate viewOrderUpdate;
    private UITaskAction tbReleasePro;
    private UITaskAction tbInputSameOrder;
    private UITaskAction uiTaskAction3;
    private UITaskAction tbUp;
    private UITaskAction uiTaskAction4;
    private UITaskAction tbDown;
    private ViewOrderUpdateMulti viewOrderUpdateMulti;
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    private UITaskAction uiTaskAction5;
    private UITaskAction tbPrint;
    /// <summary>
    /// Keys are order_id strings of rows the user hid; tbRefresh reapplies hidden = "Y" from it
    /// because each refresh replaces the whole table.
    /// </summary>
    private Hashtable hideOrderList = new Hashtable();
    /// <summary>
    /// Lazily created by getOrderInput as a fallback order input view when no ViewOrderInput is
    /// found in the form group; it is never shown here.
    /// </summary>
    private ViewOrderInput l_order_view;
    /// <summary>
    /// Bound to the main form's socket connector in init; it receives allocation messages only when
    /// the constructor gives it a filter.
    /// </summary>
    private BroadcastReceiver orderAllocBroadcastReceiver;

    /// <summary>
    /// Leaves journalType null, so no context menu items are added and the popup handler does
    /// nothing.
    /// </summary>
    public ViewOrderJournal2()
    {
      InitializeComponent();
      init();
    }

    /// <summary>
    /// init runs before journalType is set, so init must not depend on the journal type.
    /// </summary>
    public ViewOrderJournal2(string a_journal_type)
    {
      InitializeComponent();
      init();

      // Any value other than "AE" or "DEALER" keeps every toolbar button and adds no context menu
      // items.
      journalType = a_journal_type;
      if (journalType == "AE")
      {
        // hide toolbar buttons
        tbFullyExec.visible = false;
        tbPartialExec.visible = false;
        tbReleasePro.visible = false;
        tbReject.visible = false;

        // funcOrder gives each item, separators included, the next position, so the menu shows
        // items in the order of these calls.
        int funcOrder = 0;

        // show menus
        mnuCancelOrder = viewOrder.addContextMenuFunction("Cancel", @"=Btn.CancelOrder", tbCancel.shortCutKey, funcOrder++);
        viewOrder.addContextMenuFunction(null, "-", Keys.None, funcOrder++);
        viewOrder.addContextMenuFunction(null, "-", Keys.None, funcOrder++);

        mnuUpdateOrder = viewOrder.addContextMenuFunction("Update", @"=Btn.UpdateOrder", tbUpdate.shortCutKey, funcOrder++);
        viewOrder.addContextMenuFunction(null, "-", Keys.None, funcOrder++);
        viewOrder.addContextMenuFunction(null, "-", Keys.None, funcOrder++);

        if (!MTSClientInfo.isLiteVersion)
        {
          // The same empty/non-empty test on AEOrderJournalOrderAllocation picks the function id
          // in viewOrder_OrderContextMenuPopup and performOrderAlloc. All three must stay in step.
          if (Library.isEmpty(MTSClientInfo.CurrentFeature.AEOrderJournalOrderAllocation))
            mnuOrderAlloc = viewOrder.addContextMenuFunction("OrderAlloc", @"=Func.MTS.OrderAlloc", Keys.None, funcOrder++);
          else
            mnuOrderAlloc = viewOrder.addContextMenuFunction("OrderAlloc", @"=Func.MTS.OrderAllocAE", Keys.None, funcOrder++);
          viewOrder.addContextMenuFunction(null, "-", Keys.None, funcOrder++);
          viewOrder.addContextMenuFunction(null, "-", Keys.None, funcOrder++);
        }

        // Ack and ReleaseHold sit next to each other with no separator between them, unlike the
        // other groups.
        mnuAckOrder = viewOrder.addContextMenuFunction("Ack", @"=Btn.AcknowledgeOrder", tbAcknowledge.shortCutKey, funcOrder++);
        mnuReleaseHoldOrder = viewOrder.addContextMenuFunction("ReleaseHold", @"=Btn.HoldReleaseOrder", tbReleaseHold.shortCutKey, funcOrder++);
        viewOrder.addContextMenuFunction(null, "-", Keys.None, funcOrder++);

        mnuEnquireOrder = viewOrder.addContextMenuFunction("Enquire", @"=Btn.EnquireOrder", tbEnquiry.shortCutKey, funcOrder++);
        mnuClientInfo = viewOrder.addContextMenuFunction("ClientInfo", @"=Msg.ShowPortfolio", tbClientInfo.shortCutKey, funcOrder++);
        mnuSetting = viewOrder.addContextMenuFunction("Setting", @"=Btn.OrderJournalSetting", tbSetting.shortCutKey, funcOrder++);
        viewOrder.addContextMenuFunction(null, "-", Keys.None, funcOrder++);
      }
      else if (a_journal_type == "DEALER")
      {
        // The dealer journal keeps execution, release-processing and reject buttons but hides the
        // order-changing ones, and its menu has only Enquire and Setting.
        tbClientInfo.visible = false;

        tbAcknowledge.visible = false;
        tbCancel.visible = false;
        tbUpdate.visible = false;
        tbReleaseHold.visible = false;
        tbInputSameOrder.visible = false;

        int funcOrder = 0;

        // show menus
        mnuEnquireOrder = viewOrder.addContextMenuFunction("Enquire", @"=Btn.EnquireOrder", tbEnquiry.shortCutKey, funcOrder++);
        mnuSetting = viewOrder.addContextMenuFunction("Setting", @"=Btn.OrderJournalSetting", tbSetting.shortCutKey, funcOrder++);
        viewOrder.addContextMenuFunction(null, "-", Keys.None, funcOrder++);
      }

      // Without this filter the receiver gets none of the allocation messages that
      // orderAllocBroadcastReceiver_MessageReceived merges into the grid.
      if(MTSClientInfo.CurrentFeature.EnableOrderJournalOrderAllocMessage)
      {
        orderAllocBroadcastReceiver.setFilter(new obmeno.streaming.OrderAllocationMessageFilter());
      }
    }
    #endregion

    #region Method
    /// <summary>
    /// Called from both constructors right after InitializeComponent, because the grid and the
    /// receiver it configures are created there.
    /// </summary>
    private void init()
    {

      // The column list is one comma-separated string; columns not named here start hidden.
      viewOrder.setColumnsVisible("order_status, cr_action_code, order_no, client_acc_code, bs_flag, product_code, order_type, price, ccy, qty, exec_qty, outstand_qty, reject_qty, create_user, create_time");

      // Requires UIMainForm.activeMainForm to exist when the view is constructed, and casts its
      // receiver to SocketConnector to open the connection at once.
      orderAllocBroadcastReceiver.socketReceiver = UIMainForm.activeMainForm.socketConnector;
      ((SocketConnector)orderAllocBroadcastReceiver.socketReceiver).ensureConnected();
    }

    /// <summary>
    /// Order matters: column defaults, then the single setting row, then the filter, then
    /// setSettingEffective, then managed AE and client account lists, and only then is the filter
    /// handed to the grid.
    /// </summary>
    public override void initializeUI()
    {
      base.initializeUI();

      OrderInputShortcutKeys shortcutKeys = MTSClientInfo.getOrderInputShortcutKeys();
      // These DefaultValues must be set before NewsettingRow below, because a new row takes its
      // values from the column defaults at creation time.
      dsOrderJournalSetting.setting.Columns["order_update_key_code"].DefaultValue = Library.keyCodeToText(shortcutKeys.OrderUpdate);
      dsOrderJournalSetting.setting.Columns["order_cancel_key_code"].DefaultValue = Library.keyCodeToText(shortcutKeys.OrderCancel);
      dsOrderJournalSetting.setting.Columns["order_hold_rel_key_code"].DefaultValue = Library.keyCodeToText(Keys.F7);
      dsOrderJournalSetting.setting.Columns["order_ack_key_code"].DefaultValue = Library.keyCodeToText(Keys.F8);
      dsOrderJournalSetting.setting.Columns["user"].DefaultValue = ClientInfo.CurrentLogonUser;
      dsOrderJournalSetting.setting.Columns["hide_reject_reason"].DefaultValue = "N";
      dsOrderJournalSetting.setting.Columns["play_sound"].DefaultValue = "N";
      dsOrderJournalSetting.setting.Columns["activate_window"].DefaultValue = "N";
      dsOrderJournalSetting.setting.Columns["acknowledge_flag"].DefaultValue = OrderJournal_AcknowledgeFlag.NotAcknowledged;
      dsOrderJournalSetting.setting.Columns["bs_flag"].DefaultValue = OrderJournal_BSFlag.All;

      if (MTSClientInfo.CurrentFeature.ShowSelfOrderJournalOrders)
        dsOrderJournalSetting.setting.Columns["create_user"].DefaultValue = ClientInfo.CurrentLogonUser;

      dsOrderJournalSetting.setting.Columns[OrderStatus.Cancelled].DefaultValue = "Y";
      dsOrderJournalSetting.setting.Columns[OrderStatus.FullyExec].DefaultValue = "Y";
      dsOrderJournalSetting.setting.Columns[OrderStatus.New].DefaultValue = "Y";
      dsOrderJournalSetting.setting.Columns[OrderStatus.PartialExec].DefaultValue = "Y";
      dsOrderJournalSetting.setting.Columns[OrderStatus.Processing].DefaultValue = "Y";
      dsOrderJournalSetting.setting.Columns[OrderStatus.Queued].DefaultValue = "Y";
      dsOrderJournalSetting.setting.Columns[OrderStatus.Rejected].DefaultValue = "Y";
      dsOrderJournalSetting.setting.Columns[OrderStatus.WaitForApprove].DefaultValue = "Y";

      // NewsettingRow picks up the defaults set above; AcceptChanges leaves the row unchanged so
      // later merges and clears start from a clean state.
      dsOrderJournalSetting.setting.AddsettingRow(dsOrderJournalSetting.setting.NewsettingRow());
      dsOrderJournalSetting.AcceptChanges();

      // The filter must exist before setSettingEffective, which calls journalFilter.setSetting
      // first.
      journalFilter = new obmeno.streaming.OrderJournalFilter();
      setSettingEffective();
      journalFilter.setManagedAE(MTSClientInfo.getManagedAE());
      journalFilter.setManagedCacc(MTSClientInfo.getManagedCacc());
      viewOrder.setFilter(journalFilter);

      // The grid's KeyDown goes to the same handler as the form's FormKeyDown, so journal
      // shortcuts also work while the grid has focus.
      viewOrder.grid.KeyDown += new KeyEventHandler(this.ViewOrderJournal_FormKeyDown);

      // These menus fire when the user picks a price or quantity from the right-click menus opened
      // in viewOrder_RowClick.
      viewOrder.contextMenuPrice.ActionPerformed += new StateEventHandler(contextMenuPrice_ActionPerformed);
      viewOrder.contextMenuQty.ActionPerformed += new StateEventHandler(contextMenuQty_ActionPerformed);

      // "Y" or "A" shows the pin buttons. Only "Y" makes a selection change release the pin
      // (viewOrder_SelectedRowChanged), so under "A" a pin survives clicking other rows.
      bool isShowUpAndDownButton = MTSClientInfo.CurrentFeature.ShowAllButtonsInOrderJournal == "Y" ||
        MTSClientInfo.CurrentFeature.ShowAllButtonsInOrderJournal == "A";
      // Both pin buttons share one visibility flag because pressing one releases the other
      // (tbUp_ActionPerformed, tbDown_ActionPerformed).
      tbDown.visible = isShowUpAndDownButton;
      tbUp.visible = isShowUpAndDownButton;

      // tbPrint's visibility is switched here by a feature flag only; its handler is not attached
      // in InitializeComponent.
      tbPrint.visible = MTSClientInfo.CurrentFeature.EnableAEOrderJournalPrint;
    }

    //for setting effective
    #region setSettingEffective
    private void setSettingEffective()
    {
      // Hands the whole dataset to the filter before reading row 0, so the filter sees the current
      // settings even when the table has no rows.
      journalFilter.setSetting(dsOrderJournalSetting);
      // With no setting row, the toolbar and shortcut keys are left as they are and the sort order
      // becomes a one-element array holding null.
      if (dsOrderJournalSetting.setting.Rows.Count > 0)
      {
        DataRow r = dsOrderJournalSetting.setting.Rows[0];
        // FindForm returns null while the view is not yet on a form, as during initializeUI, so
        // toolbar visibility is applied only on later calls.
        UIFunctionForm form = (UIFunctionForm)FindForm();
        if (form != null)
        {
          debugOut("set toolbar visible = " + (r["hide_toolbar"].ToString() != "Y"));
          form.setToolbarVisible(r["hide_toolbar"].ToString() != "Y");
        }

        // Each shortcut is overridden only when its column is non-empty; an empty value keeps the
        // key set in InitializeComponent (F5, F4, F7, F8).
        if (!Library.isEmpty(r["order_update_key_code"]))
          tbUpdate.shortCutKeyCode = Library.keyTextToCode(r["order_update_key_code"].ToString());

        if (!Library.isEmpty(r["order_cancel_key_code"]))
          tbCancel.shortCutKeyCode = Library.keyTextToCode(r["order_cancel_key_code"].ToString());

        if (!Library.isEmpty(r["order_hold_rel_key_code"]))
          tbReleaseHold.shortCutKeyCode = Library.keyTextToCode(r["order_hold_rel_key_code"].ToString());

        if (!Library.isEmpty(r["order_ack_key_code"]))
          tbAcknowledge.shortCutKeyCode = Library.keyTextToCode(r["order_ack_key_code"].ToString());

        // Must run after the four assignments so the base view registers the new keys.
        base.resetTaskShortcutKeys();

        // Up to five sort columns are taken from sort1 to sort5, in priority order.
        viewOrder.setSortOrder(r["sort1"].ToString(), r["sort2"].ToString(), r["sort3"].ToString(),
          r["sort4"].ToString(), r["sort5"].ToString());
      }
      else
        viewOrder.setSortOrder(new string[1]);
    }
    #endregion

    /// <summary>
    /// Disposes the container that owns the task actions and the broadcast receiver, then lets the
    /// base view dispose the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Creates every task action and the settings dataset and wires the grid, toolbar, receiver and
    /// form events to the handlers in this class; customTaskActions.actions is filled in toolbar
    /// order, with the disabled uiTaskAction items placed between groups of buttons.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderJournal));
      this.tbUpdate = new lib.ui.form.UITaskAction(this.components);
      this.tbCancel = new lib.ui.form.UITaskAction(this.components);
      this.tbRefresh = new lib.ui.form.UITaskAction(this.components);
      this.tbAcknowledge = new lib.ui.form.UITaskAction(this.components);
      this.tbSetting = new lib.ui.form.UITaskAction(this.components);
      this.tbEnquiry = new lib.ui.form.UITaskAction(this.components);
      this.tbFullyExec = new lib.ui.form.UITaskAction(this.components);
      this.tbPartialExec = new lib.ui.form.UITaskAction(this.components);
      this.tbReleasePro = new lib.ui.form.UITaskAction(this.components);
      this.dsOrderJournalSetting = new obmeno.order.DSOrderJournalSetting();
      this.tbReleaseHold = new lib.ui.form.UITaskAction(this.components);
      this.uiTaskAction1 = new lib.ui.form.UITaskAction(this.components);
      this.uiTaskAction2 = new lib.ui.form.UITaskAction(this.components);
      this.tbReject = new lib.ui.form.UITaskAction(this.components);
      this.tbClientInfo = new lib.ui.form.UITaskAction(this.components);
      this.tbFilter = new lib.ui.form.UITaskAction(this.components);
      this.tbInputSameOrder = new lib.ui.form.UITaskAction(this.components);
      this.uiTaskAction3 = new lib.ui.form.UITaskAction(this.components);
      this.tbUp = new lib.ui.form.UITaskAction(this.components);
      this.uiTaskAction4 = new lib.ui.form.UITaskAction(this.components);
      this.tbDown = new lib.ui.form.UITaskAction(this.components);
      this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
      this.uiTaskAction5 = new lib.ui.form.UITaskAction(this.components);
      this.tbPrint = new lib.ui.form.UITaskAction(this.components);
      this.orderAllocBroadcastReceiver = new lib.streaming.BroadcastReceiver(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.dsOrderJournalSetting)).BeginInit();
      this.SuspendLayout();
      // 
      // viewOrder
      // 
      this.viewOrder.OrderUpdated += new ViewOrders2.OrderEventHandler(this.viewOrder_OrderUpdated);
      this.viewOrder.OrderReceived += new ViewOrders2.OrderEventHandler(this.viewOrder_OrderReceived);
      this.viewOrder.OrderContextMenuFunctionClicked += new ViewOrders2.OrderContextMenuFunctionEventHandler(this.viewOrder_OrderContextMenuFunctionClicked);
      this.viewOrder.RowClick += new System.Windows.Forms.MouseEventHandler(this.viewOrder_RowClick);
      this.viewOrder.OrderContextMenuPopup += new System.EventHandler(this.viewOrder_OrderContextMenuPopup);
      this.viewOrder.ActionSettleClick += new System.EventHandler(this.viewOrder_ActionSettleClick);
      this.viewOrder.SelectedRowChanged += new System.EventHandler(this.viewOrder_SelectedRowChanged);
      // 
      // customTaskActions.actions
      // 
      this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.tbRefresh,
            this.tbSetting,
            this.tbEnquiry,
            this.tbUpdate,
            this.tbCancel,
            this.tbAcknowledge,
            this.tbReleaseHold,
            this.tbClientInfo,
            this.tbFilter,
            this.tbInputSameOrder,
            this.tbFullyExec,
            this.tbPartialExec,
            this.uiTaskAction1,
            this.tbReleasePro,
            this.uiTaskAction2,
            this.tbReject,
            this.uiTaskAction3,
            this.tbUp,
            this.uiTaskAction4,
            this.tbDown,
            this.uiTaskAction5,
            this.tbPrint});
      // 
      // tbUpdate
      // 
      this.tbUpdate.imageName = "edit1.ico";
      this.tbUpdate.shortCutKeyCode = System.Windows.Forms.Keys.F5;
      this.tbUpdate.toolTipText = "=Btn.UpdateOrder";
      this.tbUpdate.ActionPerformed += new System.EventHandler(this.tbUpdate_ActionPerformed);
      // 
      // tbCancel
      // 
      this.tbCancel.imageName = "cancel.ico";
      this.tbCancel.shortCutKeyCode = System.Windows.Forms.Keys.F4;
      this.tbCancel.toolTipText = "=Btn.CancelOrder";
      this.tbCancel.ActionPerformed += new System.EventHandler(this.tbCancel_ActionPerformed);
      // 
      // tbRefresh
      // 
      this.tbRefresh.imageName = "search.ico";
      this.tbRefresh.toolTipText = "=Btn.Refresh";
      this.tbRefresh.ActionPerformed += new System.EventHandler(this.tbRefresh_ActionPerformed);
      // 
      // tbAcknowledge
      // 
      this.tbAcknowledge.imageName = "out.ico";
      this.tbAcknowledge.shortCutKeyCode = System.Windows.Forms.Keys.F8;
      this.tbAcknowledge.toolTipText = "=Btn.AcknowledgeOrder";
      this.tbAcknowledge.ActionPerformed += new System.EventHandler(this.tbAcknowledge_ActionPerformed);
      // 
      // tbSetting
      // 
      this.tbSetting.imageName = "setup.ico";
      this.tbSetting.toolTipText = "=Btn.OrderJournalSetting";
      this.tbSetting.ActionPerformed += new System.EventHandler(this.tbSetting_ActionPerformed);
      // 
      // tbEnquiry
      // 
      this.tbEnquiry.imageName = "book.ico";
      this.tbEnquiry.toolTipText = "=Btn.EnquireOrder";
      this.tbEnquiry.ActionPerformed += new System.EventHandler(this.tbEnquiry_ActionPerformed);
      // 
      // tbFullyExec
      // 
      this.tbFullyExec.imageName = "ok.ico";
      this.tbFullyExec.toolTipText = "=Btn.FEXOrder";
      this.tbFullyExec.ActionPerformed += new System.EventHandler(this.tbFullyExec_ActionPerformed);
      // 
      // tbPartialExec
      // 
      this.tbPartialExec.imageName = "pex.ico";
      this.tbPartialExec.shortCutKeyCode = System.Windows.Forms.Keys.F6;
      this.tbPartialExec.toolTipText = "=Btn.PEXOrder";
      this.tbPartialExec.ActionPerformed += new System.EventHandler(this.tbPartialExec_ActionPerformed);
      // 
      // tbReleasePro
      // 
      this.tbReleasePro.imageName = "eject.ico";
      this.tbReleasePro.toolTipText = "=Btn.ReleaseProcessingOrder";
      this.tbReleasePro.ActionPerformed += new System.EventHandler(this.tbReleasePro_ActionPerformed);
      // 
      // dsOrderJournalSetting
      // 
      this.dsOrderJournalSetting.DataSetName = "DSOrderJournalSetting";
      this.dsOrderJournalSetting.Locale = new System.Globalization.CultureInfo("en-US");
      this.dsOrderJournalSetting.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // tbReleaseHold
      // 
      this.tbReleaseHold.imageName = "eject.ico";
      this.tbReleaseHold.shortCutKeyCode = System.Windows.Forms.Keys.F7;
      this.tbReleaseHold.toolTipText = "=Btn.HoldReleaseOrder";
      this.tbReleaseHold.ActionPerformed += new System.EventHandler(this.tbReleaseHold_ActionPerformed);
      // 
      // uiTaskAction1
      // 
      this.uiTaskAction1.enabled = false;
      // 
      // uiTaskAction2
      // 
      this.uiTaskAction2.enabled = false;
      // 
      // tbReject
      // 
      this.tbReject.imageName = "stop.ico";
      this.tbReject.toolTipText = "=Btn.Reject";
      this.tbReject.ActionPerformed += new System.EventHandler(this.tbReject_ActionPerformed);
      // 
      // tbClientInfo
      // 
      this.tbClientInfo.imageName = "user.ico";
      this.tbClientInfo.toolTipText = "=Msg.ShowPortfolio";
      this.tbClientInfo.ActionPerformed += new System.EventHandler(this.tbClientInfo_ActionPerformed);
      // 
      // tbFilter
      // 
      this.tbFilter.imageName = "find1.ico";
      this.tbFilter.toolTipText = "=Btn.FilterOrder";
      this.tbFilter.ActionPerformed += new System.EventHandler(this.tbFilter_ActionPerformed);
      // 
      // tbInputSameOrder
      // 
      this.tbInputSameOrder.imageName = "copy.ico";
      this.tbInputSameOrder.toolTipText = "=Btn.InputSameOrder";
      this.tbInputSameOrder.ActionPerformed += new System.EventHandler(this.tbInputSameOrder_ActionPerformed);
      // 
      // uiTaskAction3
      // 
      this.uiTaskAction3.enabled = false;
      // 
      // tbUp
      // 
      this.tbUp.imageName = "up.ico";
      this.tbUp.toolTipText = "=Btn.AlwaysShowTop";
      this.tbUp.ActionPerformed += new System.EventHandler(this.tbUp_ActionPerformed);
      // 
      // uiTaskAction4
      // 
      this.uiTaskAction4.enabled = false;
      // 
      // tbDown
      // 
      this.tbDown.imageName = "down.ico";
      this.tbDown.toolTipText = "=Btn.AlwaysShowBottom";
      this.tbDown.ActionPerformed += new System.EventHandler(this.tbDown_ActionPerformed);
      // 
      // printPreviewDialog1
      // 
      this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
      this.printPreviewDialog1.Enabled = true;
      this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
      this.printPreviewDialog1.Name = "printPreviewDialog1";
      this.printPreviewDialog1.Visible = false;
      // 
      // uiTaskAction5
      // 
      this.uiTaskAction5.enabled = false;
      // 
      // tbPrint
      // 
      this.tbPrint.imageName = "print.ico";
      this.tbPrint.toolTipText = "=Btn.Print";
      // 
      // orderAllocBroadcastReceiver
      // 
      this.orderAllocBroadcastReceiver.MessageReceived += new lib.streaming.BroadcastReceiverEventHandler(this.orderAllocBroadcastReceiver_MessageReceived);
      // 
      // ViewOrderJournal
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "ViewOrderJournal";
      this.FormKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ViewOrderJournal_FormKeyPress);
      this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderJournal_FormKeyDown);
      this.MdiFormActivate += new System.EventHandler(this.ViewOrderJournal_MdiFormActivate);
      ((System.ComponentModel.ISupportInitialize)(this.dsOrderJournalSetting)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    //for debug
    private void debugOut(object a_msg, params object[] a_param)
    {
      Library.debugOut(this, a_msg, a_param);
    }

    /// <summary>
    /// Static, so order input shortcuts can open the update dialog without a journal instance; it
    /// acts on the first row returned for the logged-on user.
    /// </summary>
    public static void updateLastOrder(bool a_focus_qty, Keys a_update_key)
    {
      //getLastOrder
      ParameterRow pr2 = new ParameterRow();
      pr2.addParameter("user_code", lib.info.ClientInfo.CurrentLogonUser);
      // The query name and the user_code parameter are the only inputs; which orders come back,
      // and in what order, is decided by the query.
      DataTable dtOrder = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderJournal.GetOSOrder",
        pr2, null);

      // When the query returns no rows nothing is opened and no error is raised.
      if (dtOrder.Rows.Count > 0)
      {
        DataRow drOrder = dtOrder.Rows[0];

        // The shared static dialog is rebuilt only after disposal, so an open dialog is refilled
        // rather than duplicated.
        if (UILib.isDisposedView(viewOrderUpdate))
          viewOrderUpdate = new ViewOrderUpdate();

        // Passing -1 for both price and quantity means the dialog keeps the order's own values.
        ViewOrderJournal2.openUpdateOrderScreen(viewOrderUpdate, drOrder, a_focus_qty, -1, -1, false, a_update_key);
      }
    }

    /// <summary>
    /// -1 means "no preset" for a_new_price and a_new_qty, so a real value of -1 cannot be preset.
    /// For example, (price 10.5, qty -1) calls setNewPrice(10.5) and leaves the quantity alone.
    /// </summary>
    static void openUpdateOrderScreen(ViewOrderUpdate a_view, DataRow a_row,
      bool a_focus_qty, decimal a_new_price, decimal a_new_qty, bool a_update_adv_setting, Keys a_update_key)
    {
      if (a_view != null && a_row != null)
      {
        // fill in data and open view
        DSOrders ds = new DSOrders();
        // The selected row is copied into a new row of a fresh DSOrders, so the dialog gets a row
        // in its own table and not the grid's row; AcceptChanges marks it unchanged.
        DataRow order = ds.orders.NewRow();
        lib.util.Library.copyDataRow(a_row, order);
        ds.orders.Rows.Add(order);
        ds.AcceptChanges();

        a_view.setOrder(ds);

        if (a_new_price != -1)
          a_view.setNewPrice(a_new_price);
        if (a_new_qty != -1)
          a_view.setNewQty(a_new_qty);

        a_view.focusQty = a_focus_qty;
        a_view.updateAdvSettingWhenOpen = a_update_adv_setting;
        a_view.setUpdateShortcutKey(a_update_key);
        UILib.showSingleDialog(a_view);
      }
    }

    /// <summary>
    /// Instance overload used by the toolbar, double-click, context menus and keys; it picks the
    /// multi-order or single-order dialog from the current selection.
    /// </summary>
    void openUpdateOrderScreen(bool a_focus_qty, decimal a_new_price, decimal a_new_qty, bool a_update_adv_setting)
    {
      // The access check runs before the selection is read, so it applies even when nothing is
      // selected.
      UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
      IList<DataRow> rows = viewOrder.grid.getSelectedRows();
      DataRow row = viewOrder.grid.getSelectedRow();

      // Both conditions are needed for the multi dialog. For example, 3 selected rows with
      // allow_multi_order_update "N" fall through to the single-row branch and edit only
      // getSelectedRow.
      if (rows.Count > 1 && MTSClientInfo.systemSetting()["allow_multi_order_update"].ToString() == "Y")
      {
        if (row != null)
        {
          decimal Price = Library.toDecimal(row["price"]);
        }

        // The multi dialog is opened without being given the selected rows here.
        if (UILib.isDisposedView(viewOrderUpdateMulti))
          viewOrderUpdateMulti = new ViewOrderUpdateMulti();

        UILib.showSingleDialog(viewOrderUpdateMulti);
      }
      else if (row != null)
      {
        // Same reuse rule as updateLastOrder: the static dialog is only replaced once disposed.
        if (UILib.isDisposedView(viewOrderUpdate))
          viewOrderUpdate = new ViewOrderUpdate();

        openUpdateOrderScreen(viewOrderUpdate, row, a_focus_qty, a_new_price, a_new_qty, a_update_adv_setting, tbUpdate.shortCutKey);

      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    /// <summary>
    /// The plain toolbar update opens with no preset values and focus away from quantity; the Shift
    /// variant in ViewOrderJournal_FormKeyDown focuses quantity.
    /// </summary>
    private void tbUpdate_ActionPerformed(object sender, System.EventArgs e)
    {
      openUpdateOrderScreen(false, -1, -1, false);
    }

    /// <summary>
    /// With several rows and multi-cancel allowed, each order is cancelled directly after one
    /// confirmation; otherwise only the focused row goes through ViewOrderCancel.
    /// </summary>
    private void tbCancel_ActionPerformed(object sender, System.EventArgs e)
    {
      UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
      IList<DataRow> rows = viewOrder.grid.getSelectedRows();

      // If multi-cancel is not allowed, a multi-row selection still cancels only the single
      // selected row.
      if (rows.Count > 1 && MTSClientInfo.systemSetting()["allow_multi_order_cancel"].ToString() == "Y")
      {
        if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.CancelOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          string errorMessage = "";
          string orderNo;

          // Each order is cancelled in its own try, so one failure is recorded and the remaining
          // orders are still sent.
          foreach (DataRow row in rows)
          {
            orderNo = row["order_no"].ToString();

            try
            {
              ITradingEngine trading = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
              OrderCancelInfo info = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
              info.order_id = row["order_id"].ToString();
              trading.cancelOrder(info);
            }
            catch (Exception ex)
            {
              errorMessage += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
            }
          }

          // Under IgnoreCancelOrderMessage the collected errors only go to the debug log and the
          // user sees nothing.
          if (!Library.isEmpty(errorMessage))
          {
            if (MTSClientInfo.CurrentFeature.IgnoreCancelOrderMessage)
              debugOut("cancel error = " + errorMessage);
            else
              ClientLib.showError(this, errorMessage);
          }
        }
      }
      else
      {
        // The single-row path fills the cancel view the same way openUpdateOrderScreen fills the
        // update view.
        DataRow row = viewOrder.grid.getSelectedRow();

        if (row != null)
        {
          try
          {
            if (UILib.isDisposedView(viewOrderCancel))
              viewOrderCancel = new ViewOrderCancel();

            DSOrders ds = new DSOrders();
            DataRow order = ds.orders.NewRow();
            lib.util.Library.copyDataRow(row, order);
            ds.orders.Rows.Add(order);
            ds.AcceptChanges();

            viewOrderCancel.setOrder(ds);

            viewOrderCancel.setUpdateShortcutKey(tbCancel.shortCutKey);

            // When the user setting confirm_cancel_order is off, the order is cancelled at once
            // without showing the dialog.
            if (MTSClientInfo.getUserInfoSetting("confirm_cancel_order"))
              UILib.showSingleDialog(viewOrderCancel);
            else
              viewOrderCancel.cancelOrder();
          }
          catch (Exception ex)
          {
            // Errors are either handled here or rethrown to the caller, depending on
            // IgnoreCancelOrderMessage.
            if (MTSClientInfo.CurrentFeature.IgnoreCancelOrderMessage)
              Library.errHandle(this, ex);
            else
              throw;
          }
        }
        else
          throw new AppException("Error.OrderNotFound");
      }
    }

    /// <summary>
    /// Replaces the grid's whole table with the server's result for the current journalFilter, so
    /// the grid only reflects filter changes after this runs.
    /// </summary>
    private void tbRefresh_ActionPerformed(object sender, System.EventArgs e)
    {
      ITradingEngine trading = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
      DataTable journalOrders = trading.getOrderJournalOrders(journalFilter);

      // Hidden marks live only on the client, so they are copied back from hideOrderList onto the
      // fresh rows; ids no longer returned stay in the list.
      if (MTSClientInfo.CurrentFeature.EnableOrderJournalHideOrder)
      {
        foreach (DataRow row in journalOrders.Rows)
        {
          if (hideOrderList[Library.toString(row["order_id"])] != null)
            row["hidden"] = "Y";
        }
      }
      viewOrder.dataTable = journalOrders;
    }

    private void tbAcknowledge_ActionPerformed(object sender, System.EventArgs e)
    {
      this.acknowledgeOrder();
    }

    /// <summary>
    /// Also handed to the allocation dialog as its acknowledge callback (performOrderAlloc). It always acts on
    /// the journal's current selection.
    /// </summary>
    void acknowledgeOrder()
    {
      // Also used as the allocation dialog's callback, so it acts on the journal's current
      // selection at the time it is called.
      IList<DataRow> rows = viewOrder.grid.getSelectedRows();

      if (rows.Count > 0)
      {
        string errorMessage = "";
        string orderNo;

        foreach (DataRow row in rows)
        {
          orderNo = row["order_no"].ToString();
          try
          {
            ITradingEngine trading = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
            trading.acknowledgeOrder(row["order_id"].ToString());
          }
          catch (Exception ex)
          {
            // A failure is reported through errHandle and also added to the summary shown after
            // the loop, and the loop goes on with the next order.
            Library.errHandle(this, ex);
            errorMessage += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
          }
        }

        if (!Library.isEmpty(errorMessage))
          ClientLib.showError(this, errorMessage);
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    /// <summary>
    /// The dialog edits the shared dataset; only OK replaces the settings, so Cancel leaves the
    /// filter and grid untouched.
    /// </summary>
    private void tbSetting_ActionPerformed(object sender, System.EventArgs e)
    {
      ViewOrderJournalSetting view = new ViewOrderJournalSetting();
      view.setDataSet(dsOrderJournalSetting);
      if (view.ShowDialog(ClientLib.findForm(this)) == System.Windows.Forms.DialogResult.OK)
      {
        Cursor.Current = Cursors.WaitCursor;

        // Clear then Merge replaces the rows with the dialog's copy, and AcceptChanges leaves them
        // unchanged.
        dsOrderJournalSetting.Clear();
        dsOrderJournalSetting.Merge(view.getDataSet());
        dsOrderJournalSetting.AcceptChanges();

        // The settings are applied before the refresh so the server query already uses the new
        // filter.
        this.setSettingEffective();
        this.performTask(this.tbRefresh);

        // Hands the filter to the grid again so rows the grid already holds are filtered by the
        // new settings.
        viewOrder.setFilter(journalFilter);
      }
    }

    private void tbEnquiry_ActionPerformed(object sender, System.EventArgs e)
    {
      DataRow row = viewOrder.grid.getSelectedRow();

      if (row != null)
      {
        // The enquiry view comes from the main form's function objects and is shown modally over
        // this form, for the selected row's order_id only.
        ViewOrderEnquiry viewOrderEnquiry = (ViewOrderEnquiry)UIMainForm.activeMainForm.getFunctionObject("MTS.OrderEnquiry");

        viewOrderEnquiry.retrieveOrderById(row["order_id"].ToString());
        UIForm form = UIFunctionForm.createDialog(viewOrderEnquiry);
        form.ShowDialog(ClientLib.findForm(this));
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    private void tbPartialExec_ActionPerformed(object sender, System.EventArgs e)
    {
      DataRow row = viewOrder.grid.getSelectedRow();

      if (row != null)
      {
        // Partial execution acts on one row only and uses UIForm.createDialog, while enquiry uses
        // UIFunctionForm.createDialog.
        ViewOrderExecutionBase viewOrderExecution = (ViewOrderExecutionBase)UIMainForm.activeMainForm.getFunctionObject("MTS.OrderExecution");

        viewOrderExecution.retrieveOrderById(row["order_id"].ToString());
        UIForm form = UIForm.createDialog(viewOrderExecution);
        form.ShowDialog(ClientLib.findForm(this));
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    /// <summary>
    /// Fully executes each selected order by reporting a single trade for its remaining quantity at
    /// the order price.
    /// </summary>
    private void tbFullyExec_ActionPerformed(object sender, System.EventArgs e)
    {
      IList<DataRow> rows = viewOrder.grid.getSelectedRows();

      if (rows.Count > 0)
      {
        // The access check runs only when rows are selected and before the confirmation prompt.
        UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderExecution");

        if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.ExecSelectedOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          string errorMessage = "";
          string orderNo;

          foreach (DataRow row in rows)
          {
            orderNo = row["order_no"].ToString();

            try
            {
              OrderAction oa = new OrderAction();
              oa.actionCode = OrderActionCode.Exec;
              // OrderAction already holds one order row at index 0; only its order_id is set.
              oa.actionOrder.orders[0].order_id = row["order_id"].ToString();

              // Example: an order at price 10.5 with qty 1000 and outstand_qty 400 sends one trade
              // of 400 at 10.5.
              DSOrders.executed_tradesRow execRow = oa.actionOrder.executed_trades.Newexecuted_tradesRow();
              execRow["price"] = row["price"];
              execRow["qty"] = row["outstand_qty"];

              oa.actionOrder.executed_trades.Addexecuted_tradesRow(execRow);

              IOrderFlowManager flowMgr = (IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
              flowMgr.performOrderAction(oa);
            }
            catch (Exception ex)
            {
              errorMessage += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
            }
          }

          if (!Library.isEmpty(errorMessage))
            ClientLib.showError(this, errorMessage);
        }
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    /// <summary>
    /// Sends a ReleaseProcessing action for each selected order after one confirmation, collecting
    /// per-order errors like the other batch actions.
    /// </summary>
    private void tbReleasePro_ActionPerformed(object sender, System.EventArgs e)
    {
      IList<DataRow> rows = viewOrder.grid.getSelectedRows();

      if (rows.Count > 0)
      {
        if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.ReleaseProcessingOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          string errorMessage = "";
          string orderNo;

          foreach (DataRow row in rows)
          {
            orderNo = row["order_no"].ToString();

            try
            {
              OrderAction oa = new OrderAction();
              oa.actionCode = OrderActionCode.ReleaseProcessing;
              oa.actionOrder.orders[0].order_id = row["order_id"].ToString();

              IOrderFlowManager flowMgr = (IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
              flowMgr.performOrderAction(oa);
            }
            catch (Exception ex)
            {
              errorMessage += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
            }
          }

          if (!Library.isEmpty(errorMessage))
            ClientLib.showError(this, errorMessage);
        }
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    /// <summary>
    /// The base book calls this to reload; here that means rerunning tbRefresh through performTask.
    /// </summary>
    protected override void refreshBook()
    {
      this.performTask(this.tbRefresh);
    }

    /// <summary>
    /// Delegates to journalFilter, so it is only valid after initializeUI has created the filter.
    /// </summary>
    protected override bool isJournalOrder(DSOrders.ordersRow a_order)
    {
      return journalFilter.isJournalOrder(true, a_order);
    }

    /// <summary>
    /// Restores the saved XML settings. Column layout, font and the other settings are applied only
    /// when a row with a non-null columns value exists; the refresh runs in every case.
    /// </summary>
    public override void setMiscSettings(string a_setting)
    {
      dsOrderJournalSetting.Clear();
      dsOrderJournalSetting.ReadXml(new System.IO.StringReader(a_setting));

      // A row whose columns value is null keeps the current grid layout and does not call
      // setSettingEffective.
      if (dsOrderJournalSetting.setting.Rows.Count > 0 && !dsOrderJournalSetting.setting[0].IscolumnsNull())
      {
        viewOrder.grid.populateColumnSettings(dsOrderJournalSetting.setting[0]["columns"].ToString());
        viewOrder.grid.setFontSetting(dsOrderJournalSetting.setting[0]["font"].ToString());
        setSettingEffective();
      }
      this.refreshBook();
    }

    /// <summary>
    /// Precondition: setting row 0 exists, which initializeUI ensures; the current grid layout,
    /// toolbar state and font are written into it before the dataset is serialised.
    /// </summary>
    public override string getMiscSettings()
    {
      string colSetting = viewOrder.grid.getColumnSettings();
      dsOrderJournalSetting.setting[0].columns = colSetting;
      // The flag is inverted: a visible toolbar is saved as "N" and a hidden one as "Y", matching
      // the test in setSettingEffective.
      dsOrderJournalSetting.setting[0].hide_toolbar = ((UIFunctionForm)this.FindForm()).toolBarVisible ? "N" : "Y";
      dsOrderJournalSetting.setting[0].font = viewOrder.grid.getFontSetting();
      return dsOrderJournalSetting.GetXml();
    }

    /// <summary>
    /// Passes 1 to holdAllOrders(int), where holdAllOrders() passes 0; the number goes as the last
    /// argument of the query call.
    /// </summary>
    public static void holdLastOrder()
    {
      holdAllOrders(1);
    }

    public static void holdAllOrders()
    {
      holdAllOrders(0);
    }

    /// <summary>
    /// Holds the user's outstanding orders that are not on hold, as returned by the query, by
    /// delegating each one to ViewOrderJournal.holdOrder.
    /// </summary>
    private static void holdAllOrders(int a_last_count)
    {
      // The access check is applied only for this one site id; other sites skip it.
      if (AppInfo.CurrentSecuritySession.site_id == "8SEC")
        UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderHoldRelease");

      ParameterRow pr = new ParameterRow();
      pr.addParameter("user_code", ClientInfo.CurrentLogonUser);
      // a_last_count is passed straight to retrieveTable; how many rows it yields is up to the
      // query.
      DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInputVELTEVEL4.GetOSNotHoldOrder", pr, null, a_last_count);;

      foreach (DataRow row in dt.Rows)
      {
        // Holds go one at a time with no try, so an exception stops the loop and later orders are
        // not held.
        ViewOrderJournal.holdOrder(row["order_id"].ToString(), row["order_status"].ToString());
      }
    }

    public static void releaseLastHoldOrder()
    {
      releaseAllHoldOrders(1);
    }

    public static void releaseAllHoldOrders()
    {
      releaseAllHoldOrders(0);
    }

    private static void releaseAllHoldOrders(int a_last_count)
    {
      if (AppInfo.CurrentSecuritySession.site_id == "8SEC")
        UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderHoldRelease");

      ParameterRow pr = new ParameterRow();
      pr.addParameter("user_code", ClientInfo.CurrentLogonUser);
      DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInputVELTEVEL4.GetHoldOrder", pr, null, a_last_count);;

      foreach (DataRow row in dt.Rows)
      {
        ViewOrderJournal.releaseHoldOrder(row["order_id"].ToString());
      }
    }

    /// <summary>
    /// Queued orders, when HoldReleaseQueuedOrder is on, are held by a cancel marked CancelAndHold
    /// through the trading engine; every other order gets a Hold action through the order flow
    /// manager.
    /// </summary>
    public static void holdOrder(string a_order_id, string a_order_status)
    {
      // The queued path needs update/cancel access, since it goes through cancelOrder.
      if (MTSClientInfo.CurrentFeature.HoldReleaseQueuedOrder && MTSInfo.isQueuedOrder(a_order_status))
      {
        UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");

        OrderCancelInfo orderCancelInfo = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
        orderCancelInfo.order_id = a_order_id;
        orderCancelInfo.prog_trade = ProgTrade.CancelAndHold;

        ITradingEngine trading = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
        trading.cancelOrder(orderCancelInfo);
      }
      else
      {
        // OrderAction is created with one order row; only order_id is filled before the action is
        // sent.
        OrderAction oa = new OrderAction();
        oa.actionCode = OrderActionCode.Hold;
        oa.actionOrder.orders[0].order_id = a_order_id;

        IOrderFlowManager flowMgr = (IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
        flowMgr.performOrderAction(oa);
      }
    }

    /// <summary>
    /// Release always goes through the order flow manager, including orders held by the
    /// CancelAndHold path.
    /// </summary>
    public static void releaseHoldOrder(string a_order_id)
    {
      OrderAction oa = new OrderAction();
      oa.actionCode = OrderActionCode.ReleaseHold;
      oa.actionOrder.orders[0].order_id = a_order_id;

      IOrderFlowManager flowMgr = (IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
      flowMgr.performOrderAction(oa);
    }

    /// <summary>
    /// Toggles each selected order: rows on hold are released and all other rows are held.
    /// </summary>
    private void tbReleaseHold_ActionPerformed(object sender, System.EventArgs e)
    {
      if (AppInfo.CurrentSecuritySession.site_id == "8SEC")
        UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderHoldRelease");

      IList<DataRow> rows = viewOrder.grid.getSelectedRows();

      if (rows.Count > 0)
      {
        string errorMessage = "";
        StringBuilder orderNoList = new StringBuilder();
        // Collects order numbers of on-hold rows only, because confirmation is asked only before
        // releases.
        foreach (DataRow r in rows)
        {
          if (r["hold_flag"].ToString() == HoldFlag.OnHold)
            Library.joinString(orderNoList, ", ", r["order_no"].ToString());
        }

        // With no on-hold rows there is no prompt and every selected order is held at once.
        if (!Library.isEmpty(orderNoList.ToString()))
        {
          // Answering No returns before any order is touched, including the ones that would be
          // held. Example: A on hold and B not; the prompt lists A, and Yes releases A and holds
          // B.
          if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.ReleaseHoldOrder") + " (" + orderNoList + ")", MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
          }
          else
            return;
        }

        foreach (DataRow row in rows)
        {
          string orderID = row["order_id"].ToString();
          string orderNo = row["order_no"].ToString();
          string orderStatus = row["order_status"].ToString();

          try
          {
            // Each row's hold_flag is read again here, so the decision follows the row, not the
            // confirmation list.
            if (row["hold_flag"].ToString() == HoldFlag.OnHold)
              releaseHoldOrder(row["order_id"].ToString());
            else
              holdOrder(row["order_id"].ToString(), orderStatus);
          }
          catch (Exception ex)
          {
            errorMessage += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
          }
        }

        if (!Library.isEmpty(errorMessage))
          ClientLib.showError(this, errorMessage);
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    /// <summary>
    /// One reject reason, entered once, is applied to every selected order.
    /// </summary>
    private void tbReject_ActionPerformed(object sender, System.EventArgs e)
    {
      IList<DataRow> rows = viewOrder.grid.getSelectedRows();

      if (rows.Count > 0)
      {
        UIViewMessageBoxInput viewRejectReason = new UIViewMessageBoxInput();
        viewRejectReason.messageText = ClientInfo.msg("RejectReason");
        if (viewRejectReason.ShowDialog(this) == DialogResult.OK)
        {
          string errorMessage = "";
          string orderNo;

          foreach (DataRow row in rows)
          {
            orderNo = row["order_no"].ToString();

            try
            {
              OrderAction oa = new OrderAction();
              oa.actionCode = OrderActionCode.Reject;
              oa.actionOrder.orders[0].order_id = row["order_id"].ToString();
              // The entered text goes through Library.toNonZeroLengthString before being set as
              // reject_reason.
              oa.actionOrder.orders[0].reject_reason = Library.toNonZeroLengthString(viewRejectReason.inputText);

              IOrderFlowManager flowMgr = (IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
              flowMgr.performOrderAction(oa);
            }
            catch (Exception ex)
            {
              errorMessage += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
            }
          }

          if (!Library.isEmpty(errorMessage))
            ClientLib.showError(this, errorMessage);
        }
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    /// <summary>
    /// Shows the client position view for the selected row's account, with the user setting
    /// order_journal_acc_port picking which view is used.
    /// </summary>
    private void tbClientInfo_ActionPerformed(object sender, System.EventArgs e)
    {
      string func = MTSClientInfo.getUserInfoSettingString("order_journal_acc_port");
      DataRow row = viewOrder.grid.getSelectedRow();
      ViewClientPositionBase viewCaccPos = null;
      string cacc = null;

      if (row != null)
        cacc = Library.toString(row["client_acc_code"]);

      // "L" reuses the top-left position view of this form group; "F" reuses the last activated
      // one and activates its form; any other value always opens a new view.
      if (func == "L")
      {
        // goto the leftmost top CaccPosition, if it is not found, create one
        viewCaccPos = (ViewClientPositionBase)UILib.focusLeftTopestView(this.formGroupCode, typeof(ViewClientPositionBase));
        if (viewCaccPos != null)
        {
          if (cacc != null)
            viewCaccPos.setClientAcc(cacc);
          ClientLib.setFirstControlFocus(viewCaccPos);
        }
      }
      else if (func == "F")
      {
        // goto the last activated CaccPosition form, if it is not found, create one
        viewCaccPos = (ViewClientPositionBase)UIMainForm.activeMainForm.findLastActivatedFunctionFormViews(this.formGroupCode, typeof(ViewClientPositionBase));
        if (viewCaccPos != null)
        {
          if (cacc != null)
            viewCaccPos.setClientAcc(cacc);
          viewCaccPos.FindForm().Activate();
          ClientLib.setFirstControlFocus(viewCaccPos);
        }
      }

      // Reached when no existing view was found or the setting matched neither case; the new view
      // joins this form group.
      if (viewCaccPos == null)
      {
        viewCaccPos = (ViewClientPositionBase)UIMainForm.activeMainForm.getFunctionObject("MTS.CaccPosition");
        UIForm form = UIFunctionForm.createDialog(viewCaccPos);
        viewCaccPos.formGroupCode = this.formGroupCode;
        viewCaccPos.Text = ClientInfo.msg("Func.MTS.CaccPosition");
        viewCaccPos.functionId = "MTS.CaccPosition";
        if (cacc != null)
          viewCaccPos.setClientAcc(cacc);
        UIMainForm.activeMainForm.showForm(form);
      }
    }

    /// <summary>
    /// Runs for every streamed order but reacts only to those the journal filter accepts, reading
    /// row 0 each time so settings changes apply at once.
    /// </summary>
    private void viewOrder_OrderReceived(object sender, ViewOrders2.OrderEventArgs e)
    {
      if (this.isJournalOrder(e.order.orders[0]))
      {
        if (((DataRow)dsOrderJournalSetting.setting[0])["play_sound"].ToString() == "Y")
          ClientLib.playSound(((DataRow)dsOrderJournalSetting.setting[0])["sound_file"].ToString());

        if (((DataRow)dsOrderJournalSetting.setting[0])["activate_window"].ToString() == "Y")
        {
          UIMainForm.activeMainForm.activateMainForm();

          // A minimized form is restored first, so activating it brings it into view.
          Form f = ClientLib.findForm(this);
          if (f.WindowState == FormWindowState.Minimized)
            f.WindowState = FormWindowState.Normal;
          f.Activate();
        }
      }
    }

    private void viewOrder_LoadingRow(object sender, PaintGroupRowEventArgs e)
    {
    }

    /// <summary>
    /// The wait cursor is always reset in finally, and a failure is shown through errHandle rather
    /// than raised.
    /// </summary>
    private void tbFilter_ActionPerformed(object sender, System.EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        viewOrder.toggleFilterOrderRow();
      }
      catch (Exception ex)
      {
        ClientLib.errHandle(this, ex);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Maps the function picked in the dialog to the same task or method the toolbar and context
    /// menu use; closing with anything but OK does nothing.
    /// </summary>
    private void showOrderFunctions()
    {
      ViewOrderJournalFunctions orderFunc = new ViewOrderJournalFunctions();
      if (orderFunc.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
      {
        Cursor.Current = Cursors.WaitCursor;

        if (orderFunc.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.AckOrder)
          this.performTask(this.tbAcknowledge);
        else if (orderFunc.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.CancelOrder)
          this.performTask(this.tbCancel);
        else if (orderFunc.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.EnqOrder)
          this.performTask(this.tbEnquiry);
        else if (orderFunc.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.UpdateOrder)
          this.performTask(this.tbUpdate);
        else if (orderFunc.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.OrderAlloc)
          performOrderAlloc();
      }
    }

    /// <summary>
    /// A double click acts according to the user setting order_journal_func and the clicked column;
    /// a single right click opens a price or quantity picker or the plain context menu.
    /// </summary>
    private void viewOrder_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      DataRow row;
      Point pt;
      string colname;

      // Any click count above one counts as a double click, whichever button is pressed.
      if (e.Clicks > 1)
      {
        try
        {
          pt = e.Location;
          Column col = viewOrder.grid.grid.HitTests.ColumnTest(pt);

          // A click outside every column does nothing, even in "MENU" mode.
          if (col == null)
            return;

          colname = col.Name;

          Cursor.Current = Cursors.WaitCursor;

          // "MENU" opens the function dialog, "CR_ENQ" picks an action by column, and any other
          // value opens the enquiry.
          string order_journal_func = MTSClientInfo.getUserInfoSettingString("order_journal_func");
          if (order_journal_func == "MENU")
            this.showOrderFunctions();
          else if (order_journal_func == "CR_ENQ")
          {
            if (colname == "price")
            {
              this.openUpdateOrderScreen(false, -1, -1, false);
            }
            else if (colname == "qty" || colname == "outstand_qty")
            {
              this.openUpdateOrderScreen(true, -1, -1, false);
            }
            else if (colname == "product_code")
            {
              this.performTask(this.tbCancel);
            }
            else if (colname == "order_no")
            {
              this.performTask(this.tbInputSameOrder);
            }
            else if (colname == "trigger_price")
            {
              DataRow openRow = viewOrder.grid.getSelectedRow();
              // Example: a hold_release_condition whose condition code is "OCO" opens the update
              // dialog with its advanced settings to be updated on open.
              bool update_adv_setting = OrderCondition.getConditionCode(openRow["hold_release_condition"].ToString()) == "OCO";
              openUpdateOrderScreen(false, -1, -1, update_adv_setting);
            }
            else
            {
              this.performTask(this.tbEnquiry);
            }
          }
          else
          {
            // Also the default for order_journal_func values other than "MENU" and "CR_ENQ".
            this.performTask(this.tbEnquiry);
          }
        }
        catch (Exception ex)
        {
          ClientLib.errHandle(this, ex);
        }
        finally
        {
          Cursor.Current = Cursors.Default;
        }
      }
      else if (e.Button == MouseButtons.Right && e.Clicks == 1)
      {
        // "CR" and "CR_FAST" both open pickers here; they differ only in the picker handlers,
        // which open a dialog or send the update at once.
        string order_journal_right_func = MTSClientInfo.getUserInfoSettingString("order_journal_right_func");
        if (order_journal_right_func == "CR" || order_journal_right_func == "CR_FAST")
        {
          row = viewOrder.grid.getSelectedRow();
          // Pickers appear only for a selected outstanding order; in these modes a right click on
          // any other row shows nothing.
          if (row == null || !MTSInfo.isOutstandingOrder(row["order_status"].ToString()))
            return;

          pt = e.Location;
          Column col = viewOrder.grid.grid.HitTests.ColumnTest(pt);

          if (col == null)
            return;

          colname = col.Name;

          // The summary ends with "{0} ({1})", left as is for the picker menu to fill.
          string orderInfo = ClientInfo.msg("OrderNo") + " " + row["order_no"] + ", "
            + row["client_acc_id"] + " " + ClientInfo.msg("Lookup.B/S." + row["bs_flag"]) + " " + row["product_id"];

          decimal prc = Library.toDecimal(row["price"]);
          decimal qty = Library.toDecimal(row["qty"]);
          string exchangeCode = row["exchange_code"].ToString();

          DataRow productRow = MTSClientInfo.getProductById(row["product_id"].ToString());

          // Only the price and quantity columns open a picker; right-clicking other columns in
          // these modes does nothing.
          if (colname == "price")
          {
            orderInfo += " " + ClientInfo.msg("Qty") + " " + qty.ToString("#,##0.######") + " " + ClientInfo.msg("Price") + " : {0} ({1})";

            viewOrder.contextMenuPrice.show(this, prc, Library.toDecimal(productRow["decimal_denom"]),
              productRow["ps_code"].ToString(), productRow["product_sub_type"].ToString(),
              exchangeCode, orderInfo, e.X, e.Y, false);
          }
          else if ((colname == "qty" || colname == "outstand_qty"))
          {
            orderInfo += " " + ClientInfo.msg("Price") + " " + prc.ToString("0.##########") + " " + ClientInfo.msg("Qty") + " : {0} ({1})";

            viewOrder.contextMenuQty.show(this, qty, Library.toDecimal(productRow["lot_size"].ToString()),
              exchangeCode, orderInfo, e.X, e.Y);
          }
        }
        else
          ((ContextMenu)viewOrder.contextMenu).Show(this, new Point(e.X, e.Y));
      }
    }

    /// <summary>
    /// In "CR" mode the chosen price is preset in the update dialog; in "CR_FAST" the update is
    /// sent at once with the row's current quantity.
    /// </summary>
    void contextMenuPrice_ActionPerformed(object sender, StateEventArgs e)
    {
      decimal price = Library.toDecimal(e.state);

      string order_journal_right_func = MTSClientInfo.getUserInfoSettingString("order_journal_right_func");
      if (order_journal_right_func == "CR")
      {
        this.openUpdateOrderScreen(false, price, -1, false);
      }
      else if (order_journal_right_func == "CR_FAST")
      {
        // The access check runs before the selection is read; a missing selection then ends
        // quietly.
        UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
        DataRow row = viewOrder.grid.getSelectedRow();

        if (row != null)
        {
          OrderUpdateInfo orderInfo = new OrderUpdateInfo(MTSClientInfo.getStationOrderInputChannel());
          orderInfo.order_id = row["order_id"].ToString();
          orderInfo.price = price;
          // Example: picking 10.6 for an order of qty 1000 sends price 10.6 with qty 1000.
          orderInfo.qty = Library.toDecimal(row["qty"]);

          ViewOrderAmend.updateOrder(this, row, orderInfo);
        }
      }
    }

    /// <summary>
    /// Mirror of the price handler: "CR" presets the quantity and focuses it, "CR_FAST" sends the
    /// new quantity with the row's current price.
    /// </summary>
    void contextMenuQty_ActionPerformed(object sender, StateEventArgs e)
    {
      decimal qty = Library.toDecimal(e.state);

      string order_journal_right_func = MTSClientInfo.getUserInfoSettingString("order_journal_right_func");
      if (order_journal_right_func == "CR")
      {
        this.openUpdateOrderScreen(true, -1, qty, false);
      }
      else if (order_journal_right_func == "CR_FAST")
      {
        UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
        DataRow row = viewOrder.grid.getSelectedRow();

        if (row != null)
        {
          OrderUpdateInfo orderInfo = new OrderUpdateInfo(MTSClientInfo.getStationOrderInputChannel());
          orderInfo.order_id = row["order_id"].ToString();
          orderInfo.price = Library.toDecimal(row["price"]);
          // Example: picking 600 for an order at 10.5 sends qty 600 with price 10.5.
          orderInfo.qty = qty;
          ViewOrderAmend.updateOrder(this, row, orderInfo);
        }
      }
    }

    /// <summary>
    /// The names compared here must match the first argument given to addContextMenuFunction in the
    /// constructor.
    /// </summary>
    private void viewOrder_OrderContextMenuFunctionClicked(object sender, ViewOrders2.OrderContextMenuFunctionEventArgs e)
    {
      if (e.orderContextMenuFunction == "Ack")
        this.performTask(this.tbAcknowledge);
      else if (e.orderContextMenuFunction == "Cancel")
        this.performTask(this.tbCancel);
      else if (e.orderContextMenuFunction == "ClientInfo")
        this.performTask(this.tbClientInfo);
      else if (e.orderContextMenuFunction == "Enquire")
        this.performTask(this.tbEnquiry);
      else if (e.orderContextMenuFunction == "ReleaseHold")
        this.performTask(this.tbReleaseHold);
      else if (e.orderContextMenuFunction == "Setting")
        this.performTask(this.tbSetting);
      else if (e.orderContextMenuFunction == "Update")
        this.performTask(this.tbUpdate);
      else if (e.orderContextMenuFunction == "OrderAlloc")
        performOrderAlloc();
    }

    /// <summary>
    /// Formats a key as " (text)" for menu captions; Keys.None gives an empty string.
    /// </summary>
    string toKeyText(Keys a_key)
    {
      if (a_key != Keys.None)
        return " (" + Library.keyCodeToText(a_key) + ")";
      else
        return string.Empty;
    }

    /// <summary>
    /// Rebuilds captions and enabled states for the current selection each time the menu opens;
    /// every item starts disabled with its base caption.
    /// </summary>
    private void viewOrder_OrderContextMenuPopup(object sender, EventArgs e)
    {
      // The items below are made only for the AE journal; the other journals keep theirs as made.
      if (journalType != "AE")
        return;
      try
      {
        IList<DataRow> rows = viewOrder.grid.getSelectedRows();

        // mnuOrderAlloc is touched only outside the lite version because the constructor creates
        // it only there.
        mnuAckOrder.Enabled = false;
        mnuCancelOrder.Enabled = false;
        mnuEnquireOrder.Enabled = false;
        mnuReleaseHoldOrder.Enabled = false;
        mnuUpdateOrder.Enabled = false;
        if (!MTSClientInfo.isLiteVersion)
          mnuOrderAlloc.Enabled = false;

        // Captions are reset before text is appended, so order details from an earlier popup do
        // not pile up.
        mnuAckOrder.resetText();
        mnuCancelOrder.resetText();
        mnuEnquireOrder.resetText();
        mnuReleaseHoldOrder.resetText();
        mnuUpdateOrder.resetText();
        if (!MTSClientInfo.isLiteVersion)
          mnuOrderAlloc.resetText();

        // With nothing selected every item stays disabled, Enquire included.
        if (rows.Count > 0)
        {
          if (rows.Count == 1)
          {
            DataRow row = rows[0];
            string orderNoInfo;
            decimal outstand;
            decimal execQty;

            // The summary is built from order number, side, product, price and quantity and is
            // appended to each caption with its shortcut text.
            orderNoInfo = row["order_no"] + " "
              + ClientInfo.msg("Lookup.B/S." + row["bs_flag"]) + " "
              + row["product_code"] + " "
              + ClientInfo.msg("Price") + " "
              + Library.toDecimal(row["price"]).ToString("0.######") + " "
              + ClientInfo.msg("Qty") + " "
              + Library.toDecimal(row["qty"]).ToString("#,##0.######");

            mnuAckOrder.Text = mnuAckOrder.Text + " " + orderNoInfo + mnuAckOrder.shortcutKeyText;
            mnuCancelOrder.Text = mnuCancelOrder.Text + " " + orderNoInfo + mnuCancelOrder.shortcutKeyText;
            mnuEnquireOrder.Text = mnuEnquireOrder.Text + " " + orderNoInfo + mnuEnquireOrder.shortcutKeyText;
            mnuReleaseHoldOrder.Text = mnuReleaseHoldOrder.Text + " " + orderNoInfo + mnuReleaseHoldOrder.shortcutKeyText;
            mnuUpdateOrder.Text = mnuUpdateOrder.Text + " " + orderNoInfo + mnuUpdateOrder.shortcutKeyText;
            if (!MTSClientInfo.isLiteVersion)
              mnuOrderAlloc.Text = mnuOrderAlloc.Text + " " + orderNoInfo + mnuOrderAlloc.shortcutKeyText;

            outstand = Library.toDecimal(row["outstand_qty"]);
            execQty = Library.toDecimal(row["exec_qty"]);

            // An outstanding quantity allows cancel and update, release only for an on-hold order,
            // and acknowledge only for partially executed orders when AllowAckPEXOrder is on.
            if (outstand != 0)
            {
              mnuCancelOrder.Enabled = true;
              mnuUpdateOrder.Enabled = true;
              if (row["hold_flag"].ToString() == HoldFlag.OnHold)
                mnuReleaseHoldOrder.Enabled = true;

              if (MTSClientInfo.CurrentFeature.AllowAckPEXOrder && OrderStatus.PartialExec.Equals(Library.toString(row["order_status"])))
                mnuAckOrder.Enabled = true;
            }
            else
            {
              // With nothing outstanding only acknowledge is enabled. Example: outstand 0, exec
              // 500 gives Ack, and OrderAlloc if access allows.
              mnuAckOrder.Enabled = true;
            }

            // Allocation needs an executed quantity and either a finished order or
            // EnableOrderAllocationApproval, plus access to whichever function id the constructor
            // chose.
            if ((MTSClientInfo.CurrentFeature.EnableOrderAllocationApproval || outstand == 0) && execQty != 0 && !MTSClientInfo.isLiteVersion)
            {
              if (Library.isEmpty(MTSClientInfo.CurrentFeature.AEOrderJournalOrderAllocation) ?
                UIMainForm.activeMainForm.getFunctionAccessAction("MTS.OrderAlloc") != null :
                UIMainForm.activeMainForm.getFunctionAccessAction("MTS.OrderAllocAE") != null)
                mnuOrderAlloc.Enabled = true;
            }
          }
          else
          {
            // For several rows the captions end in "..." without order details, and all items are
            // enabled except OrderAlloc, which stays disabled.
            mnuAckOrder.Text = mnuAckOrder.Text + "..." + mnuAckOrder.shortcutKeyText;
            mnuCancelOrder.Text = mnuCancelOrder.Text + "..." + mnuCancelOrder.shortcutKeyText;
            mnuEnquireOrder.Text = mnuEnquireOrder.Text + "..." + mnuEnquireOrder.shortcutKeyText;
            mnuReleaseHoldOrder.Text = mnuReleaseHoldOrder.Text + "..." + mnuReleaseHoldOrder.shortcutKeyText;
            mnuUpdateOrder.Text = mnuUpdateOrder.Text + "..." + mnuUpdateOrder.shortcutKeyText;

            mnuAckOrder.Enabled = true;
            mnuCancelOrder.Enabled = true;
            mnuReleaseHoldOrder.Enabled = true;
            mnuUpdateOrder.Enabled = true;
          }

          // Enquire is enabled for any non-empty selection, although enquiry itself acts on the
          // single selected row.
          mnuEnquireOrder.Enabled = true;
        }
      }
      catch (Exception ex)
      {
        Library.errHandle(this, ex);
      }
    }

    /// <summary>
    /// Each MDI activation puts keyboard focus back on the grid.
    /// </summary>
    private void ViewOrderJournal_MdiFormActivate(object sender, System.EventArgs e)
    {
      ClientLib.setFocus(this, viewOrder.grid);
    }

    /// <summary>
    /// Handles journal keys first, then passes order input shortcut keys to the top-left
    /// ViewOrderInput of the same form group; each branch sets Handled so later checks skip the
    /// key.
    /// </summary>
    private void ViewOrderJournal_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Escape moves focus to the order input view; Shift plus the update key opens the update
      // dialog with focus on quantity.
      if (!e.Handled)
      {
        if (e.KeyData == Keys.Escape)
        {
          e.Handled = true;
          UIView vi = UILib.focusLeftTopestView(this.formGroupCode, typeof(ViewOrderInput));
          if (vi != null)
            ClientLib.setFirstControlFocus(vi);
        }
        else if (e.KeyData == (tbUpdate.shortCutKey | Keys.Shift))
        {
          e.Handled = true;
          this.openUpdateOrderScreen(true, -1, -1, false);
        }
      }

      // Reread on every key, so shortcut changes take effect without reopening the view.
      if (!e.Handled)
      {
        obmeno.control.OrderInputShortcutKeys key = MTSClientInfo.getOrderInputShortcutKeys();

        // Buy and sell keys move focus to the order input view after it handles the key.
        if (e.KeyData == key.Buy || e.KeyData == key.BuyBestBid || e.KeyData == key.BuyBestAsk || e.KeyData == key.BuyTran ||
          e.KeyData == key.Sell || e.KeyData == key.SellBestAsk || e.KeyData == key.SellBestBid || e.KeyData == key.SellTran ||
          e.KeyData == key.SellPortfolio || e.KeyData == key.LastTrade)
        {
          e.Handled = true;
          ViewOrderInput vi = (ViewOrderInput)UILib.findLeftTopestView(this.formGroupCode, typeof(ViewOrderInput));
          if (vi != null)
          {
            vi.handleFuncShortcut(e);
            vi.FindForm().Activate();
            vi.setFocus();
          }
        }
        else if (e.KeyData == key.HoldLastOrder || e.KeyData == key.HoldAllOrders ||
          e.KeyData == key.ReleaseLastOrder || e.KeyData == key.ReleaseAllOrders ||
          e.KeyData == key.OrderCancelLast || e.KeyData == key.OrderCancelAll)
        {
          // Hold, release and cancel keys are passed on, but focus goes back to the journal's
          // form.
          e.Handled = true;
          ViewOrderInput vi = (ViewOrderInput)UILib.findLeftTopestView(this.formGroupCode, typeof(ViewOrderInput));
          if (vi != null)
          {
            vi.handleFuncShortcut(e);
            this.FindForm().Activate();
          }
        }
        else if (e.KeyData == key.OrderUpdateLastQty || e.KeyData == key.OrderUpdateLastPrice)
        {
          // Update-last keys still work without an order input in the group, through the hidden
          // instance from getOrderInput.
          e.Handled = true;
          ViewOrderInput vi = (ViewOrderInput)UILib.findLeftTopestView(this.formGroupCode, typeof(ViewOrderInput));
          if (vi == null)
            vi = this.getOrderInput();
          vi.handleFuncShortcut(e);
        }
        else if (e.KeyData == key.ClientPortfolio)
        {
          e.Handled = true;
          this.performTask(this.tbClientInfo);
        }
      }
    }

    /// <summary>
    /// Creates the fallback order input view once and reuses it on later calls.
    /// </summary>
    private ViewOrderInput getOrderInput()
    {
      if (l_order_view == null)
      {
        l_order_view = new ViewOrderInput();
      }
      return l_order_view;
    }


    /// <summary>
    /// The selection is cleared first, so exactly the last row ends up selected; an empty grid is
    /// left as is.
    /// </summary>
    public void gotoLastRow()
    {
      if (viewOrder.grid.Rows.Count > 0)
      {
        viewOrder.grid.Selection.Clear();
        viewOrder.grid.Rows[viewOrder.grid.Rows.Count - 1].Selected = true;
      }
    }

    public void gotoFirstRow()
    {
      if (viewOrder.grid.Rows.Count > 0)
      {
        viewOrder.grid.Selection.Clear();
        viewOrder.grid.Rows[0].Selected = true;
      }
    }

    /// <summary>
    /// Static so other views can copy an order into the order input screen of a form group.
    /// </summary>
    public static void inputSameOrder(Control a_control, int a_form_grp, DataRow a_row)
    {
      DataRow row = a_row;
      // The price is copied only when ShowPriceWhenCopyOrder is on; otherwise 0 is passed.
      decimal price = MTSClientInfo.CurrentFeature.ShowPriceWhenCopyOrder ? Library.toDecimal(row["price"].ToString()) : new decimal(0);

      MTSClientInfo.fillDataToOrderInputScreen(a_control, a_form_grp,
        row["client_acc_code"].ToString(), row["bs_flag"].ToString(), row["order_type"].ToString(),
        row["exchange_code"].ToString(), row["product_code"].ToString(), price,
        Library.toDecimal(row["qty"].ToString()), row["hold_release_condition"].ToString(),
        row["order_validity"].ToString(), Library.toDateTime(row["order_expiry_date"]));
    }

    /// <summary>
    /// Copies the selected order into the order input screen of this view's form group.
    /// </summary>
    private void tbInputSameOrder_ActionPerformed(object sender, System.EventArgs e)
    {
      DataRow selRow = viewOrder.grid.getSelectedRow();

      if (selRow != null)
      {
        inputSameOrder(this, this.formGroupCode, selRow);
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    /// <summary>
    /// The two pin buttons exclude each other: pressing Down releases Up and toggles Down, and a
    /// newly pushed Down scrolls to the last row.
    /// </summary>
    private void tbDown_ActionPerformed(object sender, System.EventArgs e)
    {
      tbUp.pushed = false;
      tbDown.pushed = !tbDown.pushed;
      if (tbDown.pushed)
      {
        viewOrder.grid.Rows[viewOrder.grid.Rows.Count - 1].EnsureVisible();
      }
    }

    private void tbUp_ActionPerformed(object sender, System.EventArgs e)
    {
      tbUp.pushed = !tbUp.pushed;
      tbDown.pushed = false;
      if (tbUp.pushed)
      {
        viewOrder.grid.Rows[0].EnsureVisible();
      }
    }

    /// <summary>
    /// While pinned, each order update scrolls the grid back to the first or last row; empty grids
    /// are skipped.
    /// </summary>
    private void viewOrder_OrderUpdated(object sender, ViewOrders2.OrderEventArgs e)
    {
      if (viewOrder.grid.Rows.Count > 0)
      {
        if (tbUp.pushed)
          viewOrder.grid.Rows[0].EnsureVisible();
        else if (tbDown.pushed)
          viewOrder.grid.Rows[viewOrder.grid.Rows.Count - 1].EnsureVisible();
      }
    }

    /// <summary>
    /// Only setting "Y" releases the pins on a selection change, and only when the grid has more
    /// than one row.
    /// </summary>
    private void viewOrder_SelectedRowChanged(object sender, System.EventArgs e)
    {
      bool isShowUpAndDownButton = MTSClientInfo.CurrentFeature.ShowAllButtonsInOrderJournal == "Y";

      if (viewOrder.grid.Rows.Count > 1 && isShowUpAndDownButton)
      {
        tbUp.pushed = false;
        tbDown.pushed = false;
      }
    }

    /// <summary>
    /// Prepares an opposite-side order for the selected row's executed quantity in the order input
    /// screen, priced from the live feed.
    /// </summary>
    private void viewOrder_ActionSettleClick(object sender, System.EventArgs e)
    {
      DataRow row = viewOrder.grid.getSelectedRow();
      if (row != null)
      {
        decimal execQty = Library.toDecimal(row["exec_qty"]);
        // Rows with nothing executed are ignored without a message.
        if (execQty > 0)
        {
          string acc = row["client_acc_id"].ToString();
          string ex = row["exchange_code"].ToString();
          string p = row["product_code"].ToString();
          string bs = row["bs_flag"].ToString();
          string type = MTSClientInfo.getUserExchangeDefaultOrderType(ex);
          decimal price = 0;

          PriceFeedData feed = MTSClientInfo.getPriceFeedData(ex, p);
          // Example: a Buy with exec_qty 500 becomes a Sell of 500 at the effective bid; a Sell
          // becomes a Buy at the effective ask.
          if (bs == BSFlag.Buy)
          {
            bs = BSFlag.Sell;
            price = feed.getEffectiveBid();
          }
          else
          {
            bs = BSFlag.Buy;
            price = feed.getEffectiveAsk();
          }

          MTSClientInfo.fillDataToOrderInputScreen(this, this.formGroupCode, acc,
            bs, type, ex, p, price, execQty, null);
        }
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    /// <summary>
    /// Swallows the character produced by a key whose key-down was an order input shortcut, so it
    /// is not typed into the grid.
    /// </summary>
    private void ViewOrderJournal_FormKeyPress(object sender, KeyPressEventArgs e)
    {
      if (MTSClientInfo.getOrderInputShortcutKeys().isShortCutKey(lastKeyDown))
      {
        e.Handled = true;
      }
    }

    #region Print function
    /// <summary>
    /// Opens the allocation function chosen by the same AEOrderJournalOrderAllocation test as the
    /// constructor, for the selected row's order number.
    /// </summary>
    private void performOrderAlloc()
    {
      DataRow row = viewOrder.grid.getSelectedRow();
      if (row != null)
      {
        // The function id must match the one chosen for the menu in the constructor and the access check in
        // viewOrder_OrderContextMenuPopup.
        UIFunctionForm form = UIMainForm.activeMainForm.getFunctionForm(Library.isEmpty(MTSClientInfo.CurrentFeature.AEOrderJournalOrderAllocation) ?
          "MTS.OrderAlloc" : "MTS.OrderAllocAE");
        IViewOrderAlloc view = (IViewOrderAlloc)form.view;

        view.setAutoClose(true);
        // Unless OrderAllocationNoAck is set, the dialog can call acknowledgeOrder, which acts on
        // the journal's selection at that moment.
        if (!MTSClientInfo.CurrentFeature.OrderAllocationNoAck)
          view.AcknowledgeOrder = new AcknowledgeDelegate(this.acknowledgeOrder);

        // The order is looked up by order_no, not order_id.
        view.retrieveOrderByNo(row["order_no"].ToString());

        form.ShowDialog(ClientLib.findForm(this));
      }
      else
        throw new AppException("Error.OrderNotFound");
    }

    private void tbPrint_ActionPerformed(object sender, System.EventArgs e)
    {
    }
    #endregion

    /// <summary>
    /// A row whose hidden value is exactly "N" becomes hidden; any other value, empty included,
    /// unhides it.
    /// </summary>
    private void toggleHideOrder(DataRow a_row)
    {
      bool hide = Library.toString(a_row["hidden"]) == "N";
      string id = Library.toString(a_row["order_id"]);

      if (hide)
      {
        a_row["hidden"] = "Y";
        // Hashtable.Add throws if the id is already a key, so the row's hidden value and
        // hideOrderList must stay in step.
        hideOrderList.Add(id, "Y");
      }
      else
      {
        a_row["hidden"] = "N";
        hideOrderList.Remove(id);
      }
    }

    #region Order Alloc message
    /// <summary>
    /// Merges allocation updates pushed by the broadcast receiver into the grid's current table;
    /// errors are shown, not raised.
    /// </summary>
    private void orderAllocBroadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
    {
      try
      {
        // Messages of any other type are ignored.
        OrderAllocationMessage allocMessage = e.data as OrderAllocationMessage;
        if (allocMessage == null)
          return;

        // DataTable.Merge updates rows whose primary key matches and adds the rest; AcceptChanges
        // then marks the merged rows unchanged.
        viewOrder.dataTable.Merge(allocMessage.order.orders);
        viewOrder.dataTable.AcceptChanges();
      }
      catch (Exception ex)
      {
        ClientLib.errHandle(this, ex);
      }
    }
    #endregion
    #endregion
  }
}

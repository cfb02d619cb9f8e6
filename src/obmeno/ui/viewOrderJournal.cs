/*
 * Shows a trading order journal built on ViewOrderBook: orders are loaded from the trading engine
 * through an OrderJournalFilter and shown in the inherited viewOrder grid. The user acts on the
 * selected rows through toolbar tasks, context menu items, mouse clicks and shortcut keys, to
 * cancel, update, acknowledge, hold or release, reject, execute, enquire, allocate or copy orders.
 * The journal type passed to the constructor decides which tasks are visible and which context
 * menu items exist. initializeUI then builds the one-row dsOrderJournalSetting, and
 * setSettingEffective pushes its values into the filter, shortcut keys, toolbar and sort order.
 * Most actions send one request per selected order, collect each order's error text and show the
 * errors together at the end; static members let other screens hold, release or update the user's
 * orders through one shared update dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using lib.util;
using lib.ui;
using lib.ui.form;
using lib.ui.appform;
using control = lib.ui.control;
using lib.info;

using lib.exception;
using lib.data;

using lib.trans;

using obmeno.info;
using lib.streaming;
using server = obmeno.order;

using obmeno.control;
using lib.events;
using lib.ui.util;
using lib.service;

namespace obmeno.ui 
{
	/// <summary>
	/// Journal view over the inherited viewOrder grid. The journal type and the setting row decide
	/// what is shown, while hideOrderList and the tbUp/tbDown pin state are kept only in this
	/// instance.
	/// </summary>
	public class ViewOrderJournal : ViewOrderBook
	{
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
		/// Journal type given to the constructor ("AE", "DEALER"), or null for the parameterless
		/// constructor, which adds no context menu items of its own.
		/// </summary>
		private string journalType=null;
		/// <summary>
		/// Created in initializeUI and filled from dsOrderJournalSetting by setSettingEffective. It
		/// is used both to query the server on refresh and to decide in isJournalOrder whether a
		/// streamed order belongs here.
		/// </summary>
		private obmeno.streaming.OrderJournalFilter journalFilter;
		private UITaskAction tbReleaseHold;
		/// <summary>
		/// uiTaskAction1 to uiTaskAction5 are disabled tasks with no image or handler, placed
		/// between the groups in the customTaskActions order.
		/// </summary>
		private UITaskAction uiTaskAction1;
		private UITaskAction uiTaskAction2;
		private UITaskAction tbReject;
		private UITaskAction tbClientInfo;
		private UITaskAction tbFilter;
		/// <summary>
		/// Holds a single setting row once initializeUI has run. Many handlers read setting[0]
		/// directly, so they depend on that row existing.
		/// </summary>
		private obmeno.order.DSOrderJournalSetting dsOrderJournalSetting;
		private OrderInputShortcutKeys_59KeyMode1 key59 = new OrderInputShortcutKeys_59KeyMode1();
		
		
		#region Context Menu Item
		/// <summary>
		/// These items are created only by the "AE" constructor branch, except Enquire and Setting,
		/// which the "DEALER" branch also creates. For any other journal they stay null, and the
		/// popup handler checks mnuAckOrder and mnuEnquireOrder for null before using them.
		/// </summary>
		private ViewOrders.OrderContextMenuItem mnuCancelOrder;
		private ViewOrders.OrderContextMenuItem mnuUpdateOrder;
		private ViewOrders.OrderContextMenuItem mnuAckOrder;
		private ViewOrders.OrderContextMenuItem mnuReleaseHoldOrder;
		private ViewOrders.OrderContextMenuItem mnuEnquireOrder;
		private ViewOrders.OrderContextMenuItem mnuClientInfo;
		private ViewOrders.OrderContextMenuItem mnuSetting;
		/// <summary>
		/// Created only when the client is not the lite version; the popup handler tests
		/// isLiteVersion before touching it.
		/// </summary>
		private ViewOrders.OrderContextMenuItem mnuOrderAlloc;
		#endregion
		/// <summary>
		/// Cancel dialog for this journal, recreated whenever UILib reports it disposed.
		/// </summary>
		ViewOrderCancel viewOrderCancel;
		/// <summary>
		/// Static, so every journal instance and the static updateOrder and updateLastOrder entry
		/// points share one update dialog, recreated when it has been disposed.
		/// </summary>
		static ViewOrderUpdate	viewOrderUpdate;
		private UITaskAction tbReleasePro;
		private UITaskAction tbInputSameOrder;
		private UITaskAction uiTaskAction3;
		private UITaskAction tbUp;
		private UITaskAction uiTaskAction4;
		private UITaskAction tbDown;
		/// <summary>
		/// Dialog used when several rows are updated at once and the system setting
		/// allow_multi_order_update is "Y".
		/// </summary>
		ViewOrderUpdateMulti	viewOrderUpdateMulti;
		private Janus.Windows.GridEX.GridEXPrintDocument gridEXPrintDocument1;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private UITaskAction uiTaskAction5;
		private UITaskAction tbPrint;
		/// <summary>
		/// Fallback order input view, created on first use by getOrderInput when no order input
		/// view is found in the form group.
		/// </summary>
		private ViewOrderInput l_order_view;
		private lib.streaming.BroadcastReceiver orderAllocBroadcastReceiver;
		/// <summary>
		/// Order ids the user has marked hidden, keyed by the order_id string. tbRefresh uses it to
		/// set "hidden" = "Y" again on freshly loaded rows, because the server table does not carry
		/// that mark.
		/// </summary>
		private System.Collections.Hashtable hideOrderList = new Hashtable();

		public ViewOrderJournal() 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// init must run after InitializeComponent, because InitializeComponent is where
			// orderAllocBroadcastReceiver is created.
			init();
		}

		public ViewOrderJournal(string a_journal_type) 
		{
			InitializeComponent();
			init();
			
			// Stored before the branches below, which hide toolbar tasks and add context menu
			// items for this type.
			journalType = a_journal_type;
			// The "AE" journal hides the execution, release-processing and reject tasks, and
			// builds the full order action menu.
			if (a_journal_type == "AE")			//for AE
			{
				tbFullyExec.visible = false;
				tbPartialExec.visible = false;
				tbReleasePro.visible = false;
				tbReject.visible = false;

				// count is the insertion position passed to addContextMenuFunction, so items and
				// "-" separators appear in the order they are added here.
				int count =0;
				
				// The name given as the first argument ("Cancel", "Update" and so on) is the
				// string that viewOrder_OrderContextMenuFunctionClicked matches to pick a task.
				// The shortcut shown is the task's key at construction time; setSettingEffective
				// may change it later.
				mnuCancelOrder = viewOrder.addContextMenuFunction("Cancel", "=Btn.CancelOrder", tbCancel.shortCutKey, count++);
				viewOrder.addContextMenuFunction(null, "-", Keys.None, count++);
				viewOrder.addContextMenuFunction(null, "-", Keys.None, count++);
				mnuUpdateOrder = viewOrder.addContextMenuFunction("Update", "=Btn.UpdateOrder", tbUpdate.shortCutKey, count++);
				viewOrder.addContextMenuFunction(null, "-", Keys.None, count++);
				viewOrder.addContextMenuFunction(null, "-", Keys.None, count++);
				// The allocation item and its separators are skipped for the lite version, which
				// leaves mnuOrderAlloc null.
				if (!MTSClientInfo.isLiteVersion)
				{
					// When the AEOrderJournalOrderAllocation feature value is empty, the item uses
					// the "=Func.MTS.OrderAlloc" caption; otherwise it uses
					// "=Func.MTS.OrderAllocAE". performOrderAlloc and the popup make the same
					// choice between MTS.OrderAlloc and MTS.OrderAllocAE.
					if (Library.isEmpty(MTSClientInfo.CurrentFeature.AEOrderJournalOrderAllocation))
					{
							mnuOrderAlloc =viewOrder.addContextMenuFunction("OrderAlloc", "=Func.MTS.OrderAlloc", Keys.None, count++);
					}
					else
					{
						mnuOrderAlloc =viewOrder.addContextMenuFunction("OrderAlloc", "=Func.MTS.OrderAllocAE", Keys.None, count++);
					}
					viewOrder.addContextMenuFunction(null, "-", Keys.None, count++);
					viewOrder.addContextMenuFunction(null, "-", Keys.None, count++);
				}
				mnuAckOrder = viewOrder.addContextMenuFunction("Ack", "=Btn.AcknowledgeOrder", tbAcknowledge.shortCutKey, count++);
				mnuReleaseHoldOrder = viewOrder.addContextMenuFunction("ReleaseHold", "=Btn.HoldReleaseOrder", tbReleaseHold.shortCutKey, count++);
				viewOrder.addContextMenuFunction(null, "-", Keys.None, count++);
				mnuEnquireOrder = viewOrder.addContextMenuFunction("Enquire", "=Btn.EnquireOrder", tbEnquiry.shortCutKey, count++);
				mnuClientInfo = viewOrder.addContextMenuFunction("ClientInfo", "=Msg.ShowPortfolio", tbClientInfo.shortCutKey, count++);
				mnuSetting = viewOrder.addContextMenuFunction("Setting", "=Btn.OrderJournalSetting", tbSetting.shortCutKey, count++);
				viewOrder.addContextMenuFunction(null, "-", Keys.None, count++);
			}
			else if (a_journal_type == "DEALER")	//for dealer's screen
			{
				// The "DEALER" journal hides the client info, acknowledge, cancel, update, release
				// hold and input-same-order tasks, and offers only the Enquire and Setting menu
				// items.
				tbClientInfo.visible = false;
				tbAcknowledge.visible = false;
				tbCancel.visible = false;
				tbUpdate.visible = false;
				tbReleaseHold.visible = false;
				tbInputSameOrder.visible = false;


				int count =0;
			
				mnuEnquireOrder = viewOrder.addContextMenuFunction("Enquire", "=Btn.EnquireOrder", tbEnquiry.shortCutKey, count++);
				mnuSetting = viewOrder.addContextMenuFunction("Setting", "=Btn.OrderJournalSetting", tbSetting.shortCutKey, count++);
				viewOrder.addContextMenuFunction(null, "-", Keys.None, count++);
			}

			((Janus.Windows.GridEX.GridEX)viewOrder.grid).RootTable.Columns["hidden"].Visible = MTSClientInfo.CurrentFeature.EnableOrderJournalHideOrder;
			((Janus.Windows.GridEX.GridEX)viewOrder.grid).RootTable.Columns["allocated_status"].Visible = MTSClientInfo.CurrentFeature.EnableOrderJournalOrderAllocMessage;

			// The receiver gets an allocation message filter only when the allocation message
			// column is enabled; its MessageReceived handler drops any data that is not an
			// OrderAllocationMessage.
			if (MTSClientInfo.CurrentFeature.EnableOrderJournalOrderAllocMessage)
			{
				orderAllocBroadcastReceiver.setFilter(new obmeno.streaming.OrderAllocationMessageFilter());
			}
				
		}
		
		/// <summary>
		/// Shared setup for both constructors: the default visible columns, and the broadcast
		/// receiver wired to the main form's socket connector.
		/// </summary>
		private void init()
		{
			// Comma-separated grid column names shown by default; column settings later restored
			// by setMiscSettings can change this.
			viewOrder.setColumnsVisible("order_status, cr_action_code, order_no, client_acc_code, bs_flag, product_code, order_type, price, ccy, qty, exec_qty, outstand_qty, reject_qty, create_user, create_time");
			// The receiver reads from the active main form's socket connector, and the next line
			// makes sure that connector is connected before any message is expected.
			orderAllocBroadcastReceiver.socketReceiver = UIMainForm.activeMainForm.socketConnector;
			((SocketConnector) orderAllocBroadcastReceiver.socketReceiver).ensureConnected();

		}
		
		/// <summary>
		/// Builds the default setting row, creates and applies the filter, and hooks grid events.
		/// The filter must exist before setSettingEffective is called, because that method calls
		/// journalFilter.setSetting first.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();
			
			// The default update and cancel keys come from the user's order input shortcut keys,
			// while hold-release and acknowledge default to F7 and F8, stored as key text.
			OrderInputShortcutKeys sc = MTSClientInfo.getOrderInputShortcutKeys();

			dsOrderJournalSetting.setting.Columns["order_update_key_code"].DefaultValue = Library.keyCodeToText(sc.OrderUpdate);
			dsOrderJournalSetting.setting.Columns["order_cancel_key_code"].DefaultValue = Library.keyCodeToText(sc.OrderCancel);
			dsOrderJournalSetting.setting.Columns["order_hold_rel_key_code"].DefaultValue = Library.keyCodeToText(Keys.F7);
			dsOrderJournalSetting.setting.Columns["order_ack_key_code"].DefaultValue = Library.keyCodeToText(Keys.F8);

			dsOrderJournalSetting.setting.Columns["user"].DefaultValue = lib.info.ClientInfo.CurrentLogonUser;
			dsOrderJournalSetting.setting.Columns["hide_reject_reason"].DefaultValue = "N";
			dsOrderJournalSetting.setting.Columns["play_sound"].DefaultValue = "N";
			dsOrderJournalSetting.setting.Columns["activate_window"].DefaultValue = "N";
			// The defaults make a new journal show not-acknowledged orders, both sides, and every
			// listed order status ("Y" on each status column).
			dsOrderJournalSetting.setting.Columns["acknowledge_flag"].DefaultValue = server.OrderJournal_AcknowledgeFlag.NotAcknowledged;
			dsOrderJournalSetting.setting.Columns["bs_flag"].DefaultValue = server.OrderJournal_BSFlag.All;

			// When ShowSelfOrderJournalOrders is on, create_user defaults to the logged-on user,
			// so the filter starts limited to that user's own orders.
			if (MTSClientInfo.CurrentFeature.ShowSelfOrderJournalOrders)
			{
				dsOrderJournalSetting.setting.Columns["create_user"].DefaultValue = lib.info.ClientInfo.CurrentLogonUser;
			}

			dsOrderJournalSetting.setting.Columns[server.OrderStatus.Cancelled].DefaultValue = "Y";
			dsOrderJournalSetting.setting.Columns[server.OrderStatus.FullyExec].DefaultValue = "Y";
			dsOrderJournalSetting.setting.Columns[server.OrderStatus.New].DefaultValue = "Y";
			dsOrderJournalSetting.setting.Columns[server.OrderStatus.PartialExec].DefaultValue = "Y";
			dsOrderJournalSetting.setting.Columns[server.OrderStatus.Processing].DefaultValue = "Y";
			dsOrderJournalSetting.setting.Columns[server.OrderStatus.Queued].DefaultValue = "Y";
			dsOrderJournalSetting.setting.Columns[server.OrderStatus.Rejected].DefaultValue = "Y";
			dsOrderJournalSetting.setting.Columns[server.OrderStatus.WaitForApprove].DefaultValue = "Y";
			

			// NewsettingRow takes the column defaults set above, so this single row holds them
			// all. AcceptChanges marks it unchanged before it is handed to the filter.
			dsOrderJournalSetting.setting.AddsettingRow(dsOrderJournalSetting.setting.NewsettingRow());
			dsOrderJournalSetting.AcceptChanges();
			
			
			journalFilter = new obmeno.streaming.OrderJournalFilter();
			
			// Applies the row to the filter, toolbar, shortcut keys and sort order before the
			// managed AE and account lists are added and the filter is given to the grid.
			setSettingEffective();
			journalFilter.setManagedAE(MTSClientInfo.getManagedAE());
			journalFilter.setManagedCacc(MTSClientInfo.getManagedCacc());
			viewOrder.setFilter(journalFilter);

			((Control)viewOrder.grid).KeyDown += new KeyEventHandler(ViewOrderJournal_FormKeyDown);
			
			viewOrder.contextMenuPrice.ActionPerformed +=new StateEventHandler(contextMenuPrice_ActionPerformed);
			viewOrder.contextMenuQty.ActionPerformed +=new StateEventHandler(contextMenuQty_ActionPerformed);

			// The pin-to-top and pin-to-bottom buttons show for the values "Y" and "A". Only "Y"
			// also unpins them when the selection changes (see viewOrder_SelectedRowChanged).
			bool arrowButtons = MTSClientInfo.CurrentFeature.ShowAllButtonsInOrderJournal == "Y" || MTSClientInfo.CurrentFeature.ShowAllButtonsInOrderJournal == "A";
			tbDown.visible = arrowButtons;
			tbUp.visible = arrowButtons;

			// The print document prints the grid itself, so a print shows the grid's current
			// columns and rows.
			gridEXPrintDocument1.GridEX = (Janus.Windows.GridEX.GridEX)viewOrder.grid;
			tbPrint.visible = MTSClientInfo.CurrentFeature.EnableAEOrderJournalPrint;
		}
		
		/// <summary>
		/// Copies dsOrderJournalSetting into the filter and the view. It runs after initializeUI,
		/// after the setting dialog returns OK, and after setMiscSettings loads saved XML.
		/// </summary>
		private void setSettingEffective()
		{

			journalFilter.setSetting(dsOrderJournalSetting);
			if (dsOrderJournalSetting.setting.Rows.Count > 0)
			{
				DataRow dr = dsOrderJournalSetting.setting.Rows[0];
				
				// FindForm returns null until this view is hosted in a form; the toolbar state is
				// then left alone and only the other settings are applied.
				UIFunctionForm form = (UIFunctionForm)FindForm();
				
				if (form != null)
				{
					debugOut("set toolbar visible = " + (dr["hide_toolbar"].ToString() != "Y"));

					// hide_toolbar "Y" hides the toolbar; any other value, including empty, shows
					// it. getMiscSettings writes the same flag back from toolBarVisible.
					form.setToolbarVisible(dr["hide_toolbar"].ToString() != "Y");
				}
				
				// Each shortcut key is overridden only when its column holds non-empty key text,
				// so an empty value keeps the task's current key (F5, F4, F7, F8 from the
				// designer).
				if (!Library.isEmpty(dr["order_update_key_code"]))
				{
					tbUpdate.shortCutKeyCode = Library.keyTextToCode(dr["order_update_key_code"].ToString());
				}
				
				if (!Library.isEmpty(dr["order_cancel_key_code"]))
				{
					tbCancel.shortCutKeyCode = Library.keyTextToCode(dr["order_cancel_key_code"].ToString());
				}
				
				if (!Library.isEmpty(dr["order_hold_rel_key_code"]))
				{
					tbReleaseHold.shortCutKeyCode = Library.keyTextToCode(dr["order_hold_rel_key_code"].ToString());
				}
				
				if (!Library.isEmpty(dr["order_ack_key_code"]))
				{
					tbAcknowledge.shortCutKeyCode = Library.keyTextToCode(dr["order_ack_key_code"].ToString());
				}
				
				// Re-registers the task shortcut keys after the key codes above have changed.
				resetTaskShortcutKeys();
				
				
				// Up to five sort columns are passed as strings; empty columns become empty
				// strings.
				viewOrder.setSortOrder(dr["sort1"].ToString(), dr["sort2"].ToString(), dr["sort3"].ToString(), dr["sort4"].ToString(), dr["sort5"].ToString());
			}
			else
			{
				// With no setting row, the grid is given a one-element array whose only entry is
				// null.
				viewOrder.setSortOrder(new string[1]);
			}

		}

		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container, which owns the UITaskAction
			// components and the broadcast receiver.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(obmeno.ui.ViewOrderJournal));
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
			this.gridEXPrintDocument1 = new Janus.Windows.GridEX.GridEXPrintDocument();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.uiTaskAction5 = new lib.ui.form.UITaskAction(this.components);
			this.tbPrint = new lib.ui.form.UITaskAction(this.components);
			this.orderAllocBroadcastReceiver = new lib.streaming.BroadcastReceiver(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dsOrderJournalSetting)).BeginInit();
			this.SuspendLayout();
			// 
			// viewOrder
			// 
			this.viewOrder.OrderUpdated += new obmeno.ui.ViewOrders.OrderEventHandler(this.viewOrder_OrderUpdated);
			this.viewOrder.OrderReceived += new obmeno.ui.ViewOrders.OrderEventHandler(this.viewOrder_OrderReceived);
			this.viewOrder.OrderContextMenuFunctionClicked += new obmeno.ui.ViewOrders.OrderContextMenuFunctionEventHandler(this.viewOrder_OrderContextMenuFunctionClicked);
			this.viewOrder.RowClick += new System.Windows.Forms.MouseEventHandler(this.viewOrder_RowClick);
			this.viewOrder.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.viewOrder_LoadingRow);
			this.viewOrder.OrderContextMenuPopup += new System.EventHandler(this.viewOrder_OrderContextMenuPopup);
			this.viewOrder.ActionSettleClick += new System.EventHandler(this.viewOrder_ActionSettleClick);
			this.viewOrder.SelectedRowChanged += new System.EventHandler(this.viewOrder_SelectedRowChanged);
			// 
			// customTaskActions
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
			// gridEXPrintDocument1
			// 
			this.gridEXPrintDocument1.CardColumnsPerPage = 1;
			this.gridEXPrintDocument1.ExpandFarColumn = true;
			this.gridEXPrintDocument1.FitColumns = Janus.Windows.GridEX.FitColumnsMode.SizingColumns;
			this.gridEXPrintDocument1.GridEX = null;
			this.gridEXPrintDocument1.PageFooterCenter = "";
			this.gridEXPrintDocument1.PageFooterLeft = "";
			this.gridEXPrintDocument1.PageFooterRight = "";
			this.gridEXPrintDocument1.PageHeaderCenter = "";
			this.gridEXPrintDocument1.PageHeaderLeft = "";
			this.gridEXPrintDocument1.PageHeaderRight = "";
			this.gridEXPrintDocument1.PrintBackgroundImage = false;
			this.gridEXPrintDocument1.PrintCollapsedRows = true;
			this.gridEXPrintDocument1.PrintHierarchical = false;
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Document = this.gridEXPrintDocument1;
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
			this.tbPrint.ActionPerformed += new System.EventHandler(this.tbPrint_ActionPerformed);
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
		
		private void debugOut(object a_msg, params object[] a_param)
		{
			// Passes this view as the source of the debug message along with the format
			// parameters.
			Library.debugOut(this, a_msg, a_param);
		}
		
		
		/// <summary>
		/// Opens the shared update dialog for the first open order returned by the
		/// "ViewOrderJournal.GetOSOrder" query for the logged-on user. If the query returns no
		/// rows, nothing happens.
		/// </summary>
		public static void updateLastOrder(bool a_focus_qty, Keys a_update_key)
		{
			ParameterRow parameters = new ParameterRow();
			parameters.addParameter("user_code", ClientInfo.CurrentLogonUser);
			
			DataTable openOrderTable = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderJournal.GetOSOrder", parameters, null);
			
			if (openOrderTable.Rows.Count > 0)
			{
				// Only row 0 is used, so the order the query returns its rows in decides which
				// order counts as the last one.
				DataRow dr=openOrderTable.Rows[0];

				if (UILib.isDisposedView(viewOrderUpdate))
				{
					viewOrderUpdate = new ViewOrderUpdate();
				}
				
				// -1 for price and quantity means "no override": the dialog shows the order's own
				// values.
				openUpdateOrderScreen(viewOrderUpdate, dr, a_focus_qty, -1, -1, false, a_update_key);
			}	
		}
		
		
		/// <summary>
		/// Static entry point for other screens: opens the shared update dialog for a row they
		/// supply.
		/// </summary>
		public static void updateOrder(DataRow a_row, bool a_focus_qty, Keys a_update_key)
		{
			if (UILib.isDisposedView(viewOrderUpdate))
			{
				viewOrderUpdate = new ViewOrderUpdate();
			}
			
			openUpdateOrderScreen(viewOrderUpdate, a_row, a_focus_qty, -1, -1, false, a_update_key);
		}
		
		/// <summary>
		/// Does nothing when either the view or the row is null. Otherwise the row is copied into a
		/// fresh DSOrders, so the dialog works on a detached copy rather than on the grid's row.
		/// </summary>
		private static void openUpdateOrderScreen(ViewOrderUpdate a_view, DataRow a_row, bool a_focus_qty, decimal a_new_price, decimal a_new_qty, bool a_update_adv_setting, Keys a_update_key)
		{
			if (a_view != null && a_row != null)
			{
				server.DSOrders orders = new server.DSOrders();
				DataRow dr = orders.orders.NewRow();
				Library.copyDataRow(a_row, dr);
				orders.orders.Rows.Add(dr);
				// AcceptChanges leaves the copied row unchanged, so the dialog starts from a clean
				// row state.
				orders.AcceptChanges();
				a_view.setOrder(orders);

				// -1 is the "keep the order's value" marker. For example, a right-click price pick
				// of 12.5 arrives as a_new_price = 12.5 with a_new_qty = -1, so only the price is
				// preset.
				if (a_new_price != -1)
				{
					a_view.setNewPrice(a_new_price);
				}
				
				if (a_new_qty != -1)
				{
					a_view.setNewQty(a_new_qty);
				}

				a_view.focusQty = a_focus_qty;
				// Set when a double-click on trigger_price hits an OCO order, telling the dialog
				// to open its advanced settings.
				a_view.updateAdvSettingWhenOpen = a_update_adv_setting;
				a_view.setUpdateShortcutKey(a_update_key);
				UILib.showSingleDialog(a_view);
				
			}
		}
		
		/// <summary>
		/// Instance path used by the toolbar, clicks and keys. It checks MTS.OrderUpdateCancel
		/// access first, then picks the multi-order or single-order dialog.
		/// </summary>
		private void openUpdateOrderScreen(bool a_focus_qty, decimal a_new_price, decimal a_new_qty, bool a_update_adv_setting)
		{
			UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
			
			System.Collections.IList selectedRows = viewOrder.grid.getSelectedRows();
			DataRow order = viewOrder.grid.getSelectedRow();
			// The multi-order dialog is used only for more than one selected row and only when the
			// system setting allow_multi_order_update is "Y"; otherwise just the focused row is
			// updated.
			if (selectedRows.Count > 1 && MTSClientInfo.systemSetting()["allow_multi_order_update"].ToString() == "Y")
			{
					// The multi dialog is seeded with the focused row's price, or 0 when no row
					// has focus. The price and quantity overrides are not passed on this path.
					decimal price = 0;
					if (order != null)
					{
						price = Library.toDecimal(order["price"]);
					}
					if (UILib.isDisposedView(viewOrderUpdateMulti))
					{
						viewOrderUpdateMulti = new ViewOrderUpdateMulti();
					}
					viewOrderUpdateMulti.setOrders(selectedRows, price);
					UILib.showSingleDialog(viewOrderUpdateMulti);
			}
			else
			{
				if (order != null)
				{
					if (UILib.isDisposedView(viewOrderUpdate))
					{
						viewOrderUpdate = new ViewOrderUpdate();
					}
					openUpdateOrderScreen(viewOrderUpdate, order, a_focus_qty, a_new_price, a_new_qty, a_update_adv_setting, tbUpdate.shortCutKey);
				}
				else
				{
					// With no focused row, AppException "Error.OrderNotFound" is thrown to the
					// task caller.
					throw new AppException("Error.OrderNotFound");
				}
			}
		}
		
		private void tbUpdate_ActionPerformed(object sender, System.EventArgs e) 
		{
			// Opens the update dialog with focus on price and no preset values.
			openUpdateOrderScreen(false, -1, -1, false);
			
		}
		
		private void tbCancel_ActionPerformed(object sender, System.EventArgs e) 
		{
			UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");

			System.Collections.IList selectedRows = viewOrder.grid.getSelectedRows();
			
			// Cancelling several rows at once needs the system setting allow_multi_order_cancel
			// set to "Y" and a confirmation. Each order is then cancelled in its own try, so one
			// failure does not stop the rest.
			if (selectedRows.Count > 1 && MTSClientInfo.systemSetting()["allow_multi_order_cancel"].ToString() == "Y")
			{
				if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.CancelOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					string errMsg = "";
					
					foreach (DataRow order in selectedRows)
					{
						string orderNo = order["order_no"].ToString();

						try
						{
							server.ITradingEngine te = (server.ITradingEngine) ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
							
							// Each cancel request carries the station's order input channel and
							// only the order_id of the row.
							server.OrderCancelInfo orderCancel = new obmeno.order.OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
							orderCancel.order_id =  order["order_id"].ToString();
							
							te.cancelOrder(orderCancel);
						}
						catch (Exception ex)
						{
							// Each failure adds one line of "Error.OrderError" text with that
							// order's number and localized error, so all failures appear in a
							// single message.
							errMsg += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
						}
					}
					
					if (!Library.isEmpty(errMsg))
					{
						// With IgnoreCancelOrderMessage set, the collected errors only go to the
						// debug output and the user sees nothing.
						if (MTSClientInfo.CurrentFeature.IgnoreCancelOrderMessage)
						{
							debugOut("cancel error = " + errMsg);
						}
						else
						{
							ClientLib.showError(this, errMsg);

						}
					}
				}
			}
			else
			{
				// Single-order path, also taken when more than one row is selected but
				// multi-cancel is not allowed: only the focused row is cancelled.
				DataRow order = viewOrder.grid.getSelectedRow();
				
				if (order != null)
				{
					try
					{
						if (UILib.isDisposedView(viewOrderCancel))
						{
							viewOrderCancel = new ViewOrderCancel();
						}	
					
						// As in openUpdateOrderScreen, the cancel dialog gets a detached, accepted
						// copy of the row.
						server.DSOrders orders = new server.DSOrders();
						DataRow dr = orders.orders.NewRow();
						Library.copyDataRow(order, dr);
						orders.orders.Rows.Add(dr);
						orders.AcceptChanges();
						viewOrderCancel.setOrder(orders);

						viewOrderCancel.setCancelShortcutKey(tbCancel.shortCutKey);
						// The user setting confirm_cancel_order chooses between showing the cancel
						// dialog and cancelling straight away without it.
						if (MTSClientInfo.getUserInfoSetting("confirm_cancel_order"))
						{
							UILib.showSingleDialog(viewOrderCancel);
						}
						else
						{
							viewOrderCancel.cancelOrder();
						}
					}
					catch (Exception ex)
					{
						// With IgnoreCancelOrderMessage, the error goes to errHandle; otherwise
						// throw; rethrows it unchanged to the task caller.
						if (MTSClientInfo.CurrentFeature.IgnoreCancelOrderMessage)
						{
							Library.errHandle(this, ex);
						}
						else
						{
							throw;
						}
					}
				}
				else
				{
					throw new AppException("Error.OrderNotFound");
				}
			}
		}
		
		/// <summary>
		/// Replaces the grid's table with the server's result for the current filter. Local hidden
		/// marks are reapplied only when the hide-order feature is on.
		/// </summary>
		private void tbRefresh_ActionPerformed(object sender, System.EventArgs e) 
		{
			server.ITradingEngine te = (server.ITradingEngine) ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			DataTable dt = te.getOrderJournalOrders(journalFilter);
			
			if (MTSClientInfo.CurrentFeature.EnableOrderJournalHideOrder)
			{
				foreach(DataRow dr in dt.Rows)
				{
					// hideOrderList holds only ids marked hidden, so rows not in it keep whatever
					// "hidden" value the server table gives them.
					if (hideOrderList[Library.toString(dr["order_id"])]!=null)
					{
						dr["hidden"] = "Y";
					}
				}
			}
			viewOrder.dataTable = dt;
		}
		
		private void tbAcknowledge_ActionPerformed(object sender, System.EventArgs e) 
		{
			acknowledgeOrder();
		}
		
		/// <summary>
		/// Acknowledges every selected row. It is also handed to the allocation view as its
		/// AcknowledgeDelegate in performOrderAlloc.
		/// </summary>
		private void acknowledgeOrder()
		{
			System.Collections.IList selectedRows = viewOrder.grid.getSelectedRows();
			if (selectedRows.Count > 0 )
			{
				string errMsg = "";
					
				foreach (DataRow order in selectedRows)
				{
					string orderNo = order["order_no"].ToString();
					try
					{
						server.ITradingEngine te = (server.ITradingEngine) ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
						te.acknowledgeOrder(order["order_id"].ToString());
					}
					catch (Exception ex)
					{
						// A failure is passed to errHandle and also added to the combined message
						// shown after the loop.
						Library.errHandle(this, ex);
						errMsg += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
					}
				}
					
				if (!Library.isEmpty(errMsg))
				{
						
					ClientLib.showError(this, errMsg);
				}
			}
			else
			{
				// An empty selection throws "Error.OrderNotFound" instead of doing nothing.
				throw new AppException("Error.OrderNotFound");
			}
		}

		/// <summary>
		/// The setting dialog edits the same dataset instance. On OK, its result replaces the
		/// contents, then the settings are applied and the journal is reloaded.
		/// </summary>
		private void tbSetting_ActionPerformed(object sender, System.EventArgs e) 
		{
			ViewOrderJournalSetting orderJournalSetting = new ViewOrderJournalSetting();
			orderJournalSetting.setDataSet(dsOrderJournalSetting);
			
			if (orderJournalSetting.ShowDialog(ClientLib.findForm(this)) == DialogResult.OK)
			{
				Cursor.Current = Cursors.WaitCursor;
				
				// Clear followed by Merge replaces the whole dataset with the dialog's copy;
				// AcceptChanges then marks the merged row unchanged.
				dsOrderJournalSetting.Clear();
				dsOrderJournalSetting.Merge(orderJournalSetting.getDataSet());
				dsOrderJournalSetting.AcceptChanges();
				
				setSettingEffective();
				// The refresh runs before the filter is given to the grid again, so the reloaded
				// rows come from the new setting.
				performTask(tbRefresh);
				viewOrder.setFilter(journalFilter);
			}
			
		}
		
		private void tbEnquiry_ActionPerformed(object sender, System.EventArgs e) 
		{
			DataRow order = viewOrder.grid.getSelectedRow();
			
			if (order != null)
			{
				// Gets the enquiry view from the main form's MTS.OrderEnquiry function, loads the
				// focused order by id, and shows it modally over this view's form.
				ViewOrderEnquiry viewOrderEnquiry = (ViewOrderEnquiry)UIMainForm.activeMainForm.getFunctionObject("MTS.OrderEnquiry");
				
				viewOrderEnquiry.retrieveOrderById(order["order_id"].ToString());
				
				UIForm enquiryForm = UIFunctionForm.createDialog(viewOrderEnquiry);
				
				enquiryForm.ShowDialog(ClientLib.findForm(this));
			}
			else
			{
				throw new AppException("Error.OrderNotFound");
			}
			
		}
		
		private void tbPartialExec_ActionPerformed(object sender, System.EventArgs e) 
		{
			DataRow order = viewOrder.grid.getSelectedRow();
			
			if (order != null)
			{
				// The execution view for MTS.OrderExecution is loaded with the focused order and
				// shown as a modal dialog; only the focused row is used even when several rows are
				// selected.
				ViewOrderExecutionBase viewOrderExecution = (ViewOrderExecutionBase)UIMainForm.activeMainForm.getFunctionObject("MTS.OrderExecution");
				viewOrderExecution.retrieveOrderById(order["order_id"].ToString());
				
				UIForm execForm = UIForm.createDialog(viewOrderExecution);
				
				execForm.ShowDialog(ClientLib.findForm(this));
			}
			else
			{
				throw new AppException("Error.OrderNotFound");
			}
		}
		
		/// <summary>
		/// Fully executes every selected order by reporting one executed trade for its remaining
		/// quantity at the order price.
		/// </summary>
		private void tbFullyExec_ActionPerformed(object sender, System.EventArgs e) 
		{
			System.Collections.IList selectedRows = viewOrder.grid.getSelectedRows();
			
			string errMsg = "";
			
			if (selectedRows.Count > 0 )
			{
				// Access to MTS.OrderExecution is checked only when rows are selected, before the
				// confirmation is shown.
				UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderExecution");
				
				if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.ExecSelectedOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					foreach (DataRow order in selectedRows)
					{
						string orderNo = order["order_no"].ToString();
						try
						{
							server.OrderAction action = new server.OrderAction();
							action.actionCode = server.OrderActionCode.Exec;
							action.actionOrder.orders[0].order_id = order["order_id"].ToString();
							
							server.DSOrders.executed_tradesRow exec = action.actionOrder.executed_trades.Newexecuted_tradesRow();
							// The trade uses price and outstand_qty. For example, qty 1000 with
							// exec_qty 300 at price 12.5 has outstand_qty 700, so one trade of 700
							// at 12.5 is sent.
							exec["price"] = order["price"];
							exec["qty"] = order["outstand_qty"];
							action.actionOrder.executed_trades.Addexecuted_tradesRow(exec);
							
							server.IOrderFlowManager ofm = (server.IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
							
							ofm.performOrderAction(action);
						}								
						catch (Exception ex)
						{
							errMsg += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
						}
					}
					
					if (!Library.isEmpty(errMsg))
					{
						ClientLib.showError(this, errMsg);
					}
				}
			}
			else
			{
				throw new AppException("Error.OrderNotFound");
			}
		}
		
		/// <summary>
		/// Sends a ReleaseProcessing action for each selected order after one confirmation,
		/// collecting per-order errors like the other multi-row tasks.
		/// </summary>
		private void tbReleasePro_ActionPerformed(object sender, System.EventArgs e) 
		{
			System.Collections.IList selectedRows = viewOrder.grid.getSelectedRows();
			
			if (selectedRows.Count > 0 )
			{
				if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.ReleaseProcessingOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					string errMsg = "";
					
					foreach (DataRow order in selectedRows)
					{
						string orderNo = order["order_no"].ToString();
						
						try
						{
							server.OrderAction action = new server.OrderAction();
							action.actionCode = server.OrderActionCode.ReleaseProcessing;
							action.actionOrder.orders[0].order_id = order["order_id"].ToString();
							
							server.IOrderFlowManager ofm = (server.IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
							
							ofm.performOrderAction(action);
						}								
						catch (Exception ex)
						{
							errMsg += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
						}
					}
					
					if (!Library.isEmpty(errMsg))
					{
						ClientLib.showError(this, errMsg);
					}
				}
			}
			else
			{
				throw new AppException("Error.OrderNotFound");
			}
		}

		/// <summary>
		/// Reloads the journal the same way the refresh button does.
		/// </summary>
		protected override void refreshBook()
		{
			performTask(tbRefresh);
		}

		protected override bool isJournalOrder(server.DSOrders.ordersRow a_order)
		{
			// Delegates to the filter, which holds the current settings, with true as its first
			// argument.
			return journalFilter.isJournalOrder(true, a_order);
		}
		
		/// <summary>
		/// Restores saved settings from XML: grid columns, font and the setting row. The journal is
		/// always reloaded, even when the XML holds no row.
		/// </summary>
		public override void setMiscSettings(string a_setting)
		{
			dsOrderJournalSetting.Clear();
			dsOrderJournalSetting.ReadXml(new System.IO.StringReader(a_setting));
			
			// Columns, font and setSettingEffective are applied only when a row exists and its
			// columns value is not null; otherwise the dataset keeps whatever ReadXml loaded.
			if (dsOrderJournalSetting.setting.Rows.Count > 0 && !dsOrderJournalSetting.setting[0].IscolumnsNull())
			{
				viewOrder.grid.populateColumnSettings(dsOrderJournalSetting.setting[0]["columns"].ToString());
				viewOrder.grid.setFontSetting(dsOrderJournalSetting.setting[0]["font"].ToString());
				setSettingEffective();
			}
			
			
			refreshBook();
		}

		/// <summary>
		/// Counterpart of setMiscSettings. It writes the current grid columns, toolbar state and
		/// font into row 0 and returns the dataset as XML, so row 0 must exist.
		/// </summary>
		public override string getMiscSettings()
		{
			string grid_setting = viewOrder.grid.getColumnSettings(); 
			
			dsOrderJournalSetting.setting[0].columns = grid_setting;

			// Stored inverted: a visible toolbar saves "N", and setSettingEffective hides the
			// toolbar only for "Y".
			dsOrderJournalSetting.setting[0].hide_toolbar = ((UIFunctionForm)FindForm()).toolBarVisible?"N":"Y";

			dsOrderJournalSetting.setting[0].font = viewOrder.grid.getFontSetting();

			return dsOrderJournalSetting.GetXml();
		}

		public static void holdLastOrder()
		{
			// 1 holds only the last open order; holdAllOrders() passes 0 for all of them.
			holdAllOrders(1);
		}
		
		public static void holdAllOrders()
		{
			holdAllOrders(0);
		}

		/// <summary>
		/// A count of 0 holds all of the user's open, not-held orders, and 1 only the last, as
		/// passed to the query. Only site "FENDATRA" checks hold-release access here.
		/// </summary>
		private static void holdAllOrders(int a_last_count)
		{
			// The hold-release access check is applied only when the security session's site_id is
			// "FENDATRA".
			if (AppInfo.CurrentSecuritySession.site_id == "FENDATRA")
			{
				lib.ui.appform.UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderHoldRelease");
			}
			
			ParameterRow parameters = new ParameterRow();
			parameters.addParameter("user_code", ClientInfo.CurrentLogonUser);

			// a_last_count is passed as an extra argument to the named query. Each returned row is
			// then held through holdOrder with its status, so queued orders may be
			// cancelled-and-held rather than held.
			DataTable orders = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInputVELTEVEL4.GetOSNotHoldOrder", parameters, null, a_last_count);
			// There is no per-order catch, so the first failing order's exception ends the loop
			// and reaches the caller.
			foreach (DataRow dr in orders.Rows)
			{
				holdOrder(dr["order_id"].ToString(), dr["order_status"].ToString());
			}
		}

		public static void releaseLastHoldOrder()
		{
			// 1 releases the last held order; releaseAllHoldOrders() passes 0 for all of them.
			releaseAllHoldOrders(1);
		}

		public static void releaseAllHoldOrders()
		{
			releaseAllHoldOrders(0);
		}

		private static void releaseAllHoldOrders(int a_last_count)
		{
			if (AppInfo.CurrentSecuritySession.site_id == "FENDATRA")
			{
				lib.ui.appform.UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderHoldRelease");
			}

			ParameterRow parameters = new ParameterRow();
			parameters.addParameter("user_code", ClientInfo.CurrentLogonUser);

			// Runs the "ViewOrderInputVELTEVEL4.GetHoldOrder" query for the logged-on user and
			// releases each returned order. As with holding, an exception stops the loop.
			DataTable holdOrders = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInputVELTEVEL4.GetHoldOrder",  parameters, null, a_last_count);
			foreach (DataRow dr in holdOrders.Rows)
			{
				releaseHoldOrder(dr["order_id"].ToString());
			}
		}
     
		public static void holdOrder(string a_order_id, string a_order_status)
		{
			// A queued order is put on hold by cancelling it with prog_trade CancelAndHold through
			// the trading engine, which needs MTS.OrderUpdateCancel access. This applies only when
			// the HoldReleaseQueuedOrder feature is on; every other order gets a plain Hold
			// action.
			if (MTSClientInfo.CurrentFeature.HoldReleaseQueuedOrder && MTSInfo.isQueuedOrder(a_order_status))
			{
				//Cancel And Hold
				lib.ui.appform.UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
				
				server.OrderCancelInfo info = new server.OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
				info.order_id = a_order_id;
				info.prog_trade = server.ProgTrade.CancelAndHold;
				
				server.ITradingEngine te = (server.ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
				te.cancelOrder(info);

			}
			else
			{
				server.OrderAction action = new server.OrderAction();
				action.actionCode = server.OrderActionCode.Hold;
				action.actionOrder.orders[0].order_id = a_order_id;
				
				server.IOrderFlowManager ofm = (server.IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
				ofm.performOrderAction(action);
			}
		}

		/// <summary>
		/// Sends a ReleaseHold action for one order id through the order flow manager; exceptions
		/// go to the caller.
		/// </summary>
		public static void releaseHoldOrder(string a_order_id)
		{
				server.OrderAction action = new server.OrderAction();
				action.actionCode = server.OrderActionCode.ReleaseHold;
				action.actionOrder.orders[0].order_id = a_order_id;
				
				server.IOrderFlowManager ofm = (server.IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
				ofm.performOrderAction(action);
		}

		/// <summary>
		/// Toggles hold per selected row: rows with hold_flag OnHold are released and all other
		/// rows are held.
		/// </summary>
		private void tbReleaseHold_ActionPerformed(object sender, System.EventArgs e)
		{
			if (AppInfo.CurrentSecuritySession.site_id == "FENDATRA")
			{
				lib.ui.appform.UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderHoldRelease");
			}

			System.Collections.IList selectedRows = viewOrder.grid.getSelectedRows();
			if (selectedRows.Count > 0)
			{
				string errMsg = "";
				
				// Collects the order numbers of the on-hold rows for the confirmation text. For
				// example, rows 101 (on hold), 102 (not held) and 103 (on hold) give "(101, 103)";
				// on Yes, 101 and 103 are released and 102 is held.
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				foreach (DataRow order in selectedRows)
				{
					if (order["hold_flag"].ToString() == server.HoldFlag.OnHold) {
						Library.joinString(sb, ", ", order["order_no"].ToString());
					}
				}
				
				// The confirmation appears only when at least one row is on hold; a selection with
				// no held rows is held without asking.
				if (!Library.isEmpty(sb.ToString()))
				{
					if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.ReleaseHoldOrder") + " (" + sb + ")", MessageBoxButtons.YesNo) != DialogResult.Yes)
					{
						// Answering No abandons the whole batch, including the rows that would
						// have been held.
						return;
					}
				}

				foreach (DataRow order in selectedRows)
				{
					string orderID = order["order_id"].ToString();
					string orderNo = order["order_no"].ToString();
					string orderStatus = order["order_status"].ToString();
					try
					{
						if (order["hold_flag"].ToString() == server.HoldFlag.OnHold)
						{
							releaseHoldOrder(order["order_id"].ToString());
						}
						else
						{
							holdOrder(order["order_id"].ToString(), orderStatus);
						}
					}
					catch (Exception ex)
					{
						errMsg += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
					}
				}
				if (!Library.isEmpty(errMsg))
				{
					ClientLib.showError(this, errMsg);
				}
			}
			else
			{
				throw new AppException("Error.OrderNotFound");
			}
		}

		private void tbReject_ActionPerformed(object sender, System.EventArgs e)
		{
			System.Collections.IList selectedRows = viewOrder.grid.getSelectedRows();
			if (selectedRows.Count > 0)
			{
				// One reject reason is asked for once and sent with every selected order. Nothing
				// is sent unless the input dialog returns OK.
				UIViewMessageBoxInput orderRejectReason = new UIViewMessageBoxInput();
				orderRejectReason.messageText = ClientInfo.msg("RejectReason");
				if (orderRejectReason.ShowDialog(this) == DialogResult.OK)
				{
					string errMsg = "";
					
					foreach (DataRow order in selectedRows)
					{
						string orderNo = order["order_no"].ToString();
						try
						{
							server.OrderAction action = new server.OrderAction();
							action.actionCode = server.OrderActionCode.Reject;
							action.actionOrder.orders[0].order_id = order["order_id"].ToString();
							// The typed reason goes through Library.toNonZeroLengthString before
							// being set on the action.
							action.actionOrder.orders[0].reject_reason = Library.toNonZeroLengthString(orderRejectReason.inputText);
							
							server.IOrderFlowManager ofm = (server.IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
							ofm.performOrderAction(action);
						}
						catch (Exception ex)
						{
								errMsg += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
						}
					}
					
					if (!Library.isEmpty(errMsg))
					{
						ClientLib.showError(this, errMsg);
					}
				}
			}
			else
			{
				throw new AppException("Error.OrderNotFound");
			}
		}

		/// <summary>
		/// Shows the client position for the focused row's account. The user setting
		/// order_journal_acc_port picks where it appears: an existing view in this form group, or a
		/// new dialog.
		/// </summary>
		private void tbClientInfo_ActionPerformed(object sender, System.EventArgs e) 
		{
			string orderJournalAccPortSetting = MTSClientInfo.getUserInfoSettingString("order_journal_acc_port");
			
			DataRow dr = viewOrder.grid.getSelectedRow();
			
			ViewClientPositionBase viewClientInfo = null;
			
			string clientAccCode = null;
			
			// With no focused row clientAccCode stays null, and the position view is focused or
			// opened without changing its account.
			if (dr != null)
			{
				clientAccCode = Library.toString(dr["client_acc_code"]);
			}
			
			// "L" uses the left-topmost ViewClientPositionBase of this form group and focuses it
			// without activating its form.
			if (orderJournalAccPortSetting == "L")		//left
			{
				viewClientInfo = (ViewClientPositionBase) UILib.focusLeftTopestView(formGroupCode, typeof(ViewClientPositionBase));
				
				if (viewClientInfo != null)
				{
					if (clientAccCode != null)
					{
						viewClientInfo.setClientAcc(clientAccCode);
					}
					
					ClientLib.setFirstControlFocus(viewClientInfo);
				}
				
			}
			else if (orderJournalAccPortSetting == "F")
			{
				// "F" uses the last activated ViewClientPositionBase in this form group and
				// activates its form before setting focus.
				viewClientInfo = (ViewClientPositionBase) UIMainForm.activeMainForm.findLastActivatedFunctionFormViews(formGroupCode, typeof(ViewClientPositionBase));
				
				if (viewClientInfo != null)
				{
					if (clientAccCode != null)
					{
						viewClientInfo.setClientAcc(clientAccCode);
					}
					
					viewClientInfo.FindForm().Activate();
					
					ClientLib.setFirstControlFocus(viewClientInfo);
				}
				
			}
			
			// Reached for any other setting value, or when "L" or "F" found no view. A new
			// MTS.CaccPosition view is created in this form group and shown through the main form.
			if (viewClientInfo == null)
			{
				viewClientInfo = (ViewClientPositionBase)UIMainForm.activeMainForm.getFunctionObject("MTS.CaccPosition");
				
				UIForm infoForm = UIFunctionForm.createDialog(viewClientInfo);

				viewClientInfo.formGroupCode = formGroupCode;
				viewClientInfo.Text = ClientInfo.msg("Func.MTS.CaccPosition");
				viewClientInfo.functionId = "MTS.CaccPosition";

				if (clientAccCode != null)
				{
					viewClientInfo.setClientAcc(clientAccCode);
				}
				
				UIMainForm.activeMainForm.showForm(infoForm);
			}
		}


		private void viewOrder_OrderReceived(object sender, ViewOrders.OrderEventArgs e)
		{
			// Only orders that pass the journal filter trigger a sound or window activation. The
			// check uses the first row of the incoming order set.
			if (isJournalOrder(e.order.orders[0]))
			{
				if (dsOrderJournalSetting.setting[0]["play_sound"].ToString()=="Y")
				{
					ClientLib.playSound(dsOrderJournalSetting.setting[0]["sound_file"].ToString());
				}
				
				if (dsOrderJournalSetting.setting[0]["activate_window"].ToString()=="Y")
				{
					// Brings the main form forward, restores this view's form from minimized, then
					// activates it.
					UIMainForm.activeMainForm.activateMainForm();
					System.Windows.Forms.Form form = ClientLib.findForm(this);
					if (form.WindowState == FormWindowState.Minimized)
					{
						form.WindowState = FormWindowState.Normal;
					}
					form.Activate();
				}
			}
		}

		/// <summary>
		/// Sets each grid row's preview line. An unknown order always shows "Error.UnknownOrder",
		/// even when reject reasons are hidden.
		/// </summary>
		private void viewOrder_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			DataRowView dr = e.Row.DataRow as DataRowView;

			if (dr != null)
			{
				if (dr["unknown_flag"].ToString() == "Y")
				{
					e.Row.PreviewRowText = ClientInfo.msg("Error.UnknownOrder");
					e.Row.PreviewRowVisible = true;
				}
				else if (Library.isEmpty(dr["reject_reason"]) || dsOrderJournalSetting.setting[0]["hide_reject_reason"].ToString() == "Y")
				{
					e.Row.PreviewRowVisible = false;
				}
				else
				{
					// The stored reason is localized into the current language before display.
					string rejectReason = Library.getLocalizedString(ClientInfo.CurrentLanguage, dr["reject_reason"].ToString());
					
					e.Row.PreviewRowText =  rejectReason;
					e.Row.PreviewRowVisible = true;
				}
			}
		}

		private void tbFilter_ActionPerformed(object sender, System.EventArgs e)
		{
			try
			{
				// The wait cursor is reset in finally, and errors are handled here rather than
				// reaching the task caller.
				Cursor.Current = Cursors.WaitCursor;

				viewOrder.toggleFilterOrderRow();
			}
			catch(Exception ex)
			{
				ClientLib.errHandle(this,ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Shows the function chooser and runs the chosen function. Choices other than the five
		/// tested here do nothing.
		/// </summary>
		private void showOrderFunctions()
		{
			ViewOrderJournalFunctions functions = new ViewOrderJournalFunctions();

			if (functions.ShowDialog(this) == DialogResult.OK)
			{
				Cursor.Current = Cursors.WaitCursor;

				if (functions.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.AckOrder)
				{
					performTask(tbAcknowledge);
				}
				else if (functions.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.CancelOrder)
				{
					performTask(tbCancel);
				}
				else if (functions.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.EnqOrder)
				{
					performTask(tbEnquiry);
				}
				else if (functions.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.UpdateOrder)
				{
					performTask(tbUpdate);
				}
				else if (functions.orderFunctionSelected == ViewOrderJournalFunctions.OrderJournalFunctions.OrderAlloc)
				{
					performOrderAlloc();
				}
			}
		}

		private void viewOrder_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Double-clicks run an action. A single right-click is handled in the else branch;
			// other single clicks do nothing here.
			if (e.Clicks > 1)
			{
				try
				{
					// A double-click on the "hidden" column only toggles the row's hidden mark,
					// and only when the hide-order feature is on.
					if (MTSClientInfo.CurrentFeature.EnableOrderJournalHideOrder && viewOrder.grid.getColumnNameFromPoint(e.X, e.Y) == "hidden")
					{
						toggleHideOrder(viewOrder.grid.getSelectedRow());
						return;
					}
					
					Cursor.Current = Cursors.WaitCursor;
					
					// The user setting order_journal_func: "MENU" shows the function chooser,
					// "CR_ENQ" picks an action by column, and any other value opens the enquiry.
					string orderJournalFuncSetting = MTSClientInfo.getUserInfoSettingString("order_journal_func");
					if (orderJournalFuncSetting == "MENU")
					{
						showOrderFunctions();
					}
					else if (orderJournalFuncSetting == "CR_ENQ")
					{
						string fieldCode = viewOrder.grid.getColumnNameFromPoint(e.X, e.Y);
						if (fieldCode == "price")
						{
							// In "CR_ENQ" mode, price opens the update dialog on price; qty or
							// outstand_qty opens it on quantity; product_code cancels; order_no
							// copies the order into input.
							openUpdateOrderScreen(false, -1, -1, false);
						}
						else if (fieldCode == "qty" || fieldCode == "outstand_qty" )
						{
							openUpdateOrderScreen(true, -1, -1, false);
						}
						else if (fieldCode == "product_code"  )
						{
							performTask(tbCancel);
						}
						else if (fieldCode == "order_no"  )
						{
							performTask(tbInputSameOrder);
						}
						else if (fieldCode=="trigger_price")
						{
							DataRow row = viewOrder.grid.getSelectedRow();
							// trigger_price opens the update dialog with advanced settings only
							// when the row's hold_release_condition has the condition code "OCO".
							bool isOCO = server.OrderCondition.getConditionCode(row["hold_release_condition"].ToString()) == "OCO";
							openUpdateOrderScreen(false, -1, -1, isOCO);
						}
						else
						{
							performTask(tbEnquiry);
						}
					}
					else
					{	//enquiry order by default
						performTask(tbEnquiry);
					}
				}
				catch (Exception ex)
				{
					// Errors from any of these actions, including "Error.OrderNotFound", are shown
					// here instead of escaping the grid event.
					ClientLib.errHandle(this, ex);
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
			//right click price/qty to update
			else if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				string orderJournalRightFuncSetting = MTSClientInfo.getUserInfoSettingString("order_journal_right_func");
				// With order_journal_right_func "CR" or "CR_FAST", right-clicking the price or
				// quantity of an outstanding order opens a picker; other columns or finished
				// orders show nothing. Any other setting value shows the usual context menu.
				if (orderJournalRightFuncSetting == "CR" || orderJournalRightFuncSetting == "CR_FAST")
				{
					DataRow order = viewOrder.grid.getSelectedRow();
					if (order != null && MTSInfo.isOutstandingOrder(order["order_status"].ToString())) {
						string fieldCode = viewOrder.grid.getColumnNameFromPoint(e.X, e.Y);
						// Header text for the picker. The part appended below ends with "{0}
						// ({1})" placeholders and is passed to show unformatted.
						string orderInfo = ClientInfo.msg("OrderNo") + " " + order["order_no"] +
							", " + order["client_acc_id"] + " " + ClientInfo.msg("Lookup.B/S." + order["bs_flag"]) +
							" " + order["product_id"];
						decimal orderPrice = Library.toDecimal(order["price"]);
						decimal orderQty = Library.toDecimal(order["qty"]);
						string exchangeCode = order["exchange_code"].ToString();
						DataRow productData = MTSClientInfo.getProductById(order["product_id"].ToString());
						if (fieldCode == "price")
						{
							orderInfo += " " + ClientInfo.msg("Qty") + " " + orderQty.ToString("#,##0.######") + " " + ClientInfo.msg("Price") + " : {0} ({1})";
							// The price picker starts at the order price and receives the
							// product's decimal_denom, ps_code, product_sub_type and the exchange
							// code.
							viewOrder.contextMenuPrice.show(this, orderPrice, Library.toDecimal(productData["decimal_denom"]), productData["ps_code"].ToString(), productData["product_sub_type"].ToString(), exchangeCode, orderInfo, e.X, e.Y, false);
						}
						else if (fieldCode == "qty" || fieldCode == "outstand_qty")
						{
						    orderInfo += " " + ClientInfo.msg("Price") + " " + orderPrice.ToString("0.##########") + " " + ClientInfo.msg("Qty") + " : {0} ({1})";
							// The quantity picker starts at the order quantity and receives the
							// product's lot_size.
							viewOrder.contextMenuQty.show(this, orderQty, Library.toDecimal(productData["lot_size"].ToString()), exchangeCode, orderInfo, e.X, e.Y);
						}
					}
				}
				else
				{
					viewOrder.contextMenu.Show(this, new Point(e.X, e.Y));
				}
			}	
		}

		/// <summary>
		/// Receives the picked price in e.state. "CR" opens the update dialog with that price
		/// preset; "CR_FAST" sends the update at once and keeps the order's current quantity.
		/// </summary>
		private void contextMenuPrice_ActionPerformed(object sender, StateEventArgs e)
		{
			decimal orderPrice = Library.toDecimal(e.state);
			string orderJournalRightFuncSetting = MTSClientInfo.getUserInfoSettingString("order_journal_right_func");
			if (orderJournalRightFuncSetting == "CR")
			{
				openUpdateOrderScreen(false, orderPrice, -1, false);
			}
			else if (orderJournalRightFuncSetting == "CR_FAST")
			{
				// The fast path checks MTS.OrderUpdateCancel access itself because it bypasses
				// openUpdateOrderScreen.
				lib.ui.appform.UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
				
				DataRow order = viewOrder.grid.getSelectedRow();
				
				if (order != null)
				{
					server.OrderUpdateInfo ui = new server.OrderUpdateInfo(obmeno.info.MTSClientInfo.getStationOrderInputChannel());
					ui.order_id = order["order_id"].ToString();
					ui.price = orderPrice;
					ui.qty = Library.toDecimal(order["qty"]);
					ViewOrderAmend.updateOrder(this, order, ui);
				}
			}
		}

		/// <summary>
		/// Quantity counterpart of contextMenuPrice_ActionPerformed. "CR" opens the dialog focused
		/// on quantity with the pick preset; "CR_FAST" sends the new quantity at the order's
		/// current price.
		/// </summary>
		private void contextMenuQty_ActionPerformed(object sender, StateEventArgs e)
		{
			decimal orderQty = Library.toDecimal(e.state);
			string orderJournalRightFuncSetting = MTSClientInfo.getUserInfoSettingString("order_journal_right_func");
			if (orderJournalRightFuncSetting == "CR")
			{
				openUpdateOrderScreen(true, -1, orderQty, false);
			}
			else if (orderJournalRightFuncSetting == "CR_FAST")
			{
				lib.ui.appform.UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
				
				DataRow order = viewOrder.grid.getSelectedRow();
				
				if (order != null)
				{
					server.OrderUpdateInfo ui = new server.OrderUpdateInfo(obmeno.info.MTSClientInfo.getStationOrderInputChannel());
					ui.order_id = order["order_id"].ToString();
					ui.price = Library.toDecimal(order["price"]);
					ui.qty = orderQty;
					ViewOrderAmend.updateOrder(this, order, ui);
				}
			}
		}

		/// <summary>
		/// Maps the names given to addContextMenuFunction in the constructor to tasks, so a menu
		/// click behaves like the matching toolbar button.
		/// </summary>
		private void viewOrder_OrderContextMenuFunctionClicked(object sender, ViewOrders.OrderContextMenuFunctionEventArgs e)
		{
			if (e.orderContextMenuFunction == "Ack")
			{
				performTask(tbAcknowledge);
			}
			else if (e.orderContextMenuFunction == "Cancel")
			{
				performTask(tbCancel);
			}
			else if (e.orderContextMenuFunction == "ClientInfo")
			{
				performTask(tbClientInfo);
			}
			else if (e.orderContextMenuFunction == "Enquire")
			{
				performTask(tbEnquiry);
			}
			else if (e.orderContextMenuFunction == "ReleaseHold")
			{
				performTask(tbReleaseHold);
			}
			else if (e.orderContextMenuFunction == "Setting")
			{
				performTask(tbSetting);
			}
			else if (e.orderContextMenuFunction == "Update")
			{
				performTask(tbUpdate);
			}
			else if (e.orderContextMenuFunction == "OrderAlloc")
			{
				performOrderAlloc();
			}
		}
		
		/// <summary>
		/// Gives " (key text)" for a key, or an empty string for Keys.None.
		/// </summary>
		private string toKeyText(Keys a_key)
		{
			if (a_key != Keys.None)
			{
				return " (" + Library.keyCodeToText(a_key) + ")";
			}
			else
			{
				return string.Empty;
			}
		}
		
		
		// The order summary that the context menu items show: order number, side, product, price and qty
		private static string orderSummary(DataRow row)
		{
			// Price uses "0.######" and quantity "#,##0.######", so price 12.500 with qty 1500
			// shows as "Price 12.5 Qty 1,500".
			return row["order_no"] + " " + ClientInfo.msg("Lookup.B/S." + row["bs_flag"]) + " " + row["product_code"]
				+ " " + ClientInfo.msg("Price") + " " + Library.toDecimal(row["price"]).ToString("0.######")
				+ " " + ClientInfo.msg("Qty") + " " + Library.toDecimal(row["qty"]).ToString("#,##0.######");
		}

		/// <summary>
		/// Rebuilds the context menu item texts and enabled states from the current selection each
		/// time the menu opens. Errors are passed to errHandle.
		/// </summary>
		private void viewOrder_OrderContextMenuPopup(object sender, System.EventArgs e)
		{
			try
			{
				System.Collections.IList selectedRows = viewOrder.grid.getSelectedRows();

				// Dealer and default journals do not create the order action items, so only the
				// enquire item, when present, is prepared.
				if (mnuAckOrder == null)
				{
					// Enquire is enabled for any selection; its text gets the order summary for
					// one row or "..." for several.
					if (mnuEnquireOrder != null)
					{
						mnuEnquireOrder.Enabled = selectedRows.Count > 0;
						mnuEnquireOrder.resetText();
						if (selectedRows.Count > 0)
						{
							mnuEnquireOrder.Text = mnuEnquireOrder.Text + (selectedRows.Count == 1 ? " " + orderSummary((DataRow)selectedRows[0]) : "...") + mnuEnquireOrder.shortcutKeyText;
						}
					}
					return;
				}

				//clear disabled and text of all context menu items
				mnuAckOrder.Enabled = false;
				// Items are first disabled and reset to their base text, so text appended on the
				// last popup is removed before new text is added.
				mnuCancelOrder.Enabled = false;
				mnuEnquireOrder.Enabled = false;
				mnuReleaseHoldOrder.Enabled = false;
				mnuUpdateOrder.Enabled = false;
				if (!MTSClientInfo.isLiteVersion)
				{
					mnuOrderAlloc.Enabled = false;
				}

				mnuAckOrder.resetText();
				mnuCancelOrder.resetText();
				mnuEnquireOrder.resetText();
				mnuReleaseHoldOrder.resetText();
				mnuUpdateOrder.resetText();
				if (!MTSClientInfo.isLiteVersion)
				{
					mnuOrderAlloc.resetText();
				}

				if (selectedRows.Count > 0)
				{
					if (selectedRows.Count == 1)
					{
						DataRow row = (DataRow)selectedRows[0];
						
						string sText = orderSummary(row);
						
						mnuAckOrder.Text = mnuAckOrder.Text + " " + sText + mnuAckOrder.shortcutKeyText;
						mnuCancelOrder.Text = mnuCancelOrder.Text + " " + sText + mnuCancelOrder.shortcutKeyText;
						mnuEnquireOrder.Text = mnuEnquireOrder.Text + " " + sText + mnuEnquireOrder.shortcutKeyText;
						mnuReleaseHoldOrder.Text = mnuReleaseHoldOrder.Text + " " + sText + mnuReleaseHoldOrder.shortcutKeyText;
						mnuUpdateOrder.Text = mnuUpdateOrder.Text + " " + sText + mnuUpdateOrder.shortcutKeyText;
						if (!MTSClientInfo.isLiteVersion)
						{
							mnuOrderAlloc.Text = mnuOrderAlloc.Text + " " + sText + mnuOrderAlloc.shortcutKeyText;
						}
						
						decimal outstandQty = Library.toDecimal(row["outstand_qty"]);
						decimal execQty = Library.toDecimal(row["exec_qty"]);
						
						//Cancel, Update, ReleaseHold
						if ( outstandQty != 0)
						{
							mnuCancelOrder.Enabled = true;
							mnuUpdateOrder.Enabled = true;

							if (row["hold_flag"].ToString() == server.HoldFlag.OnHold)
							{
								mnuReleaseHoldOrder.Enabled = true;
							}

							//Allow Acknowledge PEX Order
							if (MTSClientInfo.CurrentFeature.AllowAckPEXOrder && server.OrderStatus.PartialExec.Equals(Library.toString(row["order_status"]))) {
								mnuAckOrder.Enabled = true;
							}
						}
						else
						{
							// A fully executed, cancelled or otherwise closed order (outstand_qty
							// 0) can be acknowledged.
							mnuAckOrder.Enabled = true;
						}
						
						// Allocation needs some executed quantity, a non-lite client, and access
						// to the function chosen by AEOrderJournalOrderAllocation. It also needs
						// either no outstanding quantity or the EnableOrderAllocationApproval
						// feature; for example, exec 1000 with outstand 0 qualifies.
						if (MTSClientInfo.CurrentFeature.EnableOrderAllocationApproval || outstandQty == 0)
						{
							if (execQty != 0 && !MTSClientInfo.isLiteVersion)
							{
								if (Library.isEmpty(MTSClientInfo.CurrentFeature.AEOrderJournalOrderAllocation) ? UIMainForm.activeMainForm.getFunctionAccessAction("MTS.OrderAlloc") != null
									: UIMainForm.activeMainForm.getFunctionAccessAction("MTS.OrderAllocAE") != null)
								{
									mnuOrderAlloc.Enabled = true;
								}
							}
						}
						
					}
					else
					{
						// With several rows selected, every action except allocation is enabled
						// without checking each row; the server answers per order when the task
						// runs.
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
					
					mnuEnquireOrder.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		private void ViewOrderJournal_MdiFormActivate(object sender, System.EventArgs e)
		{
			// Puts keyboard focus on the grid whenever the MDI form is activated.
			ClientLib.setFocus(this, viewOrder.grid);
			
		}

		/// <summary>
		/// Handles keys from both the form and the grid, since initializeUI hooks grid KeyDown here
		/// too. Local keys are checked first, then the order input shortcut keys.
		/// </summary>
		private void ViewOrderJournal_FormKeyDown(object sender, KeyEventArgs e)
		{
			if (!e.Handled)
			{
				if (e.KeyData == Keys.Escape)
				{
					e.Handled = true;
					
					// Escape moves focus to the left-topmost order input view in this form group,
					// if there is one.
					Control order = UILib.focusLeftTopestView(formGroupCode, typeof(ViewOrderInput));
					if (order != null)
						ClientLib.setFirstControlFocus(order);
				}
				else if (e.KeyData == (tbUpdate.shortCutKey | Keys.Control))
				{
					e.Handled = true;
					openUpdateOrderScreen(true, -1, -1, false);
				}
			}
			
			//handle order function shortcut key
			if (!e.Handled)
			{
				OrderInputShortcutKeys sc = MTSClientInfo.getOrderInputShortcutKeys();
				lib.ui.control.UIView uiView ;
				// Order entry keys are handed to the order input view, and focus then moves to
				// that view.
				if (e.KeyData == sc.Buy || e.KeyData == sc.BuyBestBid || e.KeyData == sc.BuyBestAsk 
					|| e.KeyData == sc.BuyTran || e.KeyData == sc.Sell || e.KeyData == sc.SellBestAsk
					|| e.KeyData == sc.SellBestBid || e.KeyData == sc.SellTran || e.KeyData == sc.SellPortfolio || e.KeyData == sc.LastTrade)
				{
					e.Handled = true;
					uiView = UILib.findLeftTopestView(formGroupCode, typeof(ViewOrderInput)) ;
					if (uiView != null)
					{
						((ViewOrderInput)uiView).handleFuncShortcut(e);
						uiView.FindForm().Activate();
						((ViewOrderInput)uiView).setFocus();
					}	
				}
				else if (e.KeyData == sc.HoldLastOrder || e.KeyData == sc.HoldAllOrders || e.KeyData == sc.ReleaseLastOrder 
					|| e.KeyData == sc.ReleaseAllOrders || e.KeyData == sc.OrderCancelLast || e.KeyData == sc.OrderCancelAll)
				{
					e.Handled = true;
					uiView = UILib.findLeftTopestView(formGroupCode, typeof(ViewOrderInput)) ;
					if (uiView != null)
					{
						((ViewOrderInput)uiView).handleFuncShortcut(e);
						FindForm().Activate();
					}
				}
				else if (e.KeyData == sc.OrderUpdateLastQty || e.KeyData == sc.OrderUpdateLastPrice)
				{
					e.Handled = true;
					uiView = UILib.findLeftTopestView(formGroupCode, typeof(ViewOrderInput));
					// With no order input view in this form group, the lazily created private view
					// handles the update-last keys.
					if (uiView == null)
					{
						uiView = getOrderInput();
					}
					
					((ViewOrderInput)uiView).handleFuncShortcut(e);
				}
				else if (e.KeyData == sc.ClientPortfolio)
				{
					e.Handled = true;
					performTask(tbClientInfo);
				}
			}
		}

		/// <summary>
		/// Creates the fallback ViewOrderInput once and reuses it on later calls.
		/// </summary>
		private ViewOrderInput getOrderInput()
		{
			if (l_order_view==null)
			{
				l_order_view = new ViewOrderInput();
			}
			return l_order_view;
		}
		
		public void gotoLastRow()
		{
			// Does nothing on an empty grid, so a row index of -1 is never set.
			if (viewOrder.grid.RowCount > 0)
			{
				viewOrder.grid.Row = viewOrder.grid.RowCount-1;
			}
		}

		public void gotoFirstRow()
		{
			if (viewOrder.grid.RowCount > 0)
			{
				viewOrder.grid.Row = 0;
			}
		}

		/// <summary>
		/// Copies the row's account, side, type, exchange, product, quantity, condition, validity
		/// and expiry into the order input screen of the given form group.
		/// </summary>
		public static void inputSameOrder(Control a_control, int a_form_grp, DataRow a_row)
		{
			DataRow order = a_row;
			// The price is copied only with ShowPriceWhenCopyOrder; otherwise 0 is passed.
			decimal fillPrice = MTSClientInfo.CurrentFeature.ShowPriceWhenCopyOrder? Library.toDecimal(order["price"].ToString()):0;
			
			MTSClientInfo.fillDataToOrderInputScreen(a_control, a_form_grp, order["client_acc_code"].ToString(), order["bs_flag"].ToString(), order["order_type"].ToString(), order["exchange_code"].ToString(), order["product_code"].ToString(), fillPrice, Library.toDecimal(order["qty"].ToString()), order["hold_release_condition"].ToString(), order["order_validity"].ToString(), Library.toDateTime(order["order_expiry_date"]));
		}
		
		private void tbInputSameOrder_ActionPerformed(object sender, System.EventArgs e)
		{
			DataRow order = viewOrder.grid.getSelectedRow();
			
			if (order != null)
			{
				inputSameOrder(this, formGroupCode, order);
			}
			else
			{
				throw new AppException("Error.OrderNotFound");
			}
		}

		/// <summary>
		/// Pins the grid to its last row. tbUp and tbDown are mutually exclusive, and pressing the
		/// pushed button again unpins it.
		/// </summary>
		private void tbDown_ActionPerformed(object sender, System.EventArgs e)
		{
			tbUp.pushed = false;
			tbDown.pushed = !tbDown.pushed;

			if (tbDown.pushed)
			{
				viewOrder.grid.EnsureVisible(viewOrder.grid.RowCount-1);
			}
		}

		private void tbUp_ActionPerformed(object sender, System.EventArgs e)
		{
			// Pins the grid to its first row, the mirror of tbDown_ActionPerformed.
			tbUp.pushed = !tbUp.pushed;
			tbDown.pushed = false;
			if (tbUp.pushed)
			{
				viewOrder.grid.EnsureVisible(0);
			}
		}

		/// <summary>
		/// After an order update, scrolls so the pinned end (first or last row) stays in view.
		/// Nothing happens while neither button is pushed or the grid is empty.
		/// </summary>
		private void viewOrder_OrderUpdated(object sender, ViewOrders.OrderEventArgs e)
		{
			if (viewOrder.grid.RowCount > 0)
			{
				if (tbUp.pushed)
				{
					viewOrder.grid.EnsureVisible(0);
				}
				else if (tbDown.pushed)
				{
					viewOrder.grid.EnsureVisible(viewOrder.grid.RowCount-1);
				}
			}
		}

		private void viewOrder_SelectedRowChanged(object sender, System.EventArgs e)
		{
			// Under ShowAllButtonsInOrderJournal "Y", changing the selection in a grid with more
			// than one row unpins both buttons; under "A" the pin survives selection changes.
			if (viewOrder.grid.RowCount > 1 && MTSClientInfo.CurrentFeature.ShowAllButtonsInOrderJournal == "Y")
			{
				tbUp.pushed = false;
				tbDown.pushed = false;
			}
		}


		/// <summary>
		/// Fills the order input screen with an order that reverses the executed quantity: the
		/// opposite side, the exchange's default order type and the current price.
		/// </summary>
		private void viewOrder_ActionSettleClick(object sender, System.EventArgs e)
		{
			DataRow order = viewOrder.grid.getSelectedRow();
			
			if (order != null)
			{
				decimal qty = Library.toDecimal(order["exec_qty"]);
				// Rows with no executed quantity are ignored without any message.
				if (qty > 0)
				{
					string acc = order["client_acc_id"].ToString();
					string ec = order["exchange_code"].ToString();
					string pid = order["product_code"].ToString();
					string bs = order["bs_flag"].ToString();
					string ot = MTSClientInfo.getUserExchangeDefaultOrderType(ec);
					decimal price = 0;
					obmeno.pricefeed.PriceFeedData pd = MTSClientInfo.getPriceFeedData(ec, pid);
					// A buy is reversed with a sell at the effective bid; any other side becomes a
					// buy at the effective ask. For example, a buy with exec_qty 500 fills a 500
					// sell at the bid.
					if (bs == server.BSFlag.Buy) {
						bs = server.BSFlag.Sell;
						price = pd.getEffectiveBid();
					} else {
						bs = server.BSFlag.Buy;
						price = pd.getEffectiveAsk();
					}
					MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, acc, bs, ot, ec, pid, price, qty, null);
				}
			}
			else
			{
				throw new AppException("Error.OrderNotFound");
			}
		}

		private void ViewOrderJournal_FormKeyPress(object sender, KeyPressEventArgs e)
		{
			// Stops the character of a shortcut key from going on as a key press; the test uses
			// lastKeyDown, the last key seen by KeyDown.
			if (MTSClientInfo.getOrderInputShortcutKeys().isShortCutKey(lastKeyDown))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Opens the allocation function for the focused order as a modal dialog that closes
		/// itself, choosing MTS.OrderAlloc or MTS.OrderAllocAE the same way the constructor and
		/// popup do.
		/// </summary>
		private void performOrderAlloc()
		{
			DataRow order = viewOrder.grid.getSelectedRow();
			
			if (order != null)
			{
				UIFunctionForm form = UIMainForm.activeMainForm.getFunctionForm(Library.isEmpty(MTSClientInfo.CurrentFeature.AEOrderJournalOrderAllocation)?
					"MTS.OrderAlloc": "MTS.OrderAllocAE");
				
				IViewOrderAlloc view = (IViewOrderAlloc) form.view;
				view.setAutoClose(true);
				
				// Unless OrderAllocationNoAck is set, the view gets acknowledgeOrder as its
				// acknowledge callback. That method acts on the grid's current selection, not only
				// on the allocated order.
				if (!MTSClientInfo.CurrentFeature.OrderAllocationNoAck) {
					view.AcknowledgeOrder = new AcknowledgeDelegate(acknowledgeOrder);
				}
				
				// The order is loaded by order_no, whereas the other dialogs load by order_id.
				view.retrieveOrderByNo(order["order_no"].ToString());
				
				form.ShowDialog(ClientLib.findForm(this));
				
			}
			else
			{
				throw new AppException("Error.OrderNotFound");
			}		
			
		}

		private void tbPrint_ActionPerformed(object sender, System.EventArgs e)
		{
			// Page margins are in hundredths of an inch, so 50 gives half-inch margins on a
			// landscape page.
			gridEXPrintDocument1.DefaultPageSettings.Margins.Left = 50;
			gridEXPrintDocument1.DefaultPageSettings.Margins.Top = 50;
			gridEXPrintDocument1.DefaultPageSettings.Margins.Right = 50;
			gridEXPrintDocument1.DefaultPageSettings.Margins.Bottom = 50;
			gridEXPrintDocument1.DefaultPageSettings.Landscape = true;
			// PrepareDocument runs before the preview so the document reflects the grid's current
			// rows.
			gridEXPrintDocument1.PrepareDocument();
			printPreviewDialog1.ShowDialog(this);
			printPreviewDialog1.WindowState = FormWindowState.Maximized;
		}


		/// <summary>
		/// Flips one row's hidden mark: "N" becomes "Y" and its order_id is added to hideOrderList;
		/// any other value becomes "N" and the id is removed.
		/// </summary>
		private void toggleHideOrder(DataRow a_row)
		{
			bool hidden = (Library.toString(a_row["hidden"])=="N");
			string orderID = Library.toString(a_row["order_id"]);
			if (hidden)
			{
				a_row["hidden"] = "Y";
				// Hashtable.Add throws if the id is already present, so the list and the row mark
				// must stay in step; tbRefresh reapplies the mark from this list.
				hideOrderList.Add(orderID, "Y");
			}
			else
			{
				a_row["hidden"] = "N";
				hideOrderList.Remove(orderID);
			}
		}


		/// <summary>
		/// Merges the orders from an allocation message into the grid's table, so allocation status
		/// updates arrive without a refresh.
		/// </summary>
		private void orderAllocBroadcastReceiver_MessageReceived(object sender, lib.streaming.BroadcastReceiverEventArgs e)
		{
			try
			{
				obmeno.streaming.OrderAllocationMessage msg = e.data as obmeno.streaming.OrderAllocationMessage;
				
				if (msg == null)
				{
					// Data of any other type is dropped without error.
					return;
				}
				viewOrder.dataTable.Merge(msg.order.orders);
				// AcceptChanges after the merge leaves the merged rows unchanged rather than
				// marked modified.
				viewOrder.dataTable.AcceptChanges();
			}
			catch (Exception ex)
			{
				// Errors are handled here so a failing message does not leave this handler.
				ClientLib.errHandle(this, ex);
			}
		}
	}
}

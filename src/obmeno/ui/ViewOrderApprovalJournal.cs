/*
 * Shows a grid of orders awaiting approval, filtered by an OrderApprovalJournalFilter that is
 * built from a one-row settings dataset and the client's managed AE and Cacc codes. initializeUI
 * seeds that row, hands it to the filter, attaches the filter to the grid and loads orders from
 * the trading engine server service. Toolbar actions open, approve or reject the selected order
 * through ViewOrderApproval, show the client position for its account, or edit the settings in a
 * dialog whose result replaces the dataset and triggers a reload. The same row drives the sound
 * and window activation on incoming orders and the exposure preview under each grid row. The row
 * is saved and restored as XML together with the grid column layout.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.util;
using lib.ui;
using lib.ui.form;
using lib.ui.appform;
using lib.streaming;
using obmeno.streaming;
using obmeno.info;
using obmeno.order;
using lib.ui.dialog;
using lib.exception;

namespace obmeno.ui
{
	public class ViewOrderApprovalJournal : obmeno.ui.ViewOrderBook, IViewOrderApproval
	{
		private UITaskAction taskRefresh;
		private UITaskAction taskOpen;
		private UITaskAction taskApprove;
		private UITaskAction taskReject;
		private UITaskAction uiTaskAction1;
		private UITaskAction uiTaskAction2;
		private UITaskAction taskPortfolio;
		private UITaskAction taskSetting;
		/// <summary>
		/// Holds the settings row, always read as row 0; its flags are stored as "Y"/"N" strings.
		/// </summary>
		private obmeno.order.DSOrderJournalSetting dsOrderJournalSetting;

		/// <summary>
		/// Created in initializeUI, so refresh and isJournalOrder depend on initializeUI having run
		/// first.
		/// </summary>
		private OrderApprovalJournalFilter journalFilter;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewOrderApprovalJournal()
		{
			InitializeComponent();
			init();
		}
		private void init()
		{
		}
		public override void initializeUI()
		{
			base.initializeUI();
			// initializing setting
			dsOrderJournalSetting.setting.Columns["play_sound"].DefaultValue 		= "N";
			dsOrderJournalSetting.setting.Columns["activate_window"].DefaultValue 	= "N";
			
			dsOrderJournalSetting.setting.Columns["show_exposure"].DefaultValue 	= "Y";

			dsOrderJournalSetting.setting.AddsettingRow(dsOrderJournalSetting.setting.NewsettingRow());

			// Marks the seeded row unchanged so later edits are measured against it.
			dsOrderJournalSetting.AcceptChanges();

			journalFilter = new OrderApprovalJournalFilter();
			
			// The filter gets the settings first, then the managed codes; only after that is it
			// attached to the grid and used for the first load.
			this.setSettingEffective();

			journalFilter.setManagedAE(MTSClientInfo.getManagedAE());
			journalFilter.setManagedCacc(MTSClientInfo.getManagedCacc());
			
			viewOrder.setFilter(journalFilter);

			this.refreshBook();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            this.taskRefresh = new lib.ui.form.UITaskAction(this.components);
            this.taskOpen = new lib.ui.form.UITaskAction(this.components);
            this.taskApprove = new lib.ui.form.UITaskAction(this.components);
            this.taskReject = new lib.ui.form.UITaskAction(this.components);
            this.uiTaskAction1 = new lib.ui.form.UITaskAction(this.components);
            this.uiTaskAction2 = new lib.ui.form.UITaskAction(this.components);
            this.taskPortfolio = new lib.ui.form.UITaskAction(this.components);
            this.taskSetting = new lib.ui.form.UITaskAction(this.components);
            this.dsOrderJournalSetting = new obmeno.order.DSOrderJournalSetting();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrderJournalSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // viewOrder
            // 
            this.viewOrder.OrderReceived += new ViewOrders.OrderEventHandler(this.viewOrder_OrderReceived);
            this.viewOrder.RowClick += new System.Windows.Forms.MouseEventHandler(this.viewOrder_RowClick);
            this.viewOrder.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.viewOrder_LoadingRow);
            // 
            // customTaskActions
            // 
            this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.taskRefresh,
            this.taskSetting,
            this.taskOpen,
            this.taskPortfolio,
            this.uiTaskAction2,
            this.taskApprove,
            this.uiTaskAction1,
            this.taskReject});
            // 
            // taskRefresh
            // 
            this.taskRefresh.imageName = "search.ico";
            this.taskRefresh.toolTipText = "=Btn.Refresh";
            this.taskRefresh.ActionPerformed += new System.EventHandler(this.taskRefresh_ActionPerformed);
            // 
            // taskOpen
            // 
            this.taskOpen.imageName = "book.ico";
            this.taskOpen.toolTipText = "=Btn.Open";
            this.taskOpen.ActionPerformed += new System.EventHandler(this.taskOpen_ActionPerformed);
            // 
            // taskApprove
            // 
            this.taskApprove.imageName = "ok.ico";
            this.taskApprove.toolTipText = "=Btn.Approve";
            this.taskApprove.ActionPerformed += new System.EventHandler(this.taskApprove_ActionPerformed);
            // 
            // taskReject
            // 
            this.taskReject.imageName = "stop.ico";
            this.taskReject.toolTipText = "=Btn.Reject";
            this.taskReject.ActionPerformed += new System.EventHandler(this.taskReject_ActionPerformed);
            // 
            // uiTaskAction1
            // 
            this.uiTaskAction1.enabled = false;
            // 
            // uiTaskAction2
            // 
            this.uiTaskAction2.enabled = false;
            // 
            // taskPortfolio
            // 
            this.taskPortfolio.imageName = "user.ico";
            this.taskPortfolio.toolTipText = "=Msg.ShowPortfolio";
            this.taskPortfolio.ActionPerformed += new System.EventHandler(this.taskPortfolio_ActionPerformed);
            // 
            // taskSetting
            // 
            this.taskSetting.imageName = "setup.ico";
            this.taskSetting.toolTipText = "=Btn.OrderJournalSetting";
            this.taskSetting.ActionPerformed += new System.EventHandler(this.taskSetting_ActionPerformed);
            // 
            // dsOrderJournalSetting
            // 
            this.dsOrderJournalSetting.DataSetName = "DSOrderJournalSetting";
            this.dsOrderJournalSetting.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsOrderJournalSetting.Namespace = "http://tempuri.org/DSOrderJournalSetting.xsd";
            // 
            // ViewOrderApprovalJournal
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.viewOrder});
            this.Name = "ViewOrderApprovalJournal";
            ((System.ComponentModel.ISupportInitialize)(this.dsOrderJournalSetting)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region action handling
		private void taskRefresh_ActionPerformed(object sender, EventArgs e)
		{
			obmeno.order.ITradingEngine te 
				= (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

			// The server applies journalFilter, and its orders table replaces the grid's data as a
			// whole.
			System.Data.DataTable ordersTable = te.getApprovalJournalOrders(journalFilter).orders;
			viewOrder.dataTable = ordersTable;
		}
		private void taskOpen_ActionPerformed(object sender, EventArgs e)
		{
			
			DataRow row = viewOrder.grid.getSelectedRow();
			// With nothing selected an AppException carrying a message key is thrown; on a double
			// click viewOrder_RowClick catches it.
			if (row != null)
			{
				ViewOrderApproval viewOrderApproval = new ViewOrderApproval();
				viewOrderApproval.retrieveOrder(row["order_id"].ToString());
			
                // The dialog is modal and owned by the form that hosts this control.
                UIForm form = UIForm.createDialog(viewOrderApproval);
                form.ShowDialog(lib.util.ClientLib.findForm(this));
			}
			else
				throw new AppException("Error.OrderNotFound");
		}

		protected override void refreshBook()
		{
			performTask(taskRefresh);
		}
		#endregion


		#region debug
		private void debugOut(Object a_msg, params Object[] a_param)
		{
			lib.util.Library.debugOut(this, a_msg, a_param);
		}		
		#endregion

		/// <summary>
		/// viewOrder_OrderReceived uses this to decide whether an incoming order belongs to this
		/// journal.
		/// </summary>
		protected override bool isJournalOrder(DSOrders.ordersRow a_order)
		{
			if (journalFilter.isApprovalOrder(true, a_order))
				return true;
			return false;
		}

		#region action handling
		/// <summary>Approves an order by id for the screens that ask the journal (IViewOrderApproval).</summary>
		public void approveOrder(string a_order_id)
		{
			// A new ViewOrderApproval is made for each call; the grid is not refreshed here.
			new ViewOrderApproval().approveOrder(a_order_id);
		}

		public void rejectOrder(string a_order_id)
		{
			new ViewOrderApproval().rejectOrder(a_order_id);
		}

		private void taskApprove_ActionPerformed(object sender, EventArgs e)
		{
			DataRow row = viewOrder.grid.getSelectedRow();
			if (row != null)
			{
				ViewOrderApproval viewOrderApproval = new ViewOrderApproval();
				viewOrderApproval.approveOrder(row["order_id"].ToString());
			}
			else
				throw new AppException("Error.OrderNotFound");
		}

		private void taskReject_ActionPerformed(object sender, EventArgs e)
		{
			DataRow row = viewOrder.grid.getSelectedRow();
			if (row != null)
			{
				ViewOrderApproval viewOrderApproval = new ViewOrderApproval();
				viewOrderApproval.rejectOrder(row["order_id"].ToString());
			}
			else
				throw new AppException("Error.OrderNotFound");
		}
		private void taskPortfolio_ActionPerformed(object sender, EventArgs e)
		{
			// The position view comes from the main form under the key "MTS.CaccPosition"; with no
			// row selected it opens without an account set.
			ViewClientPosition cp = (ViewClientPosition) UIMainForm.activeMainForm.getFunctionObject("MTS.CaccPosition");
			DataRow dr = viewOrder.grid.getSelectedRow();
			if (dr != null)
			{
				cp.setClientAcc(dr["client_acc_code"].ToString());
			}
			UIForm form = UIFunctionForm.createDialog(cp);
            form.ShowDialog(lib.util.ClientLib.findForm(this));
		}
		#endregion


		#region journal setting
		private void setSettingEffective()
		{
			// Called after every change to the settings so the filter works from the current row.
			journalFilter.setSetting(dsOrderJournalSetting);
		}

		private void taskSetting_ActionPerformed(object sender, EventArgs e)
		{
			ViewOrderApprovalJournalSetting viewOrderJournalSetting = new ViewOrderApprovalJournalSetting();
			viewOrderJournalSetting.setDataSet(dsOrderJournalSetting);
			// setDataSet gives the dialog its own merged copy, so Cancel leaves this dataset
			// untouched; on OK this dataset is cleared and refilled from the dialog's data.
			if (viewOrderJournalSetting.ShowDialog(lib.util.ClientLib.findForm(this)) == DialogResult.OK)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				
				dsOrderJournalSetting.Clear();
				dsOrderJournalSetting.Merge(viewOrderJournalSetting.getDataSet());
				dsOrderJournalSetting.AcceptChanges();
				
				this.setSettingEffective();

				this.refreshBook();

				// The filter is attached to the grid again after the reload.
				viewOrder.setFilter(journalFilter);
			}
		}
		public override void setMiscSettings(string a_setting)
		{
			dsOrderJournalSetting.Clear();
			dsOrderJournalSetting.ReadXml(new System.IO.StringReader(a_setting));
			// Column layout and filter update only when the XML yields a row whose columns field
			// is set; the refresh below runs in either case.
			if (dsOrderJournalSetting.setting.Rows.Count>0 && !dsOrderJournalSetting.setting[0].IscolumnsNull())
			{
				viewOrder.grid.populateColumnSettings(dsOrderJournalSetting.setting[0].columns);
				this.setSettingEffective();
			}
			refreshBook();
		}
		public override string getMiscSettings()
		{
			string colSettings = viewOrder.grid.getColumnSettings();
			// Writing the current grid layout into row 0 lets the returned XML carry both the
			// options and the layout, which setMiscSettings reads back.
			dsOrderJournalSetting.setting[0].columns = colSettings;
			
			return dsOrderJournalSetting.GetXml();
		}
		#endregion

		#region events
		private void viewOrder_OrderReceived(object sender, ViewOrders.OrderEventArgs e)
		{
			if (isJournalOrder(e.order.orders[0]))
			{
				// Only the exact string "Y" turns a flag on; a null flag reads as an empty string
				// and counts as off.
				if (dsOrderJournalSetting.setting[0]["play_sound"].ToString() == "Y")
					lib.util.ClientLib.playSound(dsOrderJournalSetting.setting[0]["sound_file"].ToString());
				
				if (dsOrderJournalSetting.setting[0]["activate_window"].ToString() == "Y")
				{
					UIMainForm.activeMainForm.activateMainForm();

					Form form = ClientLib.findForm(this);
					// A minimized form is restored before Activate so the journal actually comes
					// into view.
					if (form.WindowState == FormWindowState.Minimized)
					{
						form.WindowState = FormWindowState.Normal;
					}

					form.Activate();
				}
			}
		}

		private void viewOrder_RowClick(object sender, MouseEventArgs e)
		{
			// Only double clicks or more open the order; the finally block resets the cursor even
			// when opening fails.
			if (e.Clicks > 1)
			{
				try
				{
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					performTask(taskOpen);
				}
				catch (System.Exception ex)
				{
					ClientLib.errHandle(this, ex);
				}
				finally
				{
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
			}
		}
		#endregion

		private void viewOrder_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			DataRowView row = e.Row.DataRow as DataRowView;
			if (row != null)
			{
				System.Text.StringBuilder exposureBuilder = new System.Text.StringBuilder();
				// The exposures and the approval reason are joined with newlines; for example, an
				// empty exposure and a reason of "limit" give just "limit".
				Library.joinString(exposureBuilder, System.Environment.NewLine, row["exposures"].ToString());
				Library.joinString(exposureBuilder, System.Environment.NewLine, row["approve_reason"].ToString());

				string exposureString = exposureBuilder.ToString();
				// The preview shows only when the joined text is non-empty and show_exposure is
				// "Y"; otherwise it is hidden explicitly.
				if (!Library.isEmpty(exposureString) && dsOrderJournalSetting.setting[0]["show_exposure"].ToString() == "Y")
				{
					e.Row.PreviewRowText = exposureString;
					e.Row.PreviewRowVisible = true;
				}
				else
					e.Row.PreviewRowVisible = false;
			}
		}
	}
}

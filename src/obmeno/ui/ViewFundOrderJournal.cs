/*
 * Shows the fund order journal in a form built on ViewFundOrdersBook. initializeUI sets the title,
 * lets the base size and centre the form, hooks the ViewFundOrders grid events and then loads the
 * rows through refreshBook. refreshBook reads a named query from the current database engine,
 * sorts it newest entry date first and hands a sorted copy to the ViewFundOrders control, which
 * binds and sizes it. The refresh and filter toolbar actions both reload, and the filter action's
 * pushed state round-trips through the misc settings string.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using lib.data;
using lib.util;
using lib.dao;
using lib.ui.control;
using lib.ui.form;
using lib.misc;
using mts.misc;
using mts.network;
using fcs.misc;
using r3.fe.webservice.lormeno;
using mts.fund;

namespace obmeno.ui
{
	public partial class ViewFundOrderJournal : ViewFundOrdersBook
	{
		public ViewFundOrderJournal() {
			init();
		}

		private void init() {
			InitializeComponent();
		}

		public override void initializeUI() {
			this.Text = "Fund Orders";
			base.initializeUI();
			// Hooked before refreshBook binds data, so the rows of the first load already pass
			// through rowFormatGrid.
			viewFundOrders.initBroadcastReceiver();
			refreshBook();
		}

		private void setSettingEffective() {
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private ViewFundOrders viewFundOrders;
		/// <summary>
		/// Both toolbar actions are added to customTaskActions, with refresh ahead of filter.
		/// </summary>
		private UITaskAction tbFilter;
		private UITaskAction tbRefresh;

		private void InitializeComponent() {
			this.viewFundOrders = new ViewFundOrders();
			this.tbFilter = new UITaskAction();
			this.tbRefresh = new UITaskAction();
			this.SuspendLayout();
			// 
			// customTaskActions.actions
			// 
			this.customTaskActions.actions.AddRange(new UITaskAction[] { this.tbRefresh, this.tbFilter });
			// 
			// tbRefresh
			// 
			this.tbRefresh.toolTipText = "=Btn.Refresh";
			this.tbRefresh.ActionPerformed += new System.EventHandler(this.tbRefresh_ActionPerformed);
			// 
			// tbFilter
			// 
			this.tbFilter.toolTipText = "=Btn.FilterOrder";
			this.tbFilter.ActionPerformed += new System.EventHandler(this.tbFilter_ActionPerformed);
			// 
			// viewFundOrders
			// 
			this.viewFundOrders.Dock = DockStyle.Fill;
			this.viewFundOrders.FundReceived += new ViewFundOrders.FundEventHandler(this.viewFundOrders_FundReceived);
			this.viewFundOrders.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.viewFundOrders_LoadingRow);
			this.viewFundOrders.RowClick += new MouseEventHandler(this.viewFundOrders_RowClick);
			this.viewFundOrders.ContextMenuFunctionClicked += new ViewFundOrders.ContextMenuFunctionEventHandler(this.viewFundOrders_ContextMenuFunctionClicked);
			this.viewFundOrders.ContextMenuPopup += new System.EventHandler(this.viewFundOrders_ContextMenuPopup);
			this.Controls.Add(this.viewFundOrders);
			// 
			// viewFundOrders
			// 
			this.Name = "viewFundOrders";
			this.ResumeLayout(false);
		}
		#endregion

		private void debugOut(object a_msg, params object[] a_param) {
			System.Diagnostics.Debug.WriteLine(StringUtil.objectValue(a_msg), a_param);
		}

		private void tbRefresh_ActionPerformed(object sender, EventArgs e) {
			refreshBook();
		}

		private void getDataRef(object sender, obmeno.pricefeed.PriceQuoteReceiverEventArgs e) {
			ensureRowVisisble();
		}

		/// <summary>
		/// Shows the fund orders filed (the named query ViewFundOrderJournal.GetFundOrders), the newest first.
		/// </summary>
		protected override void refreshBook() {
			DataTable l_orders = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewFundOrderJournal.GetFundOrders", new ParameterRow());
			// The sort changes only the view; ToTable copies the rows in that order, and the grid
			// keeps that order because initGrid turns its automatic sorting off.
			l_orders.DefaultView.Sort = "foorder_entry_date DESC";
			viewFundOrders.dataTable = l_orders.DefaultView.ToTable();
		}

		protected override bool isJournalOrder(DataRow a_row) {
			return true;
		}

		public override void setMiscSettings(string a_setting) {
			// Null or empty leaves the button up; otherwise only a leading '0' does, so "1" or "x"
			// pushes it and "0" or "01" does not.
			this.tbFilter.pushed = (!string.IsNullOrEmpty(a_setting) && a_setting[0] != '0');
		}

		public override string getMiscSettings() {
			// Written as the single character that setMiscSettings reads back.
			return (this.tbFilter.pushed ? "1" : "0");
		}

		private void tbClientInfo_ActionPerformed(object sender, EventArgs e) {
		}

		private void viewFundOrders_FundReceived(object sender, ViewFundOrders.FundEventArgs e) {
		}

		private void viewFundOrders_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
		}

		private void viewFundOrders_RowClick(object sender, System.Windows.Forms.MouseEventArgs e) {
		}

		private void viewFundOrders_ContextMenuFunctionClicked(object sender, ViewFundOrders.ContextMenuFunctionEventArgs e) {
			debugOut("viewFundOrders_ContextMenuFunctionClicked");
		}

		private void viewFundOrders_ContextMenuPopup(object sender, EventArgs e) {
			debugOut("viewFundOrders_ContextMenuPopup");
		}

		private void viewFundOrders_VcmUpdated(object sender, ViewFundOrders.FundEventArgs e) {
		}

		private void viewFundOrders_FormKeyDown(object sender, KeyEventArgs e) {
			debugOut("viewFundOrders_FormKeyDown");
		}

		private void viewVcm_VcmAcceptChange(object sender, EventArgs e) {
		}

		private void ensureRowVisisble() {
		}

		private void tbFilter_ActionPerformed(object sender, EventArgs e) {
			refreshBook();
		}

		private void tbDown_ActionPerformed(object sender, EventArgs e) {
		}

		private void tbUp_ActionPerformed(object sender, EventArgs e) {
		}

		private void tbShowPortfolio_ActionPerformed(object sender, EventArgs e) {
		}

		private void tbUpdateOrder_ActionPerformed(object sender, EventArgs e) {
		}

		private void tbEnqOrder_ActionPerformed(object sender, EventArgs e) {
		}

		private void tbCancelOrder_ActionPerformed(object sender, EventArgs e) {
		}

		private void tbProcessOrder_ActionPerformed(object sender, EventArgs e) {
		}
	}
}

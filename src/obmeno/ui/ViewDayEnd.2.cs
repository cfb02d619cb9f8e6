/*
 * Runs the day-end operations. Most buttons send one named call to the mts.DayEnd service through
 * connect and show ADV30003 when the result equals EDAY_END_SUCCESSFUL. A successful nominal clear
 * also reloads the cap and one-account position tables. The cancel button runs the client
 * cancelOrders function and then either reports an empty order table or blanks the status fields.
 * The constructor ties the confirm panel to the after-find status and registers the order table.
 */
using System;
using System.ComponentModel;
using Janus.Windows.GridEX;

using lib.app;
using lib.app.ui;
using mng.data;
using lib.local.client;
using lib.util;
using lib.data;
using lib.ui;
using lib.ui.data;
using lib.ui.form;
using lib.util.report;
using sys.eod.ap;
using lib.ui.table;
using lib.ui.resource;
using System.Windows.Forms;

namespace obmeno.ui
{
	public class ViewDayEnd : UIFunctionFormView
	{
		#region Constructure/Initialize

		public ViewDayEnd()
		{
			// The status manager handles pnlConfirm once the screen reaches the after-find status.
			_statusManager.add(FLAG.STATUS_AFTER_FIND, pnlConfirm);
			_loader.registerTable(mco_ordTable, "mco_ordCancell");
		}

		#endregion
		#region Dispose/Component Designer Code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{

		}
		#endregion
		#region Initialize UI

		public override void initializeUI()
		{
			base.initializeUI();
		
			this.resetScreen();

			this.resetTabPage();

			log.add("============btnSavePrice==========");
			taskOthers.add(btnSavePrice);
			log.add("========btnSavePrice end==========");
		}
	
		private void taskCancel_ActionPerformed(object sender, EventArgs e)
		{
			this.reset();
			this.resetTabPage();
		}

		private void btnSavePrice_Click(object sender, EventArgs e)
		{
			string  l_result = this.connect(_rb_srv, "mts.DayEnd", "savePrice");

			if (l_result == MessageUtil.EDAY_END_SUCCESSFUL)
			{
				mmsg.showMessage("ADV30003");
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Runs the client cancelOrders function first, then checks mco_ord to either report or
			// clear the fields.
			ClientUtil.client.executeFunc("cancelOrders");

			this.dayEndCancelOrder();
		}

		private void dayEndCancelOrder()
		{

			// With no rows in mco_ord an information message is shown. Otherwise the day
			// indicator, last update, time, trade date and status fields are blanked and the grid
			// load handler runs again.
			if (mco_ord.Rows.Count == 0)
				mmsg.showMessage("INFO30125");				

			else
			{
				txtDayIndicator.Text = "";
				txtLastUpdate.Text  = "";
				txtTime.Text     = "";
				txtTradeDate.Text = "";
				txtIndStatus.Text = "";
				this.GridEXGUI_OnLoad(this, EventArgs.Empty);

			}
		
		}

		private void btnReloadPriceFeed_Click(object sender, EventArgs e)
		{
			// Sends the current date twice and the admin user twice as one comma-separated string,
			// in the form "date,date,admin,admin".
			string l_params = DateTimeUtil.getCurrentDate() + ","
				            + DateTimeUtil.getCurrentDate() + ","
				            + DefaultValue.ADMIN_ATP + ","
				            + DefaultValue.ADMIN_ATP;

			string l_result = this.connect(_rb_srv, "mts.DayEnd", "reloadPriceFeed", l_params);
			
			if (l_result == MessageUtil.EDAY_END_SUCCESSFUL)
			{
				mmsg.showMessage("ADV30003");
			}
		}

		private void btnClearNominal_Click(object sender, EventArgs e)
		{
			string l_result = this.connect(_rb_srv, "mts.DayEnd", "execDayEnd");

			if (l_result == MessageUtil.EDAY_END_SUCCESSFUL)
			{
				// Both tables are refreshed only after a successful day-end run.
				mmsg.showMessage("ADV30003");
				// Refresh the data
				this.retrieve(mco_cap, "mco_cap", "retrieveAll");
				this.retrieve(mes_oneAccpos, "mes_oneAccpos");
			}
			
		}

		private void btnRegenTradePos_Click(object sender, EventArgs e)
		{
			string NoOfError = this.connect(_rb_srv, "mts.DayEnd", "regenTradePosByMarketInterface");
		}
		#endregion
	}
}

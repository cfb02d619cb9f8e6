/*
 * Shows client accounts in a margin call journal grid. The grid refreshes on request, through a
 * countdown timer, and when a broadcast refresh message arrives. Users can filter, force
 * settlement, send notification emails, print and export. The filter dialog writes one row into
 * mco_bodTable; setSettingEffective copies it into the shared SOCK_MARGIN_CALL_FILTER status, and
 * grid row loading reads the page size from it again. The ratio helpers return 9.9999 when
 * collateral or market value is zero.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;

using lib.app;
using lib.app.ui;
using lib.common;
using lib.io;
using lib.data;
using lib.msg;
using lib.ui;
using lib.ui.data;
using lib.ui.form;
using lib.ui.table;
using lib.ui.resource;
using lib.util.excel;
using lib.util.xml;
using lib.local;
using lib.local.@enum;
using lib.streaming;

using mng.data;

using notification;
using notification.interfaces;

using obmeno.order;
using mts.route;
using obmeno.ui.resource;

namespace obmeno.ui
{
	public class ViewMarginCallJournal : UIFunctionFormView
	{
		#region Constructure/Initialize

		public ViewMarginCallJournal()
		{
			toolbar.Visible = false;
		}

		#endregion

		#region Dispose/Designer Generated Code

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

		#region initializeUI

		public override void initializeUI()
		{
			base.initializeUI();
			this.resetScreen();
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}
		#endregion

		#region Convert MarginRatio from BD to php

		/// <summary> 
		/// Convert MarginRatio from BD to php
		/// sod_etltable: either "Future Conversion" or "Prorata Conversion" , BD is <= 1.0 , php > 0
		/// sod_clientmargintable: either "Require Start Margin Ratio" or "Require Uplift Margin Ratio" , BD <= 1.0  , php > 0
		/// _margingridviews: either "Current Margin Ratio" or "Maintenance Margin Ratio" , BD <= 1.0 , php > 0
		/// _marginsettingtable "Startup Margin Ratio", "Required Uplift Margin Ratio", "Required Maintenance Margin Ratio", > 0 , > 0
		/// </summary>	  
		private decimal convertMarginRatio(decimal a_margin_ratio, decimal a_collateral_value, decimal cash)
		{
			// Zero collateral returns 9.9999, and a ratio at or above MARGIN_RATIO_BD gets 1
			// added. A positive ratio below it becomes collateral × (1 − ratio) + cash, rounded to
			// 2 places: collateral 1000, ratio 0.25 and cash 50 give 800.00 if 0.25 is below
			// MARGIN_RATIO_BD. Zero or negative ratios give zero.
			if (a_collateral_value == DefaultValue.ZERO)
				return 9.9999M;

			if (a_margin_ratio >= DefaultValue.MARGIN_RATIO_BD)
			{
				return a_margin_ratio + 1;
			}

			if (a_margin_ratio < DefaultValue.MARGIN_RATIO_BD && a_margin_ratio > DefaultValue.ZERO)
			{
				return MathUtil.round(a_collateral_value * (1 - a_margin_ratio) + cash, 2);
			}

			return DefaultValue.ZERO;
		}
		#endregion

		#region Column Setting

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Once the background work ends, retrieval settings are reset first and the alert
			// thread is stopped after.
			this.resetRetrievalSetting();
			this.StopAlertThread();
		}

		private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{
			// A null event, or a message equal to REFRESH_MSG ignoring case, refreshes the grid
			// for the selected settings tab; other messages are ignored. The disconnect handler
			// passes null here to force a refresh.
			if (e == null || string.Compare(e.Message, AlertDataThreadManager.REFRESH_MSG, StringComparison.OrdinalIgnoreCase) == 0)
				_margingridviews.requestRefresh(mtb_settings.SelectedIndex);
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			alertMarginCall(e.Argument);
		}

		/// <summary>
		/// Waits while _alertTradingDayThread is set. It sleeps in 10 ms steps, up to 50 per pass,
		/// and checks the field after each step, so it stops within about 10 ms of the field being
		/// cleared. Any exception ends the wait and its message goes to debugOut.
		/// </summary>
		private void alertMarginCall(object state)
		{
			try
			{
				while (_alertTradingDayThread != null)
				{
					for (int i = 0; i < 50; i++)
					{
						Thread.Sleep(10);
						if (_alertTradingDayThread == null) break;
					}
				}
			}
			catch (Exception ex)
			{
				this.debugOut(ex.Message);
			}
		}

		private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
			// Blocks the calling thread and polls once a second until the receiver is no longer
			// connecting. It then forces one refresh through the message handler with null
			// arguments.
			while (true)
			{
				Thread.Sleep(1000);
				if (_broadcastReceiver.IsConnecting)
					continue;
				this.broadcastReceiver_MessageReceived(null, null);
				break;
			}
		}

		#endregion

		#region Action: Refresh

		private void taskRefresh_ActionPerformed(object sender, System.EventArgs e)
		{
			// Shows a wait cursor and puts back the saved one in finally, even when the refresh
			// throws.
			Cursor l_backupCursor = this.Cursor;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Stops the grid, requests a refresh of the selected tab and restarts the
				// countdown at treRefreshCountdown. It then starts the timer and broadcasts the
				// action with a yyyyMMddHHmmss timestamp.
				this.stopGrid();

				_margingridviews.requestRefresh(this.mtb_settings.SelectedIndex);

				refreshCountdown = treRefreshCountdown;

				refreshTimer.Start();

				this.processCommonBroadcast(DefaultValue.PGM_CODE_MGMT, DefaultValue.MODULE_ID, typeof(obmeno.ui.ViewMarginCallJournal).Name, taskRefresh.Text, DefaultValue.ADMIN_ATP, StringUtil.space(20), DateTime.Now.ToString("yyyyMMddHHmmss"), "3");
			}
			catch (Exception ex)
			{
				this.debugOut("Search failed", ex);
			}
			finally
			{
				Cursor.Current = l_backupCursor;
			}
		}
		#endregion

		#region Action: Client Account Settings

		private void gridCacc_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a right-click opens the menu. With a current row, edit and set-effect are
			// enabled only when exactly one row is selected, and view is always enabled. With no
			// current row, edit and view are disabled and set-effect keeps its last state.
			if (e.Button == MouseButtons.Right && e.Clicks > 0)
			{
				GridEX grid = (GridEX)sender;
				if (grid.CurrentRowIndex > -1)
				{
					this.mnuitmediClientAccSetting.Enabled = this.mnuSetEffect.Enabled = this.SelectedGridRowCount == 1;
					this.mnuviewaccountsetting.Enabled = true;
				}
				else
				{
					this.mnuitmediClientAccSetting.Enabled =
						this.mnuviewaccountsetting.Enabled = false;
				}

				this.mmenuClientAccSetting.Show(sender as GridEX, new Point(e.X, e.Y));
			}
		}

		public override void setMiscSettings(string a_setting)
		{
			// Stores null for EMPTY_DB_XML under ClientMarginSetting, and getMiscSettings maps
			// null back to EMPTY_DB_XML, so the two calls round-trip.
			this.persistKeyValue("ClientMarginSetting", a_setting != DefaultValue.EMPTY_DB_XML ? a_setting : null);
		}

		public override string getMiscSettings()
		{
			string l_result = (string)this.getPersistValue("ClientMarginSetting");
			return l_result != null ? l_result : DefaultValue.EMPTY_DB_XML;
		}
		#endregion

		#region Action: Settle By CallManagement

		private void taskForceSettle_ActionPerformed(object sender, EventArgs e)
		{
			ArrayList l_confirmTable = (ArrayList)_clientAccColumnManager.Tables[_clientAccColumnManager.ClientAccountConfirmTableName];
			int l_index = this.mtb_settings.SelectedIndex;

			// Only tab indices 0 to 3 are accepted; each shows its own confirmation text from the
			// confirm table first. Any other index warns with EMTS20128 and stops.
			if (l_index < 0 || l_index > 3)
			{
				mmsg.showWarning("EMTS20128");
				return;
			}

			mmsg.showWarning(l_confirmTable[l_index].ToString());

			var l_messageType = DefaultValue.SettlementByCallManagement;
			var param = new { message_type = l_messageType };
			// The request body is a JSON object with a single message_type field. On failure, the
			// warning shows the exception text after its first colon, which drops the leading
			// exception type name.
			string jsonData = ClientUtil.convertObject2JSON(param);
			string l_result = "";
			try
			{
				var l_response = ClientUtil.client.executeFunc("forceSettle", jsonData);
				l_result = l_response.responseValue as string;
			}
			catch (Exception ex)
			{
				this.debugOut("Update failed", ex);
				mmsg.showWarning(ex.ToString().Substring(ex.ToString().IndexOf(":") + 1));
				return;
			}

			mmsg.showWarning(l_result);
		}

		#endregion

		#region Action: Client Account Filter Setting

		private void taskFilter_ActionPerformed(object sender, EventArgs e)
		{
			this.retrieve(_com_bo, "com_bo", "retrieveBackOffice");

			// Rebuilds the back-office list with an empty first entry followed by every bo_code
			// from com_bo.
			_ddlBoFilter.Items.Clear();
			_ddlBoFilter.Items.Add("");

			for (int i = 0; i < _com_bo.Rows.Count; i++)
			{
				_ddlBoFilter.Items.Add(_com_bo.Rows[i]["bo_code"]);
			}

			// The dialog starts from the saved filter row, or from the placeholder row when none
			// is saved.
			DataRow l_row = this.mco_bodTable.Rows.Count > 0 ? this.mco_bodTable.Rows[0] : null;
			if (l_row == null) l_row = AncestorControl.placeHolder;

			this.loadFilterProperty(l_row, "cacc_code", _mtxtCaccFilter);
			this.loadFilterProperty(l_row, "risk_level", _ddlRiskLevel);
			this.loadFilterProperty(l_row, "client_type_desc", _ddlClientType);
			this.loadFilterProperty(l_row, "group_code", _mtxtGroupCode);
			this.loadFilterProperty(l_row, "bo_type", _ddlBoType);
			this.loadFilterProperty(l_row, "Acc_mgr_name", _mtxtBoFilter);
			this.loadFilterProperty(l_row, "bo_for_cacc", _ddlBoFilter);
			FormUtil.setMaskedText(_mtxtBoFilter, StringUtil.ncTrim(l_row["user_name"]).Length > 0 ? l_row["user_name"].ToString() : _mtxtBoFilter.Text);
			// An empty ecast_status defaults to now. A dis_clearstream ending in "y" selects index
			// 0 and anything else selects 1; a settle_type ending in "n" selects 0 and anything
			// else selects 1. An empty value leaves no selection (-1).
			_mdt_ecast_status.Value = StringUtil.isEmpty(l_row["ecast_status"]) ? DateTime.Now : l_row["ecast_status"];
			this._ddlStatus.SelectedIndex = StringUtil.isEmpty(l_row["dis_clearstream"]) ? -1 : StringUtil.getString(l_row, "dis_clearstream").ToLower(CultureInfo.InvariantCulture).EndsWith("y") ? 0 : 1;
			this._ddlSettleType.SelectedIndex = StringUtil.isEmpty(l_row["settle_type"]) ? -1 : StringUtil.getString(l_row, "settle_type").ToLower(CultureInfo.InvariantCulture).EndsWith("n") ? 0 : 1;

			_frmClientAccFilter.ShowDialog(this);

			// Cancelling only refreshes the grid and leaves the stored filter row unchanged.
			if (AncestorControl.isCancel(_frmClientAccFilter))
			{
				_margingridviews.requestRefresh(this.mtb_settings.SelectedIndex);
				return;
			}

			// The change flag is set when no filter was stored, when the page size changed, or
			// when any of the ten compared fields differs. The first row loaded into the grid
			// clears it again.
			l_row = GuiUtil.getSelectedRow(_frmClientAccFilter);

			//only if changed then set Dirty flag
			if (this.mco_bodTable.Rows.Count == 0 || _MAX_CACC_PER_PAGE_CHANGED || l_row["cacc_code"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "cacc_code") ||
				l_row["risk_level"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "risk_level") ||
				l_row["client_type_desc"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "client_type_desc") ||
				l_row["group_code"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "group_code") ||
				l_row["bo_type"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "bo_type") ||
				l_row["Acc_mgr_name"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "Acc_mgr_name") ||
				l_row["bo_for_cacc"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "bo_for_cacc") ||
				l_row["dis_clearstream"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "dis_clearstream") ||
				l_row["ecast_status"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "ecast_status") ||
				l_row["settle_type"].ToString() != StringUtil.getString(this.mco_bodTable.Rows[0], "settle_type"))
				_isMarginGridFilterEffective = true;

			// The dialog row replaces the single stored row; HIGH and LOW risk levels are then
			// rewritten to their _B forms before the settings are applied.
			mco_bodTable.Rows.Clear();
			mco_bodTable.Rows.Add(l_row.ItemArray);

			if (StringUtil.getString(mco_bodTable.Rows[0], "risk_level") == ViewMarginCallJournal.HIGH)
				mco_bodTable.Rows[0]["risk_level"] = ViewMarginCallJournal.HIGH_B;
			else if (StringUtil.getString(mco_bodTable.Rows[0], "risk_level") == ViewMarginCallJournal.LOW)
				mco_bodTable.Rows[0]["risk_level"] = ViewMarginCallJournal.LOW_B;

			// Applies the settings, refreshes the grid, saves the filter and broadcasts the
			// action, in that order.
			this.setSettingEffective();
			_margingridviews.requestRefresh(this.mtb_settings.SelectedIndex);

			this.saveGridFilter();
			this.processCommonBroadcast(DefaultValue.PGM_CODE_MGMT, DefaultValue.MODULE_ID, typeof(obmeno.ui.ViewMarginCallJournal).Name, taskFilter.Text, DefaultValue.ADMIN_ATP, StringUtil.space(20), DateTime.Now.ToString("yyyyMMddHHmmss"), "3");
		}

		private void taskSetting_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void setSettingEffective()
		{
			// Acts only when the client margin setting table is marked as modified. It copies the
			// sizes, the page size and ten filter fields from the stored row into
			// SOCK_MARGIN_CALL_FILTER, then saves. Min_size, Max_size and max_cacc_per_page are
			// unboxed with an int cast, so they must hold int values.
			if (this._modifiedTables.Contains(MarginJournalSettings.ClientMarginSettingTable))
			{
				DataTable l_tbl = this.mco_bodTable;
				DataRow l_row = l_tbl.Rows[0];
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Width = (int)l_row["Min_size"];
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Height = (int)l_row["Max_size"];
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Columns = (int)l_row["max_cacc_per_page"];
				MarginJournalSettings.MaximumDisplayCaccPerPage = int.Parse("" + l_row["max_cacc_per_page"]);
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0001 = StringUtil.getString(l_row, "cacc_code");
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0002 = StringUtil.getString(l_row, "risk_level");
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0003 = StringUtil.getString(l_row, "client_type_desc");
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0004 = StringUtil.getString(l_row, "group_code");
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0005 = StringUtil.getString(l_row, "bo_type");
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0006 = StringUtil.getString(l_row, "Acc_mgr_name");
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0020 = StringUtil.getString(l_row, "bo_for_cacc");
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0021 = StringUtil.getString(l_row, "dis_clearstream");
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0022 = StringUtil.getString(l_row, "ecast_status");
				SysStatusConst.SOCK_MARGIN_CALL_FILTER.Alt0023 = StringUtil.getString(l_row, "settle_type");

				this.saveMargin();
			}
		}

		private void gridCacc_FormattingRow(object sender, RowLoadEventArgs e)
		{
			// In margin call mode, each requirement flag set to YES colours its cell: startup
			// yellow, uplift orange, liquidation call red.
			if (_currentRetrievalMode == RetrievalMode.MarginCall)
			{
				if (StringUtil.getString(e.Row, "Req_startup") == FLAG.YES)
				{
					e.Row.Cells["_dsply_req_mgn_strt_mgn_rat"].FormatStyle.BackColor = Color.Yellow;
				}
				if (StringUtil.getString(e.Row, "Req_uplift") == FLAG.YES)
				{
					e.Row.Cells["_dsply_req_mgn_upft_mgn_rat"].FormatStyle.BackColor = Color.Orange;
				}
				if (StringUtil.getString(e.Row, "Req_margin_liquidation_call") == FLAG.YES)
				{
					e.Row.Cells["_dsply_req_mgn_liqt_mgn_rat"].FormatStyle.BackColor = Color.Red;
				}
			}

			// realized pnl
			if (Systems.getRealizedPnLEnabled())
			{
				// With realized P&L enabled both P&L columns are shown. Otherwise the column
				// layout is rebuilt from a clone of the journal settings each time a row is
				// formatted.
				e.Row.Cells["unrealized_pnl"].Column.Visible = true;
				e.Row.Cells["realized_pnl"].Column.Visible = true;
			}
			else
			{
				MgmtConfigDesigner l_mcd = this.getMgmtJournalSetting().clone().cast<MgmtConfigDesigner>();
				this.addMarginColumnToDesigner(l_mcd, _clientAccColumnManager);
				this.resetViewMode();
				this.loadColumnMap(_clientAccDisplayFormatManager, l_mcd, _gridCaccLayout);	
			}
		}

		private bool compareDisplayRatio(decimal a_val, decimal a_setting)
		{
			// A setting equal to SYSTEM_END matches any value at or above it, and any value at or
			// below the setting matches too. For example, with a setting of 1.5 that is not
			// SYSTEM_END, 1.2 matches and 1.8 does not.
			if (a_setting == SYSTEM_END && a_val >= a_setting) return true;
			if (a_val <= a_setting) return true;
			return false;
		}
		#endregion

		#region Action: Print
		private void taskPrint_ActionPerformed(object sender, EventArgs e)
		{
			gridCacc.PrintPreviewAndPrint();
		}
		#endregion

		#region Append Margin Data
		private void gridCacc_LoadingRow(object sender, RowLoadEventArgs e)
		{
			if (_isMarginGridFilterEffective)
			{
				// The first row loaded after a filter change restores the stored and display page
				// size from _maxRecPerPageCopy and clears the flag, so this happens once per
				// change.
				this.mco_bodTable.Rows[0]["max_cacc_per_page"] = _maxRecPerPageCopy;
				MarginJournalSettings.MaximumDisplayCaccPerPage = _maxRecPerPageCopy;
				_isMarginGridFilterEffective = false;
			}

			// Only rows on the last page get the margin call summary added.
			if (_isLastPage)
				MngUtil.addMarginCallSummaryToRow(e.Row, _localInitialMarginInfo, _localRequireLiquidationInfo);
		}
		#endregion

		#region Private reload methods

		/// <summary>
		/// getLoanMVRatio = (cash + adjust market)/ market , BD 
		///                  (cash + adjust market)/ market , php > 0 margin_ratio
		///                  1 + (cash + adjust market)/ market , php > 0 loan_to_mv
		/// convert to 
		///                  (cash + adjust market)/ market , BD
		///                  (cash + adjust market)/ market , php > 0
		///                  1 + (cash + adjust market)/ market , php > 0
		/// </summary>	 
		private decimal getLoanMVRatio(decimal cash, decimal mv)
		{
			// Market value of zero returns 9.9999 instead of dividing; otherwise cash 200 and mv
			// 800 give (200 + 800) / 800 = 1.25.
			if (mv == DefaultValue.ZERO)
				return 9.9999M;
			return (cash + mv) / mv;
		}
		#endregion

		#region Action: Send Notification
		private void taskSendNotification_ActionPerformed(object sender, EventArgs e)
		{
			// Copies the current grid row's data from mco_caccTable into a new row of the client
			// account table. With no current row, or a negative data index, nothing is sent.
			DataRow l_row = _clientAccManager.Tables[_clientAccDataSetName].NewRow();
			GridEXRow l_currentRow = gridCacc.CurrentRow;
			if (l_currentRow == null || l_currentRow.DataRowIndex < 0) return;
			l_row.ItemArray = ((DataRow)this.mco_caccTable.Rows[l_currentRow.DataRowIndex]).ItemArray;

			// The acc_mgr_email value counts only if it holds a NotificationMessage; anything else
			// becomes null, and sendNotificationMessage then does nothing.
			this.sendNotificationMessage(l_row["acc_mgr_email"] as NotificationMessage, l_row);
		}

		private void sendNotificationMessage(NotificationMessage a_msg, DataRow a_row)
		{
			if (a_msg != null)
			{
				// The service parameter carries the account row plus six new empty rows from the
				// position, format, initial margin and liquidation tables. The message parameters
				// get the same kinds of rows before notify and execute, and afterwards are
				// replaced by just the service id.
				var l_serviceParam = new ServiceParam(
					InterfaceServiceId.EMAIL_MARGIN_CALL_MANAGEMENT,
					new DataRow[] { a_row, mes_oneAccpos.NewRow(), mof_iofmt.NewRow(), this.localInitialMarginInfo.NewRow(), this.localInitialMarginInfo.NewRow(), this.localRequireLiquidationInfo.NewRow(), this.localRequireLiquidationInfo.NewRow() });

				a_msg.MessageParameters.clear();
				a_msg.MessageParameters.add("scalar", a_row);
				a_msg.MessageParameters.add("position", mes_oneAccpos.NewRow());
				a_msg.MessageParameters.add("ioFormat", mof_iofmt.NewRow());
				a_msg.MessageParameters.add("uplift", this.localRequireLiquidationInfo.NewRow());
				a_msg.MessageParameters.add("uplift2", this.localRequireLiquidationInfo.NewRow());
				a_msg.MessageParameters.add("initprotect", this.localInitialMarginInfo.NewRow());
				a_msg.MessageParameters.add("initprotect2", this.localInitialMarginInfo.NewRow());

				_serviceManager.notify(l_serviceParam);
				_serviceExecutor.execute(_serviceManager);

				a_msg.MessageParameters.clear();
				a_msg.MessageParameters.add("ServiceID", new ServiceParam(InterfaceServiceId.EMAIL_MARGIN_CALL_MANAGEMENT));

				// Marks the form busy with message ATP00074, which includes the client account
				// label text.
				FormUtil.setBusy(this, this.GetType().Name, MessageUtil.getMessage("ATP00074", uiClientAccLabel.Text));
			}
		}

		private void taskSendBatchNotification_ActionPerformed(object sender, EventArgs e)
		{
			// Sends to the selected rows, or to every row when none is selected; with no rows at
			// all it shows a warning instead.
			int l_rowCount = this.SelectedGridRowCount;
			if (l_rowCount == 0) l_rowCount = this.mco_caccTable.Rows.Count;
			if (l_rowCount == 0)
				this.warning("All selected have no Account Manager Email");
			else
			{
				ArrayList l_list = new ArrayList();
				//loop only selected
				if (SelectedGridRowCount > 0)
				{
					foreach (GridEXRow l_gridRow in gridCacc.GetRows())
					{
						if (l_gridRow.IsSelected && l_gridRow.DataRowIndex >= 0)
							l_list.Add(this.mco_caccTable.Rows[l_gridRow.DataRowIndex]);
					}
				}
				else
				{
					foreach (DataRow row in mco_caccTable.Rows)
					{
						l_list.Add(row);
					}
				}


				for (int i = 0; i < l_rowCount; i++)
				{
					this.sendNotificationMessage(((DataRow)l_list[i])["acc_mgr_email"] as NotificationMessage, (DataRow)l_list[i]);
				}
			}
		}
		#endregion

		#region Action/Step 1: Select Client Account
		private void gridCacc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Insert selects the current row, Delete toggles its selection and Home selects every
			// row. Only these keys are marked handled; other keys pass through.
			if (e.KeyCode == Keys.Insert)
			{
				gridCacc.CurrentRow.IsSelected = true;
			}
			else if (e.KeyCode == Keys.Delete)
			{
				gridCacc.CurrentRow.IsSelected = !gridCacc.CurrentRow.IsSelected;
			}
			else if (e.KeyCode == Keys.Home)
			{
				for (int i = 0; i < gridCacc.GetRows().Length; i++)
				{
					gridCacc.GetRows()[i].IsSelected = true;
				}
			}
			else
			{
				return;
			}
			e.Handled = true;
		}

		#endregion

		#region Deep clone by Serialization
		/// <summary>
		/// Copies an object by serializing it to XML in memory and reading it back, so the clone
		/// shares no references with the source. T must be a type XmlSerializer can handle.
		/// </summary>
		private T deepClone<T>(T obj)
		{
			using (var ms = new MemoryStream())
			{
				var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
				serializer.Serialize(ms, obj);
				ms.Position = 0;

				return (T)serializer.Deserialize(ms);
			}
		}
		#endregion

		#region Action: Export
		private void taskExportMarginCall_ActionPerformed(object sender, System.EventArgs e)
		{
			lib.util.DataSet l_ds = new lib.util.DataSet();

			String[] l_names = this._clientAccColumnManager.TableNames;

			for (int i = 0; i < l_names.Length; i++)
			{
				// The delete table is always skipped, and the query template table is also skipped
				// in margin call mode.
				if ((l_names[i].Equals(QUERY_TEMPLATE) && this._currentRetrievalMode == RetrievalMode.MarginCall) || l_names[i].Equals(DELETE_CACCOUNT)) continue;

				// Each table is exported as a deep copy, so adding header columns and values
				// leaves the grid's own tables unchanged.
				DataTable l_dt = this.deepClone((DataTable)this._clientAccColumnManager.Tables[l_names[i]]);

				DataTable l_weatherHeaderDt = l_dt;
				// getHeaderRowColumnNames may replace l_weatherHeaderDt through ref. Outside
				// header mode, the returned names are added to the copy as columns with the header
				// table's types, skipping names already present.
				string[] l_colNames = this.getHeaderRowColumnNames(ref l_weatherHeaderDt);

				l_dt.TableName = l_names[i];

				if (l_colNames != null && _currentRetrievalMode != RetrievalMode.Header) l_dt.Columns.AddRange(l_colNames.Select((n, k) => new DataColumn(n, l_weatherHeaderDt.Columns[k].DataType)).Where(c => !l_dt.Columns.Contains(c.ColumnName)).ToArray());

				for (int j = 0; j < l_dt.Rows.Count; j++)
				{
					try
					{
						// Rows whose _dsply_req_mgn_uplt text is "0" are skipped; every other row
						// gets the first header row's values copied in. Any exception shows its
						// stack trace and ends the whole export.
						if (l_dt.Rows[j]["_dsply_req_mgn_uplt"].ToString().Equals("0")) continue;

						if (_currentRetrievalMode != RetrievalMode.Header && l_colNames != null)
						{
							for (int k = 0; k < l_colNames.Length; k++)
							{
								l_dt.Rows[j][l_colNames[k]] = l_weatherHeaderDt.Rows[0][k];
							}
						}
					}
					catch (Exception ex)
					{
						mmsg.showWarning("Exception : " + ex.StackTrace);
						return;
					}
				}
				l_ds.Tables.Add(l_dt);
			}

			// The export dialog receives the selected tab index along with the data set.
			FormExportData.getInstance().create(l_ds, this.mtb_settings.SelectedIndex, null).ShowDialog();
		}

		private string toAmPmDateTime(string a_lang, string a_time)
		{
			// Formats today's date plus a_time with both the en-US full pattern and the a_lang
			// full pattern; a_time must complete the DATETIMEFORMAT_LONG_UTC layout. Chinese
			// languages show the local form first with en-US in brackets; all others show the
			// reverse.
			DateTimeFormatInfo myDTFI = new CultureInfo("en-US", true).DateTimeFormat;

			DateTimeFormatInfo myDTFI2 = new CultureInfo(a_lang, true).DateTimeFormat;

			string datetime_string = DateTime.Now.ToString("yyyyMMdd") + a_time;
			string localtime = DateTime.ParseExact(datetime_string, DateTimeUtil.DATETIMEFORMAT_LONG_UTC, CultureInfo.InvariantCulture).ToString(myDTFI2.FullDateTimePattern, myDTFI2);
			string ampmTime = DateTime.ParseExact(datetime_string, DateTimeUtil.DATETIMEFORMAT_LONG_UTC, CultureInfo.InvariantCulture).ToString(myDTFI.FullDateTimePattern, myDTFI);

			if (a_lang.StartsWith(ApplicationLanguage.CHINESE))
				return localtime + "(" + ampmTime + ")";
			else
				return ampmTime + "(" + localtime + ")";
		}
		#endregion

		#region Timer: Refresh

		private void refreshTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				// While the countdown is above zero, each tick shows the remaining count on the
				// Refresh caption and decrements it. At zero the tick restores the caption, stops
				// the timer, resets the countdown and requests retrieval of page 0.
				if (refreshCountdown > 0)
				{
					taskRefresh.Text = this.GetLanguageTagCaption("Refresh", taskRefresh.Tag as string) + "(" + (refreshCountdown - 1) + ")";

					refreshCountdown--;

					double l_elapsedTime = 0;

					if (retrievalStartTime != null)
					{
						DateTime l_end = DateTime.Now;
						TimeSpan elapsedSpan = new TimeSpan(l_end.Ticks - retrievalStartTime.Ticks);
						// Only the fractional part of the seconds since retrievalStartTime is
						// kept, and a negative span resets the start time. A fraction above 0.9,
						// e.g. 12.95 s giving 0.95, requests retrieval with -1.
						l_elapsedTime = elapsedSpan.TotalMilliseconds / 1000.0;

						if (l_elapsedTime < 0)
						{
							retrievalStartTime = DateTime.Now;
							l_elapsedTime = 0;
						}
						else
							l_elapsedTime -= (int)(l_elapsedTime);

						if (l_elapsedTime > 0.9)
							this.requestGridRetrieval(-1);
					}

					// Progress is 100 minus the share of the countdown left. For example,
					// countdown 3 of 10 with fraction 0.5 gives 100 − 35 = 65 percent.
					myProgressBar.PercentageComplete = (int)(100 - ((refreshCountdown + l_elapsedTime) / (double)treRefreshCountdown) * 100);
				}
				else if (refreshCountdown == 0)
				{
					taskRefresh.Text = this.GetLanguageTagCaption("Refresh", taskRefresh.Tag as string);
					refreshTimer.Stop();
					refreshCountdown = treRefreshCountdown;
					this.requestGridRetrieval(0);
				}
			}
			catch (Exception ex)
			{
				this.debugOut("Timer Tick failed", ex);
			}
		}

		private void bb()
		{
		}

		#endregion
	}
}

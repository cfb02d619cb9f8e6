/*
 * Trade-journal view built on ViewTradeBook. It keeps a single settings row in dsJournalSetting
 * and hands that row to a TradeJournalFilter. The filter drives both the trading-engine query
 * behind tbRefresh and the per-trade isJournalOrder test. Column, font and toolbar choices are
 * saved into that row and travel as XML through getMiscSettings and setMiscSettings. Incoming
 * trades can play a sound, raise the window or post an alert, depending on the settings. An
 * average price can be calculated over the selected rows.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

using Janus.Windows.GridEX;

using lib.info;
using lib.ui.form;
using lib.service;
using lib.util;
using lib.ufunc;
using lib.exception;

using obmeno.order;
using obmeno.streaming;
using obmeno.info;
using obmeno.control;

using lib.ui.function;
using lib.ui.control;
using lib.ui.appform;
using lib.ui.util;

using obmeno.ui.function;

namespace obmeno.ui {
	public class ViewTradeJournal : ViewTradeBook {
		private UITaskAction tbRefresh;
		private System.ComponentModel.IContainer components;
		private UITaskAction tbSetting;
		private TradeJournalFilter journalFilter;
		private UITaskAction uiTaskAction1;
		private UITaskAction uiTaskAction2;
		private UITaskAction tbClientInfo;
		private UITaskAction tbFilter;
		private UITaskAction uiTaskAction3;
		private UITaskAction tbCalcAvgPrice;
		private DSTradeJournalSetting dsJournalSetting;

		public ViewTradeJournal () {
			InitializeComponent();
			init();
		}

		/// <summary>
		/// The post-increment of itemIndex places the two menu functions and the separator at
		/// positions 0, 1 and 2.
		/// </summary>
		private void init() {
			int itemIndex = 0;
			this.viewTrade.addContextMenuFunction("ClientInfo", "=Msg.ShowPortfolio", itemIndex ++);
			this.viewTrade.addContextMenuFunction("Setting", "=Btn.OrderJournalSetting", itemIndex ++);
			this.viewTrade.addContextMenuFunction(null, "-", itemIndex ++);
			this.viewTrade.setColumnsVisible("order_no, client_acc_id, product_code, bs_flag, price, ccy, qty, broker_code, create_time");
		}

		#region Override
		/// <summary>
		/// Defaults are set before NewsettingRow so the new row takes them. AcceptChanges then
		/// marks the row as unchanged. journalFilter is only created here, so refreshBook and
		/// isJournalOrder need this method to have run first.
		/// </summary>
		public override void initializeUI() {
			base.initializeUI();
			this.dsJournalSetting.setting.Columns["play_sound"].DefaultValue = "N";
			this.dsJournalSetting.setting.Columns["activate_window"].DefaultValue = "N";
			this.dsJournalSetting.setting.Columns["bs_flag"].DefaultValue = OrderJournal_BSFlag.All;
			this.dsJournalSetting.setting.AddsettingRow(this.dsJournalSetting.setting.NewsettingRow());
			this.dsJournalSetting.AcceptChanges();

			this.journalFilter = new TradeJournalFilter();
			setSettingEffective();
			
			this.journalFilter.setManagedAE(OBMENOClientInfo.getManagedAE());
			this.journalFilter.setManagedCacc(OBMENOClientInfo.getManagedCacc());

			this.viewTrade.setFilter(this.journalFilter);
		}
		#endregion

		/// <summary>
		/// The toolbar is hidden only when hide_toolbar is exactly "Y". The toolbar step is skipped
		/// while the view is not yet on a form.
		/// </summary>
		private void setSettingEffective() {
			this.journalFilter.setSetting(this.dsJournalSetting);

			if (this.dsJournalSetting.setting.Rows.Count > 0) {
				UIFunctionForm form = (UIFunctionForm) this.FindForm();
				if (form != null)
					form.setToolbarVisible(this.dsJournalSetting.setting[0]["hide_toolbar"].ToString() != "Y");
			}
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbRefresh = new lib.ui.form.UITaskAction(this.components);
			this.tbSetting = new lib.ui.form.UITaskAction(this.components);
			this.dsJournalSetting = new obmeno.order.DSTradeJournalSetting();
			this.uiTaskAction1 = new lib.ui.form.UITaskAction(this.components);
			this.uiTaskAction2 = new lib.ui.form.UITaskAction(this.components);
			this.tbClientInfo = new lib.ui.form.UITaskAction(this.components);
			this.tbFilter = new lib.ui.form.UITaskAction(this.components);
			this.uiTaskAction3 = new lib.ui.form.UITaskAction(this.components);
			this.tbCalcAvgPrice = new lib.ui.form.UITaskAction(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dsJournalSetting)).BeginInit();
			this.SuspendLayout();
			// 
			// viewTrade
			// 
			this.viewTrade.TradeUpdated += new obmeno.ui.ViewTrades.TradeEventHandler(this.viewTrade_TradeUpdated);
			this.viewTrade.ContextMenuFunctionClicked += new obmeno.ui.ViewTrades.ContextMenuFunctionEventHandler(this.viewTrade_ContextMenuFunctionClicked);
			this.viewTrade.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.viewTrade_FormKeyDown);
			this.viewTrade.RowClick += new System.Windows.Forms.MouseEventHandler(this.viewTrade_RowClick);
			this.viewTrade.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.viewTrade_LoadingRow);
			this.viewTrade.ContextMenuPopup += new System.EventHandler(this.viewTrade_ContextMenuPopup);
			this.viewTrade.TradeReceived += new obmeno.ui.ViewTrades.TradeEventHandler(this.viewTrade_TradeReceived);
			// 
			// customTaskActions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
																					   this.tbRefresh,
																					   this.uiTaskAction1,
																					   this.tbSetting,
																					   this.tbClientInfo,
																					   this.uiTaskAction2,
																					   this.tbFilter,
																					   this.uiTaskAction3,
																					   this.tbCalcAvgPrice});
			// 
			// tbRefresh
			// 
			this.tbRefresh.imageName = "search.ico";
			this.tbRefresh.toolTipText = "=Btn.Refresh";
			this.tbRefresh.ActionPerformed += new System.EventHandler(this.tbRefresh_ActionPerformed);
			// 
			// tbSetting
			// 
			this.tbSetting.imageName = "setup.ico";
			this.tbSetting.toolTipText = "=Btn.OrderJournalSetting";
			this.tbSetting.ActionPerformed += new System.EventHandler(this.tbSetting_ActionPerformed);
			// 
			// dsJournalSetting
			// 
			this.dsJournalSetting.DataSetName = "DSOrderJournalSetting";
			this.dsJournalSetting.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsJournalSetting.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// uiTaskAction1
			// 
			this.uiTaskAction1.enabled = false;
			// 
			// uiTaskAction2
			// 
			this.uiTaskAction2.enabled = false;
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
			// uiTaskAction3
			// 
			this.uiTaskAction3.enabled = false;
			// 
			// tbCalcAvgPrice
			// 
			this.tbCalcAvgPrice.imageName = "calculator.ico";
			this.tbCalcAvgPrice.toolTipText = "=ViewTradeJournal.CalcAvgPrice";
			this.tbCalcAvgPrice.ActionPerformed += new System.EventHandler(this.tbCalcAvgPrice_ActionPerformed);
			// 
			// ViewTradeJournal
			// 
            this.Name = "ViewTradeJournal";

			((System.ComponentModel.ISupportInitialize)(this.dsJournalSetting)).EndInit();
			this.ResumeLayout(false);

		}

		#region UI Utility
		private void debugOut(object a_msg, params object[] a_param) {
			Library.debugOut(this, a_msg, a_param);
		}
		#endregion

		/// <summary>
		/// Replaces the grid's whole table with the engine's result for the current filter.
		/// </summary>
		private void tbRefresh_ActionPerformed(object sender, System.EventArgs e) {
			obmeno.order.ITradingEngine tradingEngine = (ITradingEngine)ObjectRepository.getServerService(OBMENOServiceNames.TradingEngine);
			DataTable trades = tradingEngine.getTradeJournalTrades(this.journalFilter);
			this.viewTrade.dataTable = trades;
		}

		/// <summary>
		/// The dialog edits the passed data set. On OK its result replaces the local settings
		/// through Clear and Merge. The new settings are then applied, the journal is reloaded and
		/// the filter is handed to viewTrade again.
		/// </summary>
		private void tbSetting_ActionPerformed(object sender, System.EventArgs e) {
			ViewTradeJournalSetting form = new ViewTradeJournalSetting();
			form.setDataSet(this.dsJournalSetting);
			if (form.ShowDialog(ClientLib.findForm(this)) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				this.dsJournalSetting.Clear();
				this.dsJournalSetting.Merge(form.getDataSet());
				this.dsJournalSetting.AcceptChanges();
				setSettingEffective();
				this.performTask(this.tbRefresh);
				this.viewTrade.setFilter(journalFilter);
			}
		}

		protected override void refreshBook() {
			this.performTask(tbRefresh);
		}
		protected override bool isJournalOrder(DataRow a_row) {
			return journalFilter.isJournalTrade(a_row);
		}

		#region UIView override
		/// <summary>
		/// Reading the XML may yield no row, so one is added, which keeps setting[0] valid
		/// everywhere else. Grid columns and font are applied only when the columns field is
		/// present, but the reload always happens.
		/// </summary>
		public override void setMiscSettings(string a_setting) {
			this.dsJournalSetting.Clear();
			this.dsJournalSetting.ReadXml(new StringReader(a_setting));
			if (this.dsJournalSetting.setting.Rows.Count == 0)
				this.dsJournalSetting.setting.AddsettingRow(this.dsJournalSetting.setting.NewsettingRow());
			if (this.dsJournalSetting.setting.Rows.Count > 0 &&
				! this.dsJournalSetting.setting[0].IscolumnsNull()) {
				this.viewTrade.grid.populateColumnSettings(this.dsJournalSetting.setting[0].columns);
				this.viewTrade.grid.setFontSetting(this.dsJournalSetting.setting[0]["font"].ToString());
				setSettingEffective();
			}
			refreshBook();
		}

		/// <summary>
		/// Copies the live grid and toolbar state into row 0 before serializing. A hidden toolbar
		/// is stored as "Y", which setSettingEffective reads back.
		/// </summary>
		public override string getMiscSettings() {
			string gridSetting = this.viewTrade.grid.getColumnSettings();
			this.dsJournalSetting.setting[0].columns = gridSetting;
			this.dsJournalSetting.setting[0].hide_toolbar = ((UIFunctionForm)this.FindForm()).toolBarVisible ? "N" : "Y";
			this.dsJournalSetting.setting[0].font = this.viewTrade.grid.getFontSetting();
			return this.dsJournalSetting.GetXml();
		}
		#endregion

		/// <summary>
		/// Opens the client position function as a dialog. It preselects the account from the
		/// selected row when there is one.
		/// </summary>
		private void tbClientInfo_ActionPerformed(object sender, System.EventArgs e) {
			ViewClientPositionBase form = (ViewClientPositionBase) UIMainForm.activeMainForm.getFunctionObject("OBMENO.CaccPosition");
			DataRow dataRow = this.viewTrade.grid.getSelectedRow();
			UIForm dialogForm = UIFunctionForm.createDialog(form);
			if (dataRow != null) {
				form.setClientAcc(dataRow["client_acc_id"].ToString());
			}
			UIMainForm.activeMainForm.showForm(dialogForm); 			
		}

		/// <summary>
		/// Only trades the filter accepts are handled. Sound plays only when no grid filter is
		/// applied, or when a create_user condition's Value1 matches the trade's create_user,
		/// ignoring case. Window activation and the alert ignore that user check.
		/// </summary>
		private void viewTrade_TradeReceived(object sender, ViewTrades.TradeEventArgs e) {
			DataRow dataRow = e.trade.Rows[0];
			if (this.isJournalOrder(dataRow)) {
                int iCounter = 0;
                bool bValidUser = false;
                // When a filter is applied but none of its conditions names create_user,
                // bValidUser stays false and the sound is suppressed.
                if (this.viewTrade.grid.RootTable.FilterApplied != null)
                {
                    iCounter = this.viewTrade.grid.RootTable.FilterApplied.Conditions.Count;
                }
                else
                {
                    bValidUser=true;
                }
                for (int i = 0; i < iCounter; i++)
                {
                    string sConditionField = this.viewTrade.grid.RootTable.FilterApplied.Conditions[i].ToString();
                    // The field name is the text between the first '[' and the first ']' of the
                    // condition's string form. For example, "[create_user] = X" gives create_user.
                    int a = sConditionField.IndexOf("[");
                    int b = sConditionField.IndexOf("]");
                    sConditionField = sConditionField.Substring(a + 1, b - a - 1);
                    if (sConditionField == "create_user" && this.viewTrade.grid.RootTable.FilterApplied.Conditions[i].Value1.ToString().ToUpper() == dataRow["create_user"].ToString().ToUpper())
                    {
                        bValidUser = true;
                    }
                }
				if (bValidUser && dsJournalSetting.setting[0]["play_sound"].ToString() == "Y") {
					ClientLib.playSound(dsJournalSetting.setting[0]["sound_file"].ToString());
				}
				if (dsJournalSetting.setting[0]["activate_window"].ToString() == "Y") {
					UIMainForm.activeMainForm.activateMainForm();
					Form form = ClientLib.findForm(this);
					if (form.WindowState == FormWindowState.Minimized) 
						form.WindowState = FormWindowState.Normal;;
					form.Activate();
				}
				// The price shown is cost divided by qty, passed through toNAVPrice with
				// decimal_denom. For example, cost 1000 and qty 4 give 250 before that conversion.
				if (dsJournalSetting.setting[0]["show_alert"].ToString() == "Y") {
					string code = "ViewTradeJournal.NewTrade";
					string message = ClientInfo.msg(code,
						dataRow["order_no"].ToString(),
						dataRow["client_acc_id"].ToString(),
						ClientInfo.msg("Lookup.B/S." + dataRow["bs_flag"].ToString()),
						dataRow["product_id"].ToString(),
						OBMENOInfo.toNAVPrice(Library.toDecimal(dataRow["cost"]) / Library.toDecimal(dataRow["qty"]), Library.toInt(dataRow["decimal_denom"])).ToString("0.######"),
						Library.toDecimal(dataRow["qty"]).ToString("#,##0.######")
						);
					UIMainForm.activeMainForm.addAlertMsg(message);
				}
			}
		}

		private void viewTrade_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
			DataRowView dataRow = e.Row.DataRow as DataRowView;
		}

		/// <summary>
		/// The wait cursor is always reset in finally. Errors go to ClientLib.errHandle instead of
		/// propagating.
		/// </summary>
		private void tbFilter_ActionPerformed(object sender, System.EventArgs e) {
			try {
				Cursor.Current = Cursors.WaitCursor;
				viewTrade.toggleFilterOrderRow();	
			}
			catch (Exception er) {
				ClientLib.errHandle(this, er);
			}
			finally {
				Cursor.Current = Cursors.Default;
			}
		}

		private void viewTrade_RowClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Clicks > 1) {
				try {
					Cursor.Current = Cursors.WaitCursor;
				}
				catch (Exception er) {
					ClientLib.errHandle(this, er);
				}
				finally {
					Cursor.Current = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// The names match those registered in init. Each routes to the same task action as its
		/// toolbar button.
		/// </summary>
		private void viewTrade_ContextMenuFunctionClicked(object sender, ViewTrades.ContextMenuFunctionEventArgs e) {
			if (e.contextMenuFunction == "ClientInfo") {
				this.performTask(tbClientInfo);
			}
			else if (e.contextMenuFunction == "Setting") {
				this.performTask(tbSetting);
			}
		}

		private void viewTrade_ContextMenuPopup(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Scrolls to the last grid row after each update. Errors are reported, not thrown.
		/// </summary>
		private void viewTrade_TradeUpdated(object sender, ViewTrades.TradeEventArgs e) {
			try {
				if (this.viewTrade.grid.RowCount > 0) {
					this.viewTrade.grid.EnsureVisible(this.viewTrade.grid.RowCount - 1);
				}
			}
			catch (System.Exception er) {
				Library.errHandle(this, er);
			}
		}

		/// <summary>
		/// Escape moves focus to the top-left ViewOrderInput in the same form group. The configured
		/// client-portfolio key, if not already handled, runs tbClientInfo.
		/// </summary>
		private void viewTrade_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (! e.Handled && e.KeyData == Keys.Escape) {
				e.Handled = true;
				UIView view = UILib.focusLeftTopestView(this.formGroupCode, typeof(obmeno.ui.ViewOrderInput));
				if (view != null) {
					ClientLib.setFirstControlFocus((Control)view);
				}
			}
			if (! e.Handled) {
				OrderInputShortcutKeys orderInputShortcutKeys = OBMENOClientInfo.getOrderInputShortcutKeys();
			
				if (e.KeyData == orderInputShortcutKeys.ClientPortfolio) {
					e.Handled = true;
					this.performTask(tbClientInfo);
				}
			}
		}

		/// <summary>
		/// The first selected row fixes the reference bs_flag, exchange, product and account. Any
		/// row that differs throws MismatchTrade. For example, rows costing 100 and 300 for qty 10
		/// and 20 give 400 / 30 = 13.333333. Nothing is shown when the total quantity is not
		/// positive, including when no rows are selected.
		/// </summary>
		private void tbCalcAvgPrice_ActionPerformed(object sender, System.EventArgs e) {
			decimal totalCost = new decimal(0), totalQty = new decimal(0);
			string bsFlag = null, clientAccID = null, exchangeCode = null, productCode = null;
			foreach (DataRow row in this.viewTrade.grid.getSelectedRows()) {
				if (Library.isEmpty(bsFlag)) {
					bsFlag = row["bs_flag"].ToString();
					exchangeCode = row["exchange_code"].ToString();
					productCode = row["product_code"].ToString();
					clientAccID = row["client_acc_id"].ToString();
				}
				if (! bsFlag.Equals(row["bs_flag"].ToString()) ||
					! exchangeCode.Equals(row["exchange_code"].ToString()) ||
					! productCode.Equals(row["product_code"].ToString()) ||
					! clientAccID.Equals(row["client_acc_id"].ToString())) {
					throw new AppException("ViewTradeJournal.MismatchTrade");
				}
				totalCost += Library.toDecimal(row["cost"]);
				totalQty += Library.toDecimal(row["qty"]);
			}
			if (totalQty > 0) {
				// Rounded to 6 places, which matches the six optional decimals in the display
				// format.
				decimal calcPrice = Library.round(totalCost / totalQty, 6);
				ClientLib.showMessage(this, ClientInfo.msg("ViewTradeJournal.AvgPrice", 
					totalQty.ToString("#,##0.######"),
					calcPrice.ToString("0.######")));
			}
		}
	}
}

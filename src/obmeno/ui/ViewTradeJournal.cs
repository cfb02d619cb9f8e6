/*
 * Specializes the trade book as a journal view: after the base setup it resets the parameters to
 * "View_Trade_Journal" and initializes gridTradeBook with the "Trade_Book_Journal" layout. Misc
 * settings round-trip through the setting object's string serialization, and LoadSettingsAfter
 * applies them by hiding the name column when Config says so. Toolbar handlers refresh, reorder
 * and export rows and open setting dialogs built by name. The context-menu popup handler picks
 * which filter items show from the selected row's action_code.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using lib.client;
using lib.control;
using lib.events;
using lib.common;
using lib.ui;
using lib.ui.@event;
using lib.schema.enu;
using lib.schema.val;
using lib.streaming;
using lib.ui.type;
using obmeno.common;
using obmeno.order;
using lib.util;
using lib.ui.font;
using lib.column;
using lib.ui.form;
using lib.common.util;

namespace obmeno.ui
{
	public partial class ViewTradeJournal : obmeno.ui.ViewTradeBook
	{
		public ViewTradeJournal()
		{
		}

		private void init()
		{

		}

		public override void initializeUI()
		{			
			base.initializeUI();
			funcParameters.reset("View_Trade_Journal");
			gridTradeBook.initialize("Trade_Book_Journal");
			init();
		}

		/// <summary>
		/// Hides the name verb only when IsStockNameVisible is false; nothing here makes that
		/// column visible again.
		/// </summary>
		private void setSettingEffective()
		{
			if (Config.getInstance().IsStockNameVisible == false)
			{
				VerbTable vtable = gridTradeBook.getVerb();
				vtable["name"].setInvisible();
			}
		}

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewTradeJournal));
			this.gridViewTradeBook = new obmeno.ui.StylishRowSample();
		}


		private void debugOut(object a_msg, params object[] a_param) 
		{
			Debugger.log(GetType().Name + ".\t" + a_msg, a_param);		
		}


		private void tbRefresh_ActionPerformed(object sender, EventArgs e)
		{
			refreshBook();
		}

		private void tbSetting_ActionPerformed(object sender, EventArgs e)
		{
			// The dialog is built by screen name and cast to ViewSetting, so the cast throws if
			// another type comes back. setup receives the dialog title text.
			ViewSetting frmSet = ((ViewSetting)(ScreenDocumentConstructor.constructScreenDocument("", false, "ViewTradeJournalSetting", DataControl.construct().getSchemaControl(), getFunctionType())));
			frmSet.ShowInTaskbar = false;
			frmSet.Visible = true;
			frmSet.StartPosition = FormStartPosition.CenterParent;
			frmSet.setup("적요매매설정");
		}


		protected override void refreshBook() 
		{
			base.refreshBook();
		}

		
		protected override bool isJournalOrder(DataRow a_row)
		{
			return true;
		}

		/// <summary>
		/// Null, empty or whitespace-only text is ignored and the current setting is kept; any
		/// other text goes to deserializeFromString.
		/// </summary>
		public override void setMiscSettings(string a_setting)
		{
			if (a_setting != null && a_setting.Trim().Length > 0)
			{
				setting.deserializeFromString(a_setting);
			}
		}
		
		public override string getMiscSettings() 
		{
			return setting.serializeToString();
		}

		/// <summary>
		/// Runs after the saved settings have been loaded, so the Config-driven column hiding is
		/// applied on top of them.
		/// </summary>
		public override void LoadSettingsAfter()
		{
			setSettingEffective();
		}

		/// <summary>
		/// Follows the same pattern as the setting dialog, but builds ViewWaterMarkImageSetting
		/// instead.
		/// </summary>
		private void tbClientInfo_ActionPerformed(object sender, System.EventArgs e)
		{
			ViewWaterMarkImageSetting frmSet = ((ViewWaterMarkImageSetting)(ScreenDocumentConstructor.constructScreenDocument("", false, "ViewWaterMarkImageSetting", DataControl.construct().getSchemaControl(), getFunctionType())));
			frmSet.ShowInTaskbar = false;
			frmSet.Visible = true;
			frmSet.StartPosition = FormStartPosition.CenterParent;
			frmSet.setup("고객설정");
		}

		private void viewTrade_TradeReceived(object sender, ViewTrades.TradeEventArgs e)
		{
		}






		private void viewTrade_LoadingRow(object sender, RowLoadEventArgs e)
		{
		}

		private void tbFilter_ActionPerformed(object sender, System.EventArgs e)
		{
		}

		private void viewTrade_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void viewTrade_ContextMenuFunctionClicked(object sender, obmeno.ui.ViewTrades.ContextMenuFunctionEventArgs e)
		{
		}

		private void viewTrade_ContextMenuPopup(object sender, EventArgs e)
		{
			// Any exception is caught and logged with the method name, so a failure here does not
			// propagate out of the popup event.
			try
			{
				// With no selection, or a first selected item that is null or outside 0 to
				// RowCount-1, the whole menu is disabled and no item visibility changes.
				if (gridTradeBook.SelectedItems == null)
				{
					mContexPopupTrade.Enabled = false;
					return;
				}
	
				if (gridTradeBook.SelectedItems[0] == null || gridTradeBook.SelectedItems[0].RowIndex < 0 || gridTradeBook.SelectedItems[0].RowIndex >= this.gridTradeBook.RowCount)
				{
					mContexPopupTrade.Enabled = false;
					return;
				}
	
				mContexPopupTrade.Enabled = true;
	
				int l_row_idx = gridTradeBook.SelectedItems[0].RowIndex;

                string l_action_code = gridTradeBook.GetValue("action_code", l_row_idx).ToString();

				// Action code "161" shows only menuPopupNoenAll; every other code hides it and
				// shows the three Only items instead.
				menuPopupNoenAll.Visible = (l_action_code == "161");
				menuPopupOnlyReal.Visible = (l_action_code != "161");
				menuPopupOnlyComplete.Visible = (l_action_code != "161");
				menuPopupOnlyFinish.Visible = (l_action_code != "161");
			}
			catch(Exception exception)
			{
				Debugger.log(MethodInfo.GetCurrentMethod().Name + ".\t" + exception.ToString());
			}

		}

		private void viewTrade_TradeUpdated(object sender, obmeno.ui.ViewTrades.TradeEventArgs e)
		{
		}


		private void viewTrade_FormKeyDown(object sender, KeyEventArgs e)
		{
		}

		private void tbCalcAvgPrice_ActionPerformed(object sender, EventArgs e)
		{
		}


		private void tbDown_ActionPerformed(System.Object sender, System.EventArgs e)
		{
			// Moves the first selected row, so SelectedItems must hold at least one item; tbUp
			// relies on the same precondition.
			gridTradeBook.moveRowDown(gridTradeBook.SelectedItems[0].RowIndex);			
		}

		private void tbUp_ActionPerformed(System.Object sender, System.EventArgs e)
		{
			gridTradeBook.moveRowUp(gridTradeBook.SelectedItems[0].RowIndex);			
		}


		private void tbExportExcel_ActionPerformed(object sender, System.EventArgs e)
		{
			// The export name is "TradeBook_" followed by getFileNameDate().
			gridTradeBook.exportToExcel("TradeBook_"+ getFileNameDate());
		}

		private void viewTrade_TradeAcceptChange(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// When rows exist but the current row index lies outside 0 to RowCount-1, the current row
		/// is reset to 0, then the grid moves to index rowCount and selects rowCount - 1.
		/// </summary>
		private void ensureRowVisisble() 
		{
			if (gridTradeBook.RowCount > 0 && (gridTradeBook.Row < 0 || gridTradeBook.Row >= gridTradeBook.RowCount))
			{
				gridTradeBook.Row = 0;

				gridTradeBook.MoveToRowByIndex(rowCount);
				gridTradeBook.Row = rowCount - 1;
			}
		}

	}
}

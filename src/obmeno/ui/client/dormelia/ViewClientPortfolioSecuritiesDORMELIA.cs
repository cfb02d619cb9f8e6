/*
 * Shows an account's securities portfolio and cash balances, and derives summary figures from
 * them. Streaming updates reach the grid and the cash table through setCash and setProduct. Each
 * of these drops an update whose trade message id sorts before the one already held, so a late
 * message cannot overwrite newer figures. Summary fields are described once by name in a lazily
 * built definitions table. Each SummaryField pairs a caption label with a value label whose
 * visibility follows its definition and its current text. getAvailPP feeds the free-credit and
 * cash-overdraft summary fields into the purchasing-power calculation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.ui.appform;
using mts.component;
using obmeno.ui.util;
using lib.util;
using obmeno.ui.composite;
using System.Collections;
using System.Collections.Generic;
using lib.streaming;
using lib.ui.control;
using lib.ui.common;
using lib.ui.events;
using obmeno.ui.client.dormelia.frm;
using lib.ui.util;
using lib.client.app;
using lib.client.formmgr;

namespace obmeno.ui.client.dormelia
{
	public partial class ViewClientPortfolioSecuritiesDORMELIA : UIView, IViewClientPortfolio
	{
		/// <summary>
		/// Cash rows keyed by currency; setCash looks rows up with Rows.Find, so this table needs
		/// the currency column as its primary key.
		/// </summary>
		DataTable dtCash;
		public ViewClientPortfolioSecuritiesDORMELIA() : base()
		{
			InitializeComponent();
			init();
		}

        private void init()
        {
		}
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion

		private DataRow getCurrentCacc()
		{
			return null;
		}

		private void sellProduct()
		{
			// An empty grid returns silently, while the two checks below warn the user instead, so
			// the method gets past these checks only with exactly one selected row.
			if (gridPortfolio.RecordCount <= 0)
				return;
			if (gridPortfolio.SelectedItems.Count <= 0)
			{
				UIMessageBox.ShowWarningMessage(getMessage(lib.ui.common.EMessageId.MSG_NO_DATA_SELECTED));
				return;
			}
			if (gridPortfolio.SelectedItems.Count > 1)
			{
				UIMessageBox.ShowWarningMessage(getMessage(lib.ui.common.EMessageId.MSG_SELECT_ONE_ROW_ONLY));
				return;
			}
		}

		private void gsProAction_LinkClicked(object sender, lib.ui.events.UIGridCellEventArgs e)
		{
		}

		private void gsProActionPQ_LinkClicked(object sender, lib.ui.events.UIGridCellEventArgs e)
		{
		}

		private string getMaxTradeMsgId()
		{
			return null;
		}

		private void setCash(string a_trade_msg_id, string a_ccy, decimal a_amt, decimal a_base_amt, decimal a_uncleared_amt)
		{
			// Updates are ordered by comparing trade message ids as strings. An id that sorts
			// before the one shown in txtTradeMsgId is stale and dropped, while an equal id is
			// applied again: with "0000120" shown, "0000119" is ignored and "0000121" goes
			// through.
			if (a_trade_msg_id == null || txtTradeMsgId.Text.CompareTo(a_trade_msg_id) > 0)
				return;

			// The newest id is recorded before the row is written, so the next call compares
			// against it.
			txtTradeMsgId.Text = a_trade_msg_id;
			//find and update
			DataRow l_cash_row = dtCash.Rows.Find(a_ccy);
			// Upsert by currency: a new currency adds a row, and a known one has its whole
			// ItemArray replaced, with the three middle columns reset to 0 and the message id in
			// the last column.
			if (l_cash_row == null)
				dtCash.Rows.Add(new object[]{a_ccy, a_amt, a_base_amt, a_uncleared_amt, 0, 0, 0, a_trade_msg_id});
			else
				l_cash_row.ItemArray = new object[]{a_ccy, a_amt, a_base_amt, a_uncleared_amt, 0, 0, 0, a_trade_msg_id};
		}

		/// <summary>
		/// Applies one product position to the grid row with the same product code, taking the
		/// outstanding buy quantity and the CACC_SL_CODE from a_row. l_trd_bp_accm holds when
		/// nothing is left to sell but a buy is still outstanding: with a_max_sell_qty 0 and
		/// TRD_OS_BUY_QTY "500" it is true, and with TRD_OS_BUY_QTY "0" it is false.
		/// </summary>
		private void setProduct(string a_trade_msg_id, DataRow a_row, decimal a_qty, decimal a_max_sell_qty, decimal a_trade_qty, decimal a_cost, decimal a_eqty_cost)
		{
			//TRD_BP_ACCM = TRD_OS_SELL_QTY=0 and TRD_OS_BUY_QTY!=0
			bool l_trd_bp_accm = a_max_sell_qty == 0 && a_row["TRD_OS_BUY_QTY"].ToString() != "0";

			string l_pc = Convert.ToString(a_row[SEC_FIELD_CODE]);
			// The grid is indexed by product code, and a product that is not already in the grid
			// is not added here.
			DataRow l_irow = gridPortfolio[l_pc];
			// The same staleness rule as in setCash, applied per product: an id that sorts before
			// the row's stored id is ignored, and an equal or later one overwrites the row.
			if (l_irow == null || a_trade_msg_id.CompareTo(Convert.ToString(l_irow[SEC_FIELD_TRADE_MSG_ID])) < 0)
				return;
			l_irow[SEC_FIELD_TRADE_MSG_ID] = a_trade_msg_id;
			l_irow[SEC_FIELD_QTY] = a_qty;
			l_irow["TRD_OS_SELL_QTY"] = a_max_sell_qty;
			l_irow["TRD_QTY"] = a_trade_qty;
			l_irow["cost"] = a_cost;
			l_irow["eqty_cost"] = a_eqty_cost;
			// When l_trd_bp_accm holds, the traded quantity is stored as negative short-sell
			// usage, so a trade quantity of 200 gives -200; otherwise the value is 0.
			l_irow["TRD_SHORT_SELL_USED"] = l_trd_bp_accm ? -a_trade_qty : 0;
			// An account coded LOV_SL_CODE_LONG counts the whole traded quantity as used; any
			// other code gives 0.
			l_irow["TRD_SL_USED"] = (a_row["CACC_SL_CODE"].ToString().Equals(LOV_SL_CODE_LONG)) ? a_trade_qty : 0;
		}

		#region IViewClientPortfolio Members

		public void handleMessageReceived(BroadcastReceiverEventArgs e)
		{
		}

		/// <summary>
		/// Retrieve portfolio info.
		/// </summary>
		/// <param name="a_cacc_row">Account row to retrieve portfolio</param>
		public Hashtable retrievePortfolio(DataRow a_cacc_row)
		{
	       return null;
		}

		public override void initializeUI()
		{
        }
		#endregion

		#region IViewClientPortfolio Members


		public void setClOrders(DataTable a_table)
		{
			refreshSummary();

			// Focus is moved only when the control has a window handle and is shown, because
			// focusing a hidden or not-yet-created control has no effect.
			if (this.IsHandleCreated && this.Visible)
				gridPortfolio.Focus();
		}

		public void setOutstandingOrders(DataTable a_table, bool a_refresh_summary)
		{
			refreshSummary();

			if (this.IsHandleCreated && this.Visible)
				gridPortfolio.Focus();
		}

		#endregion

		#region GridEx display event handlers

		private void gridPortfolio_LoadingRow(object sender, RowLoadEventArgs e)
		{
		}

		#endregion

		#region Summary methods
		virtual protected void refreshSummary()
		{}


		#endregion

		#region  risk

		/// <summary>
		/// A negative cash balance is treated as a loan and divided by market value, with the
		/// result capped at 1. Cash -300 with mv 1000 gives 0.3, and cash -1500 with mv 1000 gives
		/// 1.5, which is capped to 1; zero or positive cash gives 0.
		/// </summary>
		decimal getLoanMVRatio(decimal cash,  decimal mv)
		{
			decimal loan_mv_ratio=0;
			// The mv check also keeps the division below from dividing by zero; in that case the
			// result stays 0.
			if (cash < 0 && mv !=0) 
			{
				loan_mv_ratio = -cash/mv;
				if (loan_mv_ratio > 1)
					loan_mv_ratio = 1;
			}	

			return loan_mv_ratio;
		}


		#endregion

        #region miscSettings

		public void setMiscSettings(string a_setting)
		{
		}

		public string getMiscSettings()
		{
			Setting l_setting = new Setting();
			string l_setting_text;

			// The text is serialized from a new Setting instance, and nothing from this view is
			// copied into it first.
			l_setting_text = Parser.Serialize(l_setting);

			return l_setting_text;
		}

		public class Setting
		{
		}
		#endregion


		#region AutomationLogic interface
		public void setParent(ViewClientPositionBase a_view)
		{
		}


		#endregion

		private void gridPortfolio_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void gridCash_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		public int getMinWidth()
		{
			return 0;
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private void initSummaryFields()
		{
			// The definitions are built on the first call only, and later calls reuse the same
			// table.
			if (m_sumFieldDefs != null)
				return;

			// display values by system - variable master data
			m_sumFieldDefs = new SummaryFieldDefinitions();
			// Each key maps to a caption variable and a tooltip variable; getAvailPP uses the same
			// key names to look up m_summaryFields.
			m_sumFieldDefs["TOTAL_CASH_BALANCE"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_TOTAL_CASH_BALANCE, EVariableName.TOOLTIP__DORMELIA__SUMMARY_TOTAL_CASH_BALANCE);
			m_sumFieldDefs["UNCLEARED"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_UNCLEARED, EVariableName.TOOLTIP__DORMELIA__SUMMARY_UNCLEARED);
			m_sumFieldDefs["FREE_CREDIT"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_FREE_CREDIT, EVariableName.TOOLTIP__DORMELIA__SUMMARY_FREE_CREDIT);
			m_sumFieldDefs["EXPOSED_AMOUNT"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_EXPOSED_AMOUNT, EVariableName.TOOLTIP__DORMELIA__SUMMARY_EXPOSED_AMOUNT);
			m_sumFieldDefs["UNMATURED_CHQ"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_UNMATURED_CHQ, EVariableName.TOOLTIP__DORMELIA__SUMMARY_UNMATURED_CHQ);
			m_sumFieldDefs["KEEP_INIT_MARGIN_RATIO"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_KEEP_INIT_MARGIN_RATIO, EVariableName.TOOLTIP__DORMELIA__SUMMARY_KEEP_INIT_MARGIN_RATIO);
			m_sumFieldDefs["LOAN_MV_RATIO"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_LOAN_MV_RATIO, EVariableName.TOOLTIP__DORMELIA__SUMMARY_LOAN_MV_RATIO);
			m_sumFieldDefs["EQUITY_VALUE"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_EQUITY_VALUE, EVariableName.TOOLTIP__DORMELIA__SUMMARY_EQUITY_VALUE);
			m_sumFieldDefs["TOTAL_MV_USED"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_TOTAL_MV_USED, EVariableName.TOOLTIP__DORMELIA__SUMMARY_TOTAL_MV_USED);
			m_sumFieldDefs["MARGIN_VALUE"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_MARGIN_VALUE, EVariableName.TOOLTIP__DORMELIA__SUMMARY_MARGIN_VALUE);
			m_sumFieldDefs["TOTAL_MARGIN_USED"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_TOTAL_MARGIN_USED, EVariableName.TOOLTIP__DORMELIA__SUMMARY_TOTAL_MARGIN_USED);
			m_sumFieldDefs["CREDIT_USED"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_CREDIT_USED, EVariableName.TOOLTIP__DORMELIA__SUMMARY_CREDIT_USED);
			m_sumFieldDefs["CREDIT_OD"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_CREDIT_OD, EVariableName.TOOLTIP__DORMELIA__SUMMARY_CREDIT_OD);
			m_sumFieldDefs["CASH_OD"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_CASH_OD, EVariableName.TOOLTIP__DORMELIA__SUMMARY_CASH_OD);
			m_sumFieldDefs["AUTHORISED_AMOUNT"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_AUTHORISED_AMOUNT, EVariableName.TOOLTIP__DORMELIA__SUMMARY_AUTHORISED_AMOUNT);
			m_sumFieldDefs["DAILY_WITHDRAWAL"] = new SummaryFieldDefinition(EVariableName.DORMELIA__SUMMARY_DAILY_WITHDRAWAL, EVariableName.TOOLTIP__DORMELIA__SUMMARY_DAILY_WITHDRAWAL);
		}

		/// <summary>
		/// initSummaryFields runs first. Then only the free-credit and cash-overdraft fields are
		/// collected, in that order, and passed with the currencies to include to calcAvailPP,
		/// whose string is returned unchanged.
		/// </summary>
		public string getAvailPP()
		{
			initSummaryFields();

			List<string> l_keys = new List<string>();
			l_keys.Add("FREE_CREDIT");
			l_keys.Add("CASH_OD");
		
			List<SummaryField> l_cash_fields = new List<SummaryField>();
			foreach (string l_key in l_keys)
			{
				SummaryField l_sf = m_summaryFields[l_key];
				// A key that has no summary field is skipped, so the list may hold two fields,
				// one, or none.
				if (null == l_sf)
					continue;

				l_cash_fields.Add(l_sf);
			}

			string ret = calcAvailPP(getCcyToBeIncludedForCalcAvailPP(), l_cash_fields);
			return ret;
		}

		#region event handlers
		private void txtCcy_SelectedValueChanged(object sender, System.EventArgs e)
		{
			refreshSummary();
		}

		private void btnShowDetails_Click(object sender, System.EventArgs e)
		{
			showProductDetail();
		}

		private void btnShowCashDetails_Click(object sender, System.EventArgs e)
		{
			showCashDetail();
		}
		#endregion

		#region show details
		private void showCashDetail()
		{
		}

		private void showProductDetail()
		{
		}

		private void menuShowCashDetail_Click(object sender, System.EventArgs e)
		{
			showCashDetail();
		}

		private void menuShowProductDetail_Click(object sender, System.EventArgs e)
		{
			showProductDetail();
		}

		/// <summary>
		/// Since Currency is a catalog, it dynamic, so isCcyExclude checking is needing.
		/// </summary>
		/// <param name="a_col"></param>
		/// <returns></returns>
		private bool isCcyExclude(string a_col)
		{
			return true;
		}
		#endregion
		
		#region shared class

		/// <summary>
		/// Summary info field, usually such field has two label, first one is the "Caption", the second is "Value".
		/// </summary>
		public class SummaryField
		{
			#region Data member
			/// <summary>
			/// lbl is the caption, and lblVal is the value whose text drives the visibility of both
			/// labels.
			/// </summary>
			private UILabel lbl;
			private UILabel lblVal;
			/// <summary>
			/// Copied from the definition in setFieldDefinition; until then it is null, and value
			/// changes leave both labels as they are.
			/// </summary>
			string visibility;
			#endregion

			#region Constructor
			/// <summary>
			/// 
			/// </summary>
			/// <param name="a_caption">Caption label</param>
			/// <param name="a_value">Value label</param>
			public SummaryField(UILabel a_caption, UILabel a_value)
			{
				lbl = a_caption;
				lblVal = a_value;

				// With this subscription, every later change of the value text reruns the
				// visibility rule in lblValue_ValueChanged.
				lblVal.ValueChanged += new EventHandler(lblValue_ValueChanged);
			}
			#endregion

			#region ValueChanged callback
			/// <summary>
			/// If value is changed, sets the visibility.
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			public void lblValue_ValueChanged(object sender, EventArgs e)
			{
				// Null text is treated as empty, so the checks below can run without a null test.
				string l_text = (lblVal.Text == null) ? "" : lblVal.Text.Trim();
				int pos = l_text.IndexOf(" ");
				// A value is trivial when it is empty, exactly "0.00", or when its first
				// space-separated token is "0". For example, "0 USD" is trivial and "12.50 USD" is
				// not.
				bool notTrivial = (!l_text.Equals("")) &&
					(!l_text.Equals("0.00")) &&
					!(pos > 0 && l_text.Substring(0, pos).Equals("0"));

				debugOut("lblValue_ValueChanged:" + l_text + "," + visibility + "," + notTrivial);

				// VISIBLE and AUTO fields are shown once the value is not trivial, and NEVER fields
				// are always hidden. A shown field is not hidden again when its value becomes
				// trivial.
				if (("VISIBLE".Equals(visibility) || "AUTO".Equals(visibility)) && notTrivial)
				{
					lbl.Visible = true;
					lblVal.Visible = true;
				}
				else if ("NEVER".Equals(visibility))
				{
					lbl.Visible = false;
					lblVal.Visible = false;
				}
			}
			#endregion

			private void debugOut(object a_msg, params object[] a_param)
			{
			}

			#region Util Method
			/// <summary>
			/// Sets label visibility
			/// </summary>
			/// <param name="a_view"></param>
			/// <param name="a_field_name"></param>
			/// <param name="a_def"></param>
			public void setFieldDefinition(UIView a_view, string a_field_name, SummaryFieldDefinition a_def)
			{
				// Sets the starting visibility. Only VISIBLE shows both labels at once; AUTO
				// starts hidden until a non-trivial value arrives, and NEVER or any other value
				// stays hidden.
				visibility = a_def.visibility;
				lbl.Visible = ("VISIBLE".Equals(visibility));
				lblVal.Visible = ("VISIBLE".Equals(visibility));

				// The caption control is looked up on the given view by the definition's caption
				// name.
				a_def.setCaptionText(a_view, a_def.caption);
			}
			#endregion
		}

		/// <summary>
		/// Collection of summary field definitions, keyed by field name.
		/// </summary>
		public class SummaryFieldDefinitions
		{
			#region Data Member
			/// <summary>
			/// Hashtable returns null for an unknown key, so the getter yields null rather than
			/// throwing, and setting an existing key replaces its definition.
			/// </summary>
			private Hashtable fieldDefs = new Hashtable();
			#endregion

			#region Indexer
			public SummaryFieldDefinition this[string a_key]
			{
				get
				{
					return (SummaryFieldDefinition)this.fieldDefs[a_key];
				}
				set
				{
					this.fieldDefs[a_key] = value;
				}
			}
			#endregion
		}

		/// <summary>
		/// Field definition class, including caption and toolTip
		/// </summary>
		public class SummaryFieldDefinition
		{
			#region Data Member
			/// <summary>
			/// caption and toolTip hold the variable names passed from initSummaryFields;
			/// setCaptionText also uses caption as the name of the control to look up.
			/// </summary>
			public string caption;
			public string toolTip;
			/// <summary>
			/// Stays null until setVisible sets it; setCaptionText then shows its label only when
			/// this is "VISIBLE".
			/// </summary>
			public string visibility;
			#endregion

			#region Constructor
			/// <summary>
			/// 
			/// </summary>
			/// <param name="a_caption">Caption label</param>
			/// <param name="a_toolTip">Tooltip label</param>
			public SummaryFieldDefinition(string a_caption, string a_toolTip)
			{
				caption = a_caption;
				toolTip = a_toolTip;
			}
			#endregion

			#region Util Method
			/// <summary>
			/// 
			/// </summary>
			/// <param name="a_visible">true to display</param>
			public void setVisible(bool a_visible)
			{
				visibility = "AUTO";
			}

			/// <summary>
			/// Load the caption text according to the view and caption
			/// </summary>
			/// <param name="a_view"></param>
			/// <param name="a_caption"></param>
			public void setCaptionText(UIView a_view, string a_caption)
			{
				UILabel l = (UILabel)a_view.getControl(a_caption);
				// Only the label's visibility is set here; its text is left unchanged.
				l.Visible = ("VISIBLE".Equals(visibility));
			}
			#endregion
		}
		#endregion
	}
}

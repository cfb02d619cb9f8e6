/*
 * Lists fund orders in a Janus GridEX wrapped as a UIView and formats each row for display.
 * initializeUI lays out the columns through the static initGrid, adds hidden columns that
 * rowFormatGrid reads, and binds the current table; the dataTable setter later rebinds and
 * auto-sizes. Grid events reach the owner only after initBroadcastReceiver hooks them. As each row
 * loads, rowFormatGrid rewrites cell texts and row colours from three global flags, and
 * LoadingRow, RowClick and EditingCell are then raised again for listeners. initGrid and
 * rowFormatGrid are static and work only on their arguments.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dapfor.Net.Utils;
using Janus.Windows.GridEX;
using lib.util;
using lib.ui.control;
using mts.network;
using lib.streaming;
using obmeno.order;

namespace obmeno.ui
{
	public partial class ViewFundOrders : UIView
	{
		/// <summary>
		/// Raised again from the broadcastReceiver handlers further down, each only when it has a
		/// listener.
		/// </summary>
		public event BroadcastReceiverEventHandler Disconnected;
		public event BroadcastReceiverEventHandler Reconnected;
		public event BroadcastReceiverEventHandler Reconnecting;

		public event FundEventHandler FundReceived;
		public event FundEventHandler FundUpdated;
		public event FundEventHandler FundAcceptChange;

		/// <summary>
		/// LoadingRow, EditingCell and RowClick are raised from the grid handlers that
		/// initBroadcastReceiver hooks; ContextMenuPopup is raised from contextMenu_Popup.
		/// </summary>
		public event ContextMenuFunctionEventHandler ContextMenuFunctionClicked;
		public event RowLoadEventHandler LoadingRow;
		public event Janus.Windows.GridEX.EditingCellEventHandler EditingCell;
		public event MouseEventHandler RowClick;
		public event EventHandler ContextMenuPopup;
		public ViewFundOrders() {
            init();
        }

        /// <summary>
        /// Builds the same controls as the parameterless constructor through init.
        /// </summary>
        public ViewFundOrders(System.ComponentModel.IContainer container) {
            init();
        }

		private void init() {
			InitializeComponent();
        }
		/// <summary>
		/// Only cell Text and styles change; every cell Value stays as loaded. Each column named
		/// here must be in the grid, which initGrid and initializeUI provide. The three date cells
		/// are cast to DateTime, so they must hold dates. The flags decide whether the
		/// fee-inclusive total is shown and whether the debit cash cell is marked.
		/// </summary>
		public static void rowFormatGrid(RowLoadEventArgs e, bool a_total_amt_include_handling_fee,
				bool a_new_subs_net_amount_formula, bool a_total_amt_include_management_fee) {
			// For example 1234.5 shows as 1,234.50 and 0.5 as .50, since the leading # places
			// print no zero.
			string amt_format = "#,###.00";
			// Two decimals with at least one integer digit: 1.5 shows as 1.50 and 0 as 0.00.
			string percent_format = "##0.00";
			// Common Columns
			e.Row.Cells["foorder_buy_sell_action"].FormatStyle.TextAlignment = TextAlignment.Center;
			e.Row.Cells["foorder_entry_date"].FormatStyle.TextAlignment = TextAlignment.Center;
			// d/M/yyyy drops the leading zeros of day and month, and the / becomes the current
			// culture's date separator.
			e.Row.Cells["foorder_entry_date"].Text = ((DateTime)e.Row.Cells["foorder_entry_date"].Value).ToString("d/M/yyyy");
			e.Row.Cells["foorder_txn_date"].FormatStyle.TextAlignment = TextAlignment.Center;
			e.Row.Cells["foorder_txn_date"].Text = ((DateTime)e.Row.Cells["foorder_txn_date"].Value).ToString("d/M/yyyy");
			e.Row.Cells["foorder_redeem_all_flag"].FormatStyle.TextAlignment = TextAlignment.Center;
			e.Row.Cells["foorder_tds_all_flag"].FormatStyle.TextAlignment = TextAlignment.Center;
			e.Row.Cells["foorder_nav_date"].Text = ((DateTime)e.Row.Cells["foorder_nav_date"].Value).ToString("d/M/yyyy");
			e.Row.Cells["foorder_nav_date"].FormatStyle.TextAlignment = TextAlignment.Center;
			// An empty text becomes one space before quoting, so it shows as " " while abc shows
			// as "abc".
			e.Row.Cells["foorder_other_info"].Text = quote(replaceNull(e.Row.Cells["foorder_other_info"].Text," "));
			e.Row.Cells["foorder_ucid"].FormatStyle.TextAlignment = TextAlignment.Center;
			e.Row.Cells["foorder_order_pwd"].FormatStyle.TextAlignment = TextAlignment.Center;
			// Common Amount Rows
			e.Row.Cells["foorder_total_amt"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_total_amt"].Value).ToString(amt_format)));
			e.Row.Cells["foorder_nav_price"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_nav_price"].Value).ToString(amt_format)));
			e.Row.Cells["account_name"].Text = ((Convert.ToString(e.Row.Cells["account_name"].Value)));
			e.Row.Cells["foorder_acct_type"].Text = ((Convert.ToString(e.Row.Cells["foorder_acct_type"].Value)));
			// Subs Rows
			e.Row.Cells["foorder_debit_cash"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_debit_cash"].Value).ToString(amt_format)));
			// Only 0 shows the upper-cased Round; any other code shows Truncate.
			if (0 == Convert.ToInt32(e.Row.Cells["foorder_rounding_method"].Value))
				e.Row.Cells["foorder_rounding_method"].Text = StringUtil.toUpper("Round");
			else
				e.Row.Cells["foorder_rounding_method"].Text = StringUtil.toUpper("Truncate");
			// The stored int is read as a FundFees.RoundingMethod; a number with no named member
			// prints as its digits, for example 7 as 7.
			e.Row.Cells["foorder_fee_rounding_method"].Text = StringUtil.toUpper("" + (FundFees.RoundingMethod)Enum.ToObject(typeof(FundFees.RoundingMethod), Convert.ToInt32(e.Row.Cells["foorder_fee_rounding_method"].Value)));
			e.Row.Cells["foorder_handling_fee_percent"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_handling_fee_percent"].Value).ToString(percent_format)));
			e.Row.Cells["foorder_handling_fee"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_handling_fee"].Value).ToString(amt_format)));
			e.Row.Cells["foorder_bank_charges"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_bank_charges"].Value).ToString(amt_format)));
			e.Row.Cells["foorder_remisier"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_remisier"].Value).ToString(amt_format)));
			e.Row.Cells["foorder_cdc_charge"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_cdc_charge"].Value).ToString(amt_format)));
			e.Row.Cells["foorder_net_amt"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_net_amt"].Value).ToString(amt_format)));
			e.Row.Cells["foorder_net_unit"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_net_unit"].Value).ToString(amt_format)));
			// Only exactly 1 reads Yes; 0, 2 or any other number reads No.
			if (Convert.ToInt32(e.Row.Cells["foorder_calc_fee_online_flag"].Value) == 1) {
				e.Row.Cells["foorder_calc_fee_online_flag"].Text = "Yes";
			} else {
				e.Row.Cells["foorder_calc_fee_online_flag"].Text = "No";
			}
			// Convert.ToString turns null and DBNull into an empty string, so a missing fee counts
			// as 0 instead of reaching the decimal conversion.
			string value = Convert.ToString(e.Row.Cells["foorder_additional_fee"].Value);
			decimal additionalFee = string.IsNullOrEmpty(value) == true ? 0 :
				Convert.ToDecimal(e.Row.Cells["foorder_additional_fee"].Value);

			//Must understand the decimal point digit for the value additionalFee
			decimal checkDecimalPoint = additionalFee - Math.Truncate(additionalFee);
			e.Row.Cells["foorder_additional_fee"].Text = Convert.ToString(Math.Round(additionalFee,
				checkDecimalPoint > 0 ? 3 : 2));

			// With the new formula flag on, every account except the one whose number text is 191
			// gets its debit cash cell marked in the Unentitlement colour, centred, with white
			// text.
			if(a_new_subs_net_amount_formula) {
				if(Convert.ToString(e.Row.Cells["foorder_acct_no"].Value) != "191"){
					e.Row.Cells["foorder_debit_cash"].FormatStyle.BackColor = UIColor.Unentitlement;
					e.Row.Cells["foorder_debit_cash"].FormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
					e.Row.Cells["foorder_debit_cash"].FormatStyle.ForeColor = Color.White;
				}
			}

			// Both flags add handling fee, remisier and management fee to the total; the handling
			// flag alone adds only the first two. With total 1000, handling 15, remisier 5 and
			// management fee 2, the cell shows 1,022.00 or 1,020.00. With the handling flag off,
			// the text from the common amount step stays, whatever the management flag says.
			if(a_total_amt_include_handling_fee && a_total_amt_include_management_fee) {
				e.Row.Cells["foorder_total_amt"].FormatStyle.TextAlignment = TextAlignment.Far;
				e.Row.Cells["foorder_total_amt"].Text = ((Convert.ToDecimal(e.Row.Cells["foorder_total_amt"].Value) +
					Convert.ToDecimal(e.Row.Cells["foorder_handling_fee"].Value) +
					Convert.ToDecimal(e.Row.Cells["foorder_remisier"].Value) +
					Convert.ToDecimal(e.Row.Cells["foorder_mgt_fee_amt"].Value))).ToString(amt_format);
			}
			else if(a_total_amt_include_handling_fee && !a_total_amt_include_management_fee) {
				e.Row.Cells["foorder_total_amt"].FormatStyle.TextAlignment = TextAlignment.Far;
				e.Row.Cells["foorder_total_amt"].Text = ((Convert.ToDecimal(e.Row.Cells["foorder_total_amt"].Value) +
					Convert.ToDecimal(e.Row.Cells["foorder_handling_fee"].Value) +
					Convert.ToDecimal(e.Row.Cells["foorder_remisier"].Value))).ToString(amt_format);
			}
			// Redeem Rows
				e.Row.Cells["foorder_avg_nav_price"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_avg_nav_price"].Value).ToString(amt_format)));
				e.Row.Cells["foorder_wht_tax_amt"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_wht_tax_amt"].Value).ToString(amt_format)));
				e.Row.Cells["foorder_other_deduction"].Text =((Convert.ToDecimal(e.Row.Cells["foorder_other_deduction"].Value).ToString(amt_format)));

			// Statuses are compared ignoring case: order status P is processed and U unknown,
			// while an FTP matching status of TUF counts as cancelled.
			const string order_type_processed = "P";
			const string order_type_cancelled = "X";
			const string ftp_matching_status_cancelled = "TUF";
			const string status_unknown = "U";
			bool isProcessed = Convert.ToString(e.Row.Cells["foorder_order_status"].Value).Equals(order_type_processed,StringComparison.OrdinalIgnoreCase);
			bool isCancelled = Convert.ToString(e.Row.Cells["foorder_ftp_matching_status"].Value).Equals(ftp_matching_status_cancelled,StringComparison.OrdinalIgnoreCase);
			bool isUknownStatus = Convert.ToString(e.Row.Cells["foorder_order_status"].Value).Equals(status_unknown,StringComparison.OrdinalIgnoreCase);
			bool isSwitchIn = Convert.ToString(e.Row.Cells["foorder_buy_sell_action"].Value).Equals("BI",StringComparison.OrdinalIgnoreCase);
			// Processed outranks cancelled, which outranks unknown; each sets a fresh row style
			// with its own background and the same dark grey text, and a row matching none keeps
			// its style.
			if (isProcessed) {
				e.Row.RowStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
				e.Row.RowStyle.BackColor = UIColor.TransactionRecordProcessed;
				e.Row.RowStyle.ForeColor = Color.FromArgb(64, 64, 64);
			} else if (isCancelled) {
				e.Row.RowStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
				e.Row.RowStyle.BackColor = UIColor.TransactionRecordCancelled;
				e.Row.RowStyle.ForeColor = Color.FromArgb(64, 64, 64);
			} else if(isUknownStatus) {
				e.Row.RowStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
				e.Row.RowStyle.BackColor = UIColor.TransactionRecordPending;
				e.Row.RowStyle.ForeColor = Color.FromArgb(64, 64, 64);
			}
			// A BI switch-in row that is not cancelled takes one of two backgrounds, chosen by
			// whether its cut-off description is RM, over any status background set above. A
			// processed switch-in therefore keeps the grey text but not the processed colour. A
			// style is created only when the row has none.
			if(!isCancelled && isSwitchIn) {
				if(e.Row.RowStyle == null) e.Row.RowStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
				if(Convert.ToString(e.Row.Cells["foorder_mkt_cut_off_time_descr"].Value) == "RM")
					e.Row.RowStyle.BackColor = Color.FromArgb(242, 255, 179);
				else
					e.Row.RowStyle.BackColor = Color.FromArgb(227, 233, 255);
			}
		}

		/// <summary>
		/// Columns are created with fixed widths and then added in a set order that becomes their
		/// left-to-right order, with total amount placed right after units. Sums on units, amounts
		/// and fees feed the total row switched on at the end.
		/// </summary>
		public static void initGrid(UIGrid a_grid) {

					// Journal Account Book
			a_grid.AlternatingColors = true;
			// Every other row takes the GridAlterRow background.
			a_grid.AlternatingRowFormatStyle.BackColor = UIColor.GridAlterRow;
			a_grid.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			Janus.Windows.GridEX.GridEXColumn gridExColumn1 = new Janus.Windows.GridEX.GridEXColumn("foorder_acct_no");
			gridExColumn1.Width = 56;
			Janus.Windows.GridEX.GridEXColumn gridExColumn2 = new Janus.Windows.GridEX.GridEXColumn("account_name");            
			gridExColumn2.Width = 172;
			Janus.Windows.GridEX.GridEXColumn gridExColumn3 = new Janus.Windows.GridEX.GridEXColumn("foorder_txn_date");
			// The total row shows the latest transaction date.
			gridExColumn3.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Max;
			gridExColumn3.Width = 68;
			Janus.Windows.GridEX.GridEXColumn gridExColumn4 = new Janus.Windows.GridEX.GridEXColumn("foorder_entry_date");
			gridExColumn4.Width = 68;
			Janus.Windows.GridEX.GridEXColumn gridExColumn5 = new Janus.Windows.GridEX.GridEXColumn("foorder_fund_code");
			gridExColumn5.Width = 60;
			Janus.Windows.GridEX.GridEXColumn gridExColumn6 = new Janus.Windows.GridEX.GridEXColumn("client_type_3_descr");
			gridExColumn6.Width = 68;
			Janus.Windows.GridEX.GridEXColumn gridExColumn7 = new Janus.Windows.GridEX.GridEXColumn("foorder_buy_sell_action");
			gridExColumn7.Width = 47;
			Janus.Windows.GridEX.GridEXColumn gridExColumn8 = new Janus.Windows.GridEX.GridEXColumn("foorder_unit");
			gridExColumn8.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			// Units show seven decimal places.
			gridExColumn8.FormatString = "# ##0.0000000";
			gridExColumn8.Width = 72;
			Janus.Windows.GridEX.GridEXColumn gridExColumn9 = new Janus.Windows.GridEX.GridEXColumn("foorder_realized_unit");
			gridExColumn9.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn9.FormatString = "# ##0.0000000";
			gridExColumn9.Width = 72;
			Janus.Windows.GridEX.GridEXColumn gridExColumn10 = new Janus.Windows.GridEX.GridEXColumn("foorder_unrealized_unit");
			gridExColumn10.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn10.FormatString = "# ##0.0000000";
			gridExColumn10.Width = 72;
			Janus.Windows.GridEX.GridEXColumn gridExColumn11 = new Janus.Windows.GridEX.GridEXColumn("foorder_redeem_all_flag");
			gridExColumn11.Width = 47;
			Janus.Windows.GridEX.GridEXColumn gridExColumn13 = new Janus.Windows.GridEX.GridEXColumn("foorder_nav_price");
			gridExColumn13.Width = 56;
			Janus.Windows.GridEX.GridEXColumn gridExColumn14 = new Janus.Windows.GridEX.GridEXColumn("foorder_nav_date");
			gridExColumn14.Width = 68;
			Janus.Windows.GridEX.GridEXColumn gridExColumn15 = new Janus.Windows.GridEX.GridEXColumn("foorder_order_status");
			gridExColumn15.Width = 51;
			Janus.Windows.GridEX.GridEXColumn gridExColumn16 = new Janus.Windows.GridEX.GridEXColumn("foorder_ftp_matching_status");
			gridExColumn16.Width = 45;
			Janus.Windows.GridEX.GridEXColumn gridExColumn17 = new Janus.Windows.GridEX.GridEXColumn("foorder_other_info");
			a_grid.HideSelection = HideSelection.Highlight;

			Janus.Windows.GridEX.GridEXColumn gridExColumn18, gridExColumn19, gridExColumn21, gridExColumn22, gridExColumn23,
				gridExColumn24, gridExColumn25, gridExColumn26, gridExColumn27, gridExColumn28, gridExColumn29,
				gridExColumn30, gridExColumn31, gridExColumn32, gridExColumn33, gridExColumn34, gridExColumn35,
				gridExColumn36, gridExColumn37, gridExColumn38, gridExColumn39;
			gridExColumn18 = new Janus.Windows.GridEX.GridEXColumn("foorder_total_amt");
			gridExColumn18.Width = 103;
			gridExColumn18.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn18.TotalFormatString = "#,###.00";
			// A right-aligned text column, since rowFormatGrid fills its cell text with a
			// formatted, possibly fee-inclusive amount.
			gridExColumn18.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
			gridExColumn18.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			gridExColumn19 = new Janus.Windows.GridEX.GridEXColumn("foorder_debit_cash");
			gridExColumn19.Width = 103;
			gridExColumn19.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			// The total row prints these sums with a $ sign and two decimals, unlike the plain
			// total amount sum above.
			gridExColumn19.TotalFormatString = "$#,###.00";
			gridExColumn21 = new Janus.Windows.GridEX.GridEXColumn("foorder_rounding_method");
			gridExColumn21.Width = 103;
			gridExColumn22 = new Janus.Windows.GridEX.GridEXColumn("foorder_fee_rounding_method");
			gridExColumn22.Width = 103;
			gridExColumn23 = new Janus.Windows.GridEX.GridEXColumn("foorder_handling_fee_percent");
			gridExColumn23.Width = 103;
			gridExColumn24 = new Janus.Windows.GridEX.GridEXColumn("foorder_handling_fee");
			gridExColumn24.Width = 103;
			gridExColumn24.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn24.TotalFormatString = "$#,###.00";
			gridExColumn25 = new Janus.Windows.GridEX.GridEXColumn("foorder_bank_charges");
			gridExColumn25.Width = 103;
			gridExColumn25.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn25.TotalFormatString = "$#,###.00";
			gridExColumn26 = new Janus.Windows.GridEX.GridEXColumn("foorder_remisier");
			gridExColumn26.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn26.TotalFormatString = "$#,###.00";
			gridExColumn26.Width = 103;
			gridExColumn27 = new Janus.Windows.GridEX.GridEXColumn("foorder_cdc_charge");
			gridExColumn27.Width = 103;
			gridExColumn27.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn27.TotalFormatString = "$#,###.00";
			gridExColumn28 = new Janus.Windows.GridEX.GridEXColumn("foorder_avg_nav_price");
			gridExColumn28.Width = 103;
			gridExColumn29 = new Janus.Windows.GridEX.GridEXColumn("foorder_wht_tax_amt");
			gridExColumn29.Width = 103;
			gridExColumn29.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn29.TotalFormatString = "$#,###.00";
			gridExColumn30 = new Janus.Windows.GridEX.GridEXColumn("foorder_other_deduction");
			gridExColumn30.Width = 103;
			gridExColumn30.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn30.TotalFormatString = "$#,###.00";
			gridExColumn31 = new Janus.Windows.GridEX.GridEXColumn("foorder_net_amt");
			gridExColumn31.Width = 103;
			gridExColumn31.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn31.TotalFormatString = "$#,###.00";
			gridExColumn32 = new Janus.Windows.GridEX.GridEXColumn("foorder_net_unit");
			gridExColumn32.Width = 103;
			gridExColumn33 = new Janus.Windows.GridEX.GridEXColumn("foorder_tds_all_flag");
			gridExColumn33.Width = 103;
			gridExColumn34 = new Janus.Windows.GridEX.GridEXColumn("foorder_calc_fee_online_flag");
			gridExColumn34.Width = 103;
			gridExColumn35 = new Janus.Windows.GridEX.GridEXColumn("foorder_add_fee_descr");
			gridExColumn35.Width = 103;
			gridExColumn36 = new Janus.Windows.GridEX.GridEXColumn("foorder_additional_fee");
			gridExColumn36.Width = 103;
			gridExColumn36.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn36.TotalFormatString = "$#,###.00";
			gridExColumn37 = new Janus.Windows.GridEX.GridEXColumn("foorder_sub_acct_no");
			gridExColumn37.Width = 108;
			gridExColumn37.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			gridExColumn38 = new Janus.Windows.GridEX.GridEXColumn("foorder_txn_no");
			gridExColumn38.Width = 108;
			// Transaction and reference numbers align right, like numbers.
			gridExColumn38.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			gridExColumn39 = new Janus.Windows.GridEX.GridEXColumn("foorder_ref_no");
			gridExColumn39.Width = 108;
			gridExColumn39.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

			a_grid.RootTable.Columns.Add(gridExColumn1);
			a_grid.RootTable.Columns.Add(gridExColumn2);
			a_grid.RootTable.Columns.Add(gridExColumn3);
			a_grid.RootTable.Columns.Add(gridExColumn4);
			a_grid.RootTable.Columns.Add(gridExColumn5);
			a_grid.RootTable.Columns.Add(gridExColumn6);
			a_grid.RootTable.Columns.Add(gridExColumn7);
			a_grid.RootTable.Columns.Add(gridExColumn8);
			a_grid.RootTable.Columns.Add(gridExColumn18);
			a_grid.RootTable.Columns.Add(gridExColumn9);
			a_grid.RootTable.Columns.Add(gridExColumn10);
			a_grid.RootTable.Columns.Add(gridExColumn11);
			a_grid.RootTable.Columns.Add(gridExColumn13);
			a_grid.RootTable.Columns.Add(gridExColumn14);
			a_grid.RootTable.Columns.Add(gridExColumn15);
			a_grid.RootTable.Columns.Add(gridExColumn16);
			a_grid.RootTable.Columns.Add(gridExColumn17);
			a_grid.RootTable.Columns.Add(gridExColumn19);
			a_grid.RootTable.Columns.Add(gridExColumn21);
			a_grid.RootTable.Columns.Add(gridExColumn22);
			a_grid.RootTable.Columns.Add(gridExColumn23);
			a_grid.RootTable.Columns.Add(gridExColumn24);
			a_grid.RootTable.Columns.Add(gridExColumn25);
			a_grid.RootTable.Columns.Add(gridExColumn26);
			a_grid.RootTable.Columns.Add(gridExColumn27);
			a_grid.RootTable.Columns.Add(gridExColumn28);
			a_grid.RootTable.Columns.Add(gridExColumn29);
			a_grid.RootTable.Columns.Add(gridExColumn30);
			a_grid.RootTable.Columns.Add(gridExColumn31);
			a_grid.RootTable.Columns.Add(gridExColumn32);
			a_grid.RootTable.Columns.Add(gridExColumn33);
			a_grid.RootTable.Columns.Add(gridExColumn34);
			a_grid.RootTable.Columns.Add(gridExColumn35);
			a_grid.RootTable.Columns.Add(gridExColumn36);
			a_grid.RootTable.Columns.Add(gridExColumn37);
			a_grid.RootTable.Columns.Add(gridExColumn38);
			a_grid.RootTable.Columns.Add(gridExColumn39);

			// Cells do not enter edit mode just by being selected.
			a_grid.AutoEdit = false;
			// Automatic sorting is off, so rows keep the order of the bound table; this is how the
			// journal's newest-first copy stays in order.
			a_grid.AutomaticSort = false;
			// Turns on the total row that shows the Sum and Max aggregates set per column.
			a_grid.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			a_grid.BackColorAlphaMode = Janus.Windows.GridEX.BackColorAlphaMode.ItemLayer;
			a_grid.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Lays the order columns on the grid, which shows the rows of dataSource.
		/// </summary>
		public override void initializeUI() {
			// initGrid runs first so the visible columns come ahead of the hidden ones added next;
			// binding comes last, after every column rowFormatGrid reads exists.
			initGrid(gridData);
			// the other columns the row formatting reads, not shown
			foreach (string l_key in new string[] { "foorder_ucid", "foorder_order_pwd", "foorder_acct_type", "foorder_mgt_fee_amt", "foorder_mkt_cut_off_time_descr" }) {
				GridEXColumn l_column = new GridEXColumn(l_key);
				l_column.Visible = false;
				gridData.RootTable.Columns.Add(l_column);
			}
			// This is the table last given to dataTable, or the empty one made in
			// InitializeComponent.
			gridData.DataSource = dataSource;
		}

		/// <summary>
		/// Hooks the grid's events: its rows formatted as they load, clicks and edits passed on to the book, as the
		/// trade view does.
		/// </summary>
		public void initBroadcastReceiver() {
			// Each call adds the handlers again, so a second call formats each row twice and
			// raises every event twice; call it once.
			gridData.LoadingRow += new RowLoadEventHandler(this.gridData_LoadingRow);
			gridData.RowClick += new MouseEventHandler(this.gridData_RowClick);
			gridData.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridData_EditingCell);
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		private UIGrid gridData;
		/// <summary>
		/// Created empty in InitializeComponent and never null afterwards, because the dataTable
		/// setter replaces null; clearAllRows relies on that.
		/// </summary>
		private DataTable dataSource;

		private void InitializeComponent() {
			this.gridData = new UIGrid();
			this.dataSource = new DataTable();
			this.SuspendLayout();
			// 
			// gridData
			// 
			this.gridData.Dock = DockStyle.Fill;
			this.gridData.Name = "gridData";
			this.Controls.Add(this.gridData);
			// 
			// viewFundOrders
			// 
			this.Name = "viewFundOrders";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// A null or empty text becomes a_replace.
		/// </summary>
		private static string replaceNull(string a_value, string a_replace) {
			return (string.IsNullOrEmpty(a_value) ? a_replace : a_value);
		}

		private static string quote(string a_value) {
			// Wraps the text in double quotes without changing it: abc becomes "abc".
			return "\"" + a_value + "\"";
		}

		private void debugOut(object a_msg, params object[] a_param) {
            // Formats a_msg with a_param as composite format arguments; Debug.WriteLine writes
            // only in builds with DEBUG defined.
            System.Diagnostics.Debug.WriteLine(StringUtil.objectValue(a_msg), a_param);
        }

        /// <summary>
        /// The orders shown; setting them shows them and resizes the columns to data and headers.
        /// </summary>
        public DataTable dataTable {
            get {
                return dataSource;
            }
            set {
				// A null value is replaced with an empty table so dataSource stays non-null.
				dataSource = value ?? new DataTable();
				gridData.DataSource = dataSource;
				// Auto-sizing after every bind replaces the fixed widths from initGrid with widths
				// that fit both data and headers.
				gridData.ColumnAutoSizeMode = ColumnAutoSizeMode.DataAndHeader;
				gridData.AutoSizeColumns();
				debugOut("Rows Count {0}", gridData.RowCount);
            }
        }

	private void gridData_FormattingRow(object sender, RowLoadEventArgs e) {
        }

	private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e) {
            debugOut("call broadcastReceiver_Reconnected");
            // Forwarded with the same sender and args.
            if (Reconnected != null) Reconnected(sender, e);
        }

	private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e) {
            if (Reconnecting != null) Reconnecting(sender, e);
        }

	private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e) {
            if (Disconnected != null) Disconnected(sender, e);
        }

	public void clearAllRows() {
            // Empties the rows of the current table in place; its columns and the grid binding
            // stay.
            dataSource.Clear();
        }

	private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e) {
			
        }

	public void setSortOrder(string[] a_sort_columns) {
		}

		private void gridData_LoadingRow(object sender, RowLoadEventArgs e) {
			// The global flags are read at each row load, so a change takes effect on rows loaded
			// after it.
			rowFormatGrid(e, obmeno.Global.TOTAL_AMT_INCLUDE_HANDLING_FEE, obmeno.Global.NEW_SUBS_NET_AMOUNT_FORMULA, obmeno.Global.TOTAL_AMT_INCLUDE_MANAGEMENT_FEE);
			// Listeners run after the formatting, with new args over the same row, so they can
			// restyle what rowFormatGrid set.
			if(LoadingRow != null) LoadingRow(sender, new RowLoadEventArgs(e.Row));
		}

		public void setFilter(lib.streaming.StreamingFilter a_filter) {
		}

		public void setFilter(lib.streaming.StreamingFilter a_filter, bool a_refresh_filter) {
			
		}

		public void reconnectSocketConnector() {
		}

	public void setColumnsVisible(string a_columns) {
		}

		private void gridData_MouseDown(object sender, MouseEventArgs e) {
		}

		/// <summary>
		/// The event is re-raised with the grid's own args object, so a listener's Cancel
		/// reaches the grid.
		/// </summary>
		private void gridData_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e) {
			if(EditingCell!=null) EditingCell(sender, e);
		}

        private void gridData_RowClick(object sender, MouseEventArgs e) {
			// Listeners get a copy of the mouse args, with the grid as sender.
			if(RowClick!=null) RowClick(sender, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta) );
        }

        public ContextMenuItem addContextMenuFunction(string a_func_key, string a_text, int a_index) {
           return null;
        }

        private void contextMenu_Popup(object sender, EventArgs e) {
            if (ContextMenuPopup != null) ContextMenuPopup(sender, e);
        }

        /// <summary>
        /// A menu item that shows a_text.
        /// </summary>
        public class ContextMenuItem : MenuItem {
			public string contextMenuFunction {
                get {
                    return null;
                }
            }

			public void resetText() {
			}

			public ContextMenuItem(string a_func, string a_text) {
                Text = a_text;
			}
		}

        public class ContextMenuFunctionEventArgs : EventArgs {
			public string contextMenuFunction {
                get {
                    return null;
                }
            }

			public ContextMenuFunctionEventArgs(string a_func) {
			}
		}

		/// <summary>
		/// Derives from CancelEventArgs, so a handler of the fund events can set Cancel.
		/// </summary>
		public class FundEventArgs : System.ComponentModel.CancelEventArgs 
		{
			public FundEventArgs(DataTable data) {
			}
		}
		public delegate void FundEventHandler(object sender, FundEventArgs e);
		public delegate void ContextMenuFunctionEventHandler(object sender, ContextMenuFunctionEventArgs e);

        private void mnuItem_Click(object sender, EventArgs e) {
        }

        public void toggleFilterOrderRow() { 
        }
	
		/// <summary>
		/// Exposes the inner grid so the owner can reach it directly.
		/// </summary>
		public UIGrid grid {
			get {
				return gridData;
			}
		}

		private bool _autoRefreshFilterWhenRemove = true;
		/// <summary>
		/// DefaultValue(true) tells the designer not to write the property out while it holds true.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		public bool autoRefreshFilterWhenRemove {
            get { return _autoRefreshFilterWhenRemove; }
            set { _autoRefreshFilterWhenRemove = value; }
        }

		private void gridData_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e) {
           rowApplyFilterGrid(gridData, e);
        }

		public static void rowApplyFilterGrid(Janus.Windows.GridEX.GridEX a_grid, CancelEventArgs e) {
		}

	}

}

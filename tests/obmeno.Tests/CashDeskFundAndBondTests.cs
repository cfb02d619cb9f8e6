using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The cash approval desks, the fund and bond order screens and the BSS gateway drop-down at work on the stand-in's data.</summary>
	public class CashDeskFundAndBondTests
	{
		private static T field<T>(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}

		internal static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		/// <summary>The row of the desk's grid whose column a_column holds a_value, or -1.</summary>
		private static int rowOf(DataGridView a_grid, string a_column, object a_value)
		{
			foreach (DataGridViewRow l_row in a_grid.Rows)
			{
				DataRowView l_data = l_row.DataBoundItem as DataRowView;
				if (l_data != null && object.Equals(l_data[a_column], a_value))
				{
					return l_row.Index;
				}
			}
			return -1;
		}

		/// <summary>A movement filed on Cash Movement waits on the approval desk; approved there, it is booked (the WELREVIA withdrawal desk also exports it) and leaves the desk.</summary>
		[Theory]
		[InlineData("MTS.CashMoveDepositApproval", "Deposit", 4321, 0)]
		[InlineData("MTS.CashMoveWithdrawApprovalWELREVIA", "Withdraw", 1234, 1)]
		public void movementFiledOnCashMovementIsApprovedOnTheDesk(string a_desk, string a_type, int a_amount, int a_exports)
		{
			int l_exports = ServerData.getTable("cash_move_exports").Rows.Count;
			DataTable l_moves = ServerData.getTable("cash_moves");
			UIFunctionForm l_entry = open("MTS.CashMove");
			string l_id;
			try
			{
				lib.ui.appform.UIControlFormView l_view = (lib.ui.appform.UIControlFormView)l_entry.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				field<obmeno.control.TextBoxClient>(l_view, "txtCacc").setClientAccCode("C0002");
				DataRow l_move = l_view.datasetControl.DataTable.Rows[0];
				l_move["tran_type"] = a_type;
				l_move["ccy"] = "HKD";
				l_move["amount"] = (decimal)a_amount;
				int l_before = l_moves.Rows.Count;
				Assert.True(l_view.datasetControl.saveDataSet());
				l_id = (string)l_moves.Rows[l_before]["id"];
			}
			finally
			{
				l_entry.Dispose();
			}

			UIFunctionForm l_desk = open(a_desk);
			try
			{
				DataGridView l_grid = field<DataGridView>(l_desk.view, "gridData");
				int l_index = rowOf(l_grid, "id", l_id);
				Assert.True(l_index >= 0);
				l_grid.ClearSelection();
				l_grid.Rows[l_index].Selected = true;
				field<Button>(l_desk.view, "btnApprove").PerformClick();
				Assert.Equal("A", l_moves.Select("id = '" + l_id + "'")[0]["status"]);
				Assert.Equal(-1, rowOf(l_grid, "id", l_id));
				Assert.Equal(l_exports + a_exports, ServerData.getTable("cash_move_exports").Rows.Count);
			}
			finally
			{
				l_desk.Dispose();
			}
		}
			/// <summary>Types a_text in the box a_name of the screen and leaves the box, as a user tabbing on does.</summary>
		internal static void type(UIFunctionForm a_form, string a_name, string a_text)
		{
			Control l_box = a_form.view.Controls.Find(a_name, true)[0];
			Assert.True(l_box.Focus());
			l_box.Text = a_text;
			Assert.True(a_form.view.SelectNextControl(l_box, true, true, true, true));
			Application.DoEvents();
			Assert.False(l_box.Focused);
		}

		internal static void click(UIFunctionForm a_form, string a_name)
		{
			((Button)a_form.view.Controls.Find(a_name, true)[0]).PerformClick();
			Application.DoEvents();
		}

		/// <summary>A subscription filed on Fund Subscription (its fee from the fund by Calc) is listed in the fund order journal with its fee and units.</summary>
		[Fact]
		public void fundSubscriptionIsListedInTheFundOrderJournal()
		{
			UIFunctionForm l_entry = open("MTS.FundSubscription");
			try
			{
				type(l_entry, "textBoxCacc", "c0001");
				type(l_entry, "textBoxProductFund21", "ASIA01");
				type(l_entry, "txtSubAmt", "20000");
				click(l_entry, "btnCalc");
				Assert.Equal(1.5m, ((lib.ui.control.UINumericTextBox)l_entry.view.Controls.Find("txtSubFee", true)[0]).getValue());
				click(l_entry, "btnSave");
			}
			finally
			{
				l_entry.Dispose();
			}
			UIFunctionForm l_journal = open("MTS.FundOrderJournal");
			try
			{
				ViewFundOrdersOf l_orders = new ViewFundOrdersOf(l_journal);
				DataRow l_order = l_orders.table.Select("foorder_acct_no = 'C0001' and foorder_fund_code = 'ASIA01' and foorder_total_amt = 20000")[0];
				Assert.Equal("B", l_order["foorder_buy_sell_action"]);
				Assert.Equal(300m, l_order["foorder_handling_fee"]);
				Assert.Equal(1576m, l_order["foorder_unit"]);
				Assert.True(l_orders.grid.RowCount > 0);
			}
			finally
			{
				l_journal.Dispose();
			}
		}

		/// <summary>The orders the fund order journal shows.</summary>
		private class ViewFundOrdersOf
		{
			public DataTable table;
			public DataGridView grid;

			public ViewFundOrdersOf(UIFunctionForm a_journal)
			{
				obmeno.ui.ViewFundOrders l_view = (obmeno.ui.ViewFundOrders)a_journal.view.Controls.Find("viewFundOrders", false)[0];
				table = l_view.dataTable;
				grid = l_view.grid;
			}
		}

		/// <summary>A redemption filed on Fund Redemption is worth its units at the fund's NAV, less the fee typed.</summary>
		[Fact]
		public void fundRedemptionIsFiledAtTheFundsNav()
		{
			DataTable l_orders = ServerData.getTable("fund_orders");
			UIFunctionForm l_entry = open("MTS.FundRedemption");
			try
			{
				type(l_entry, "txtCacc", "c0002");
				type(l_entry, "textBoxProductFund21", "BOND02");
				type(l_entry, "txtQty", "100");
				type(l_entry, "txtRedemptionFee", "1");
				click(l_entry, "btnSave");
				DataRow l_order = l_orders.Select("foorder_acct_no = 'C0002' and foorder_buy_sell_action = 'S'")[0];
				Assert.Equal(980m, l_order["foorder_total_amt"]);
				Assert.Equal(9.8m, l_order["foorder_handling_fee"]);
				Assert.Equal(970.2m, l_order["foorder_net_amt"]);
			}
			finally
			{
				l_entry.Dispose();
			}
		}
			/// <summary>The BSS screens' OG drop-down lists the gateways; the one picked is the one the screen sends to.</summary>
		[Fact]
		public void bssGatewayDropDownListsTheGateways()
		{
			UIFunctionForm l_form = open("MTS.BSSMarketInfo");
			try
			{
				ComboBox l_og = (ComboBox)l_form.view.Controls.Find("txtOG", true)[0];
				Assert.Equal(ServerData.getTable("sites_bss_info").Rows.Count, l_og.Items.Count);
				l_og.SelectedIndex = 1;
				Assert.Equal("BSS2", l_og.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Withdraw All on the WELREVIA cash desk makes the entry a withdrawal of the client's whole cash; the small-amount desk refuses a deposit above its cap.</summary>
		[Fact]
		public void welreviaWithdrawAllAndSmallAmountCap()
		{
			UIFunctionForm l_form = open("MTS.CashMoveWELREVIA");
			try
			{
				obmeno.ui.client.ViewCashMoveWELREVIA l_view = (obmeno.ui.client.ViewCashMoveWELREVIA)l_form.view;
				field<obmeno.control.TextBoxClient>(l_view, "txtCacc").setClientAccCode("C0003");
				DataRow l_move = l_view.datasetControl.DataTable.Rows[0];
				l_move["ccy"] = "USD";
				l_view.performTask(field<lib.ui.form.UITaskAction>(l_view, "tbWithdrawAll"));
				Assert.Equal("Withdraw", l_move["tran_type"]);
				Assert.Equal(80000m, l_move["amount"]);
			}
			finally
			{
				l_form.Dispose();
			}
			l_form = open("MTS.CashMoveSmallAmtWELREVIA");
			try
			{
				obmeno.ui.client.ViewCashMoveWELREVIA l_view = (obmeno.ui.client.ViewCashMoveWELREVIA)l_form.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				field<obmeno.control.TextBoxClient>(l_view, "txtCacc").setClientAccCode("C0001");
				DataRow l_move = l_view.datasetControl.DataTable.Rows[0];
				l_move["tran_type"] = "Deposit";
				l_move["ccy"] = "HKD";
				l_move["amount"] = 5000000m;
				int l_before = ServerData.getTable("cash_moves").Rows.Count;
				Assert.Throws<lib.exception.AppException>(delegate { l_view.datasetControl.saveDataSet(); });
				Assert.Equal(l_before, ServerData.getTable("cash_moves").Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Client Cash Hold holds the whole cash of the accounts in the range typed, and Release frees it.</summary>
		[Fact]
		public void clientCashHoldHoldsAndReleasesTheRangesCash()
		{
			DataRow l_cash = ServerData.getTable("cacc_cash").Select("client_acc_id = 'C0003'")[0];
			DataRow l_other = ServerData.getTable("cacc_cash").Select("client_acc_id = 'C0002'")[0];
			UIFunctionForm l_form = open("MTS.ClientCashHoldTALLEDEX");
			try
			{
				type(l_form, "txtClientCode1", "C0003");
				type(l_form, "txtClientCode2", "C0003");
				click(l_form, "btnHoldFund");
				Assert.Equal(l_cash["cash_bal"], l_cash["hold_amt"]);
				Assert.Equal(0m, l_other["hold_amt"]);
				click(l_form, "btnReleaseFund");
				Assert.Equal(0m, l_cash["hold_amt"]);
			}
			finally
			{
				l_cash["hold_amt"] = 0m;
				l_form.Dispose();
			}
		}
			/// <summary>A bond order placed on Bond Order Input is retrieved by its number on Bond Order Amend and amended, then cancelled on Bond Order Cancel.</summary>
		[Fact]
		public void bondOrderIsAmendedThenCancelled()
		{
			UIFunctionForm l_form = open("MTS.OrderInputBond");
			string l_order_no;
			try
			{
				type(l_form, "txtProductBond", "HKGB5Y");
				type(l_form, "txtQty", "20000");
				type(l_form, "txtTradePriceClient", "101");
				click(l_form, "btnSave");
				l_order_no = l_form.view.Controls.Find("txtOrderNo", true)[0].Text;
			}
			finally
			{
				l_form.Dispose();
			}
			DataRow l_order = ServerData.getTable("bond_orders").Select("tran_id = '" + l_order_no + "'")[0];
			Assert.Equal(20200m, l_order["gross_amount"]);
			l_form = open("MTS.BondOrderAmend");
			try
			{
				type(l_form, "txtOrderNo", l_order_no);
				Assert.Equal(20000m, Convert.ToDecimal(((lib.ui.control.UINumericTextBox)l_form.view.Controls.Find("txtQty", true)[0]).data_value));
				type(l_form, "txtPrice", "99.5");
				click(l_form, "btnUpdate");
				Assert.Equal(99.5m, l_order["price"]);
				Assert.Equal(19900m, l_order["gross_amount"]);
			}
			finally
			{
				l_form.Dispose();
			}
			l_form = open("MTS.BondOrderCancel");
			try
			{
				type(l_form, "txtOrderNo", l_order_no);
				click(l_form, "btnCancel");
				Assert.Equal("X", l_order["ord_status"]);
				Assert.Throws<obmeno.exception.InvalidOrderActionException>(() => ((Button)l_form.view.Controls.Find("btnCancel", true)[0]).PerformClick());
			}
			finally
			{
				l_form.Dispose();
			}
		}
			/// <summary>The bank-securities desks list their transactions; the one selected moves on by the button pressed, with the remark typed.</summary>
		[Theory]
		[InlineData("MTS.BankSecAccountApproval", "BS0001", "gsApprove", "A")]
		[InlineData("MTS.BankSecFundApproval", "BS0004", "btnReject", "R")]
		[InlineData("MTS.BankSecAccountEdda", "BS0005", "gsApprove", "A")]
		[InlineData("MTS.CaccEddaListing", "BS0006", "btnMatching", "M")]
		public void bankSecuritiesDeskMovesTheSelectedTransaction(string a_function, string a_trx_id, string a_button, string a_stage)
		{
			DataRow l_trx = ServerData.getTable("bank_sec_trx").Select("trx_id = '" + a_trx_id + "'")[0];
			object l_before = l_trx["STAGE"];
			UIFunctionForm l_form = open(a_function);
			try
			{
				DataGridView l_grid = field<DataGridView>(l_form.view, "gridData");
				int l_index = rowOf(l_grid, "trx_id", a_trx_id);
				Assert.True(l_index >= 0);
				l_grid.ClearSelection();
				l_grid.Rows[l_index].Selected = true;
				l_form.view.Controls.Find("taRemark", true)[0].Text = "checked with bank";
				object l_button = field<object>(l_form.view, a_button);
				if (l_button is ToolStripButton)
				{
					((ToolStripButton)l_button).PerformClick();
				}
				else
				{
					((Button)l_button).PerformClick();
				}
				Assert.Equal(a_stage, l_trx["STAGE"]);
				Assert.Equal("checked with bank", l_trx["remark"]);
				Assert.Equal(a_stage, ((DataTable)((lib.ui.control.UIGrid)l_grid).DataSource).Select("trx_id = '" + a_trx_id + "'")[0]["STAGE"]);
			}
			finally
			{
				l_trx["STAGE"] = l_before;
				l_form.Dispose();
			}
		}
	}
}

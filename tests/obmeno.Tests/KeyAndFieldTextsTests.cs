using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.exception;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens show the texts of their keys and fields, not the raw keys and fields (see MessageTextsTests).</summary>
	public class KeyAndFieldTextsTests
	{
		/// <summary>Each column of the screen's grids (DataGridView and Dapfor) as "field=header".</summary>
		private static List<string> headers(Control a_parent)
		{
			List<string> l_headers = new List<string>();
			foreach (Control l_control in a_parent.Controls)
			{
				if (l_control is DataGridView)
				{
					l_headers.AddRange(((DataGridView)l_control).Columns.Cast<DataGridViewColumn>().Select(c => c.Name + "=" + c.HeaderText));
				}
				if (l_control is Dapfor.Net.Ui.Grid && ((Dapfor.Net.Ui.Grid)l_control).Headers.Count > 0)
				{
					l_headers.AddRange(((Dapfor.Net.Ui.Grid)l_control).Headers[0].Columns.Select(c => c.Id + "=" + c.Name));
				}
				l_headers.AddRange(headers(l_control));
			}
			return l_headers;
		}

		private static void assertHeaders(UIFunctionForm a_form, params string[] a_headers)
		{
			List<string> l_headers = headers(a_form);
			a_form.Dispose();
			Assert.Empty(a_headers.Except(l_headers));
		}

		/// <summary>Trade Journal: a sell of C0001 00005 400 sent beside the seeded sell of C0002 00941, both picked, Calc Avg Price: the box tells why.</summary>
		[Fact]
		public void calcAvgPriceOnTradesThatDifferTellsWhy()
		{
			UIFunctionForm l_input = CashDeskFundAndBondTests.open("MTS.OrderInput");
			((ViewOrderInput)l_input.view).setValue("S", "HKEX", "00005", "C0001", "L", 62.45m, 400m, null, null, null, DateTime.MinValue);
			CashDeskFundAndBondTests.click(l_input, "btnSave");
			l_input.Dispose();
			UIFunctionForm l_form = CashDeskFundAndBondTests.open("MTS.TradeJournal");
			try
			{
				ToolStripItem[] l_items = l_form.toolBar.Items.Cast<ToolStripItem>().ToArray();
				UIGrid l_grid = TextsTests.field<ViewTrades>(l_form.view, "viewTrade").grid;
				for (DateTime l_until = DateTime.Now.AddSeconds(10); l_grid.RowCount < 2 && DateTime.Now < l_until; System.Threading.Thread.Sleep(100))
				{
					l_items.Single(i => i.Text == "Refresh").PerformClick();
					Application.DoEvents();
				}
				DataTable l_trades = (DataTable)l_grid.DataSource;
				l_grid.Rows[l_trades.Rows.IndexOf(l_trades.Select("trade_id = 'T000001'")[0])].Selected = true;
				l_grid.Rows[l_trades.Rows.IndexOf(l_trades.Select("client_acc_id = 'C0001' and product_code = '00005'")[0])].Selected = true;
				AppException l_error = Assert.Throws<AppException>(() => l_items.Single(i => i.Text == "Calc Avg Price").PerformClick());
				Assert.Equal("The selected trades must have the same side, client and product.", l_error.Message);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The WELREVIA cash approval desks head the columns they add by the texts of their "$..." keys.</summary>
		[Fact]
		public void welreviaDesksHeadTheirColumnsByTheirTexts()
		{
			string[] l_headers = { "ColId=ID", "ColTransType=Tran Type", "ColBankAccnt=Account", "ColBankAccount=Bank", "ColAmount=Amount",
				"ColCurrencyType=Ccy", "ColFollowNo=Follow No", "ColBankOperator=Operator" };
			assertHeaders(CashDeskFundAndBondTests.open("MTS.CashMoveDepositApprovalWELREVIA"), l_headers.Concat(new string[] { "ColClientBankAccntCode=Bank Acc" }).ToArray());
			assertHeaders(CashDeskFundAndBondTests.open("MTS.CashMoveWithdrawApprovalWELREVIA"), l_headers.Concat(new string[] { "ColCompanyBankAccntCode=Bank Acc" }).ToArray());
		}

		/// <summary>SP Option Master, SP Ladder Trade and SP Portfolio head their columns by texts.</summary>
		[Fact]
		public void spScreensHeadTheirColumnsByTheirTexts()
		{
			assertHeaders(CashDeskFundAndBondTests.open("MTS.SPOptionMaster"), "bid_v_c=Bid(Volatility)", "ask_v_p=Ask(Volatility)");
			assertHeaders(CashDeskFundAndBondTests.open("SP.OrderInputLadderTrade"), "buy_os=Buy O/S", "bid_qty=Bid Qty", "ask_qty=Ask Qty", "sell_os=Sell O/S");
			assertHeaders(CashDeskFundAndBondTests.open("MTS.SPPortfolio"), "today_buy=Today Buy", "today_sell=Today Sell");
		}

		/// <summary>The order and client screens head the columns laid out from their data by the fields' texts.</summary>
		[Fact]
		public void orderAndClientGridsHeadTheirFieldsByTheirTexts()
		{
			assertHeaders(CashDeskFundAndBondTests.open("MTS.OrderJournal"), "cr_action_code=CR Action", "client_acc_code=Client", "order_type=Order Type",
				"exec_qty=Exec Qty", "reject_qty=Reject Qty", "create_user=Input User", "order_book_id=Order Book", "hidden=Hidden", "allocated_status=Allocation Status");
			UIFunctionForm l_form = CashDeskFundAndBondTests.open("MTS.OrderEnquiry");
			NotFoundAndBssTests.type(l_form.view, "txtOrderNo", "000002");
			assertHeaders(l_form, "exch_trade_info=Exchange Trade Info");
			l_form = CashDeskFundAndBondTests.open("MTS.CheckerApproval");
			CashDeskFundAndBondTests.click(l_form, "btnRefresh");
			assertHeaders(l_form, "APPLY_NO=Apply No", "APPLY_APP_ID=Application ID", "MAKER=Maker", "APPLY_TIME=Apply Time",
				"CHECKER=Checker", "CHECK_TIME=Check Time");
			l_form = CashDeskFundAndBondTests.open("MTS.CaccPosition");
			CashDeskFundAndBondTests.type(l_form, "txtCacc", "C0003");
			assertHeaders(l_form, "market_value=Market Value", "cash_bal=Cash Balance", "hold_amt=Hold Amount");
			assertHeaders(CashDeskFundAndBondTests.open("MTS.ClientAcc"), "disallow_buy=Disallow Buy", "disallow_sell=Disallow Sell", "max_buy_qty=Max Buy Qty", "min_sell_qty=Min Sell Qty");
			assertHeaders(CashDeskFundAndBondTests.open("MTS.ProductWithdraw"), "request_no=Request No", "request_time=Request Time");
		}
	}
}

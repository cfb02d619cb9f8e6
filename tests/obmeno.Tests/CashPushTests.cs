using System;
using System.Data;
using System.Reflection;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Cash and stock movement screens brought into the build, opened from the main form's function list.</summary>
	public class CashPushTests
	{
		/// <summary>Screens whose code came with empty bodies: they open from their function and carry its code.</summary>
		[Theory]
		[InlineData("MTS.HoldProductReleaseApproval", typeof(obmeno.ui.ViewHoldProductReleaseApproval))]
		[InlineData("MTS.CashMoveSCN", typeof(obmeno.ui.ViewCashMoveSCN))]
		[InlineData("MTS.PPSDOTransactionUpdate", typeof(obmeno.ui.view.ViewPPSDOTransactionUpdate))]
		[InlineData("MTS.BankSecAccountApproval", typeof(obmeno.ui.ViewBankSecAccountApproval))]
		[InlineData("MTS.BankSecFundApproval", typeof(obmeno.ui.ViewBankSecFundApproval))]
		[InlineData("MTS.CaccEddaListing", typeof(obmeno.ui.ViewCaccEddaListing))]
		[InlineData("MTS.BankSecAccountEdda", typeof(obmeno.ui.ViewBankSecAccountEdda))]
		[InlineData("MTS.BankHoldEnquiry", typeof(obmeno.ui.ViewBankHoldEnquiry))]
		public void hollowCashScreenOpensFromItsFunction(string a_function, Type a_view)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				l_form.Show();
				Assert.IsType(a_view, l_form.view);
				Assert.Equal(a_function, l_form.view.functionId);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void stockMovementApprovalOfAllTypesListsEveryPendingMove()
		{
			DataTable l_moves = ServerData.getTable("product_moves");
			DataRow l_move = l_moves.Rows.Add("PM900081", "C0002", "HKEX:00941", 300m, 71.20m, "N", "Transfer in", "", DateTime.Today, "Deposit", "demo");
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductMoveExApprovalWELREVIA");
			try
			{
				l_form.Show();
				Assert.IsType<obmeno.ui.client.ViewProductMoveExApprovalWELREVIA>(l_form.view);
				DataTable l_list = (DataTable)typeof(obmeno.ui.ViewProductMoveApproval).GetField("tableData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_form.view);
				Assert.Equal(l_moves.Select("status = 'N'").Length, l_list.Rows.Count);
				Assert.Equal(1, l_list.Select("id = 'PM900081'").Length);
			}
			finally
			{
				l_form.Dispose();
				l_moves.Rows.Remove(l_move);
			}
		}

		private static T desk<T>(object a_view, string a_name)
		{
			return (T)typeof(obmeno.ui.ViewCashMoveApproval).GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		private static DataRow cashMove(string a_id)
		{
			return ServerData.getTable("cash_moves").Select("id = '" + a_id + "'")[0];
		}

		/// <summary>Opens a cash movement desk from its function and lists what it retrieves.</summary>
		private static UIFunctionForm openDesk(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			desk<System.Windows.Forms.Button>(l_form.view, "btnRefresh").PerformClick();
			return l_form;
		}

		private static int rowOf(DataTable a_list, string a_id)
		{
			for (int i = 0; i < a_list.Rows.Count; i++)
			{
				if ((string)a_list.Rows[i]["id"] == a_id)
				{
					return i;
				}
			}
			return -1;
		}

		[Fact]
		public void cashDepositApprovalListsMovesForApprovalAndBooksTheApprovedOne()
		{
			DataRow l_cash = ServerData.getTable("cacc_cash").Select("client_acc_id = 'C0001' and ccy = 'HKD'")[0];
			decimal l_before = (decimal)l_cash["cash_bal"];
			UIFunctionForm l_form = openDesk("MTS.CashMoveDepositApproval");
			try
			{
				Assert.IsType<obmeno.ui.ViewCashMoveDepositApproval>(l_form.view);
				DataTable l_list = desk<DataTable>(l_form.view, "tableData");
				Assert.Equal(ServerData.getTable("cash_moves").Select("status = 'FOR_APPROVAL'").Length, l_list.Rows.Count);
				Assert.Equal(0, l_list.Select("status <> 'FOR_APPROVAL'").Length);

				lib.ui.control.UIGrid l_grid = desk<lib.ui.control.UIGrid>(l_form.view, "gridData");
				l_grid.Row = rowOf(l_list, "CM900001");
				desk<System.Windows.Forms.Button>(l_form.view, "btnApprove").PerformClick();
				Assert.Equal("A", cashMove("CM900001")["status"]);
				Assert.Equal(l_before + 50000m, (decimal)l_cash["cash_bal"]);
				Assert.Equal(-1, rowOf(l_list, "CM900001"));
			}
			finally
			{
				l_cash["cash_bal"] = l_before;
				l_form.Dispose();
			}
		}

		[Fact]
		public void cashWithdrawalApprovalRejectsTheSelectedMove()
		{
			UIFunctionForm l_form = openDesk("MTS.CashMoveWithdrawApproval");
			try
			{
				Assert.IsType<obmeno.ui.ViewCashMoveWithdrawApproval>(l_form.view);
				DataTable l_list = desk<DataTable>(l_form.view, "tableData");
				lib.ui.control.UIGrid l_grid = desk<lib.ui.control.UIGrid>(l_form.view, "gridData");
				l_grid.Row = rowOf(l_list, "CM900002");
				desk<System.Windows.Forms.Button>(l_form.view, "btnReject").PerformClick();
				Assert.Equal("REJECTED", cashMove("CM900002")["status"]);
				Assert.Equal(-1, rowOf(l_list, "CM900002"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void rejectedCashMovementsListOnlyTheRejected()
		{
			UIFunctionForm l_form = openDesk("MTS.CashMoveRejectApproved");
			try
			{
				Assert.IsType<obmeno.ui.ViewCashMoveRejectApproved>(l_form.view);
				DataTable l_list = desk<DataTable>(l_form.view, "tableData");
				Assert.NotEqual(-1, rowOf(l_list, "CM900003"));
				Assert.Equal("Cheque returned", l_list.Rows[rowOf(l_list, "CM900003")]["reject_reason"]);
				Assert.Equal(ServerData.getTable("cash_moves").Select("status = 'REJECTED'").Length, l_list.Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The H-client desks of WELREVIA set no condition of their own: they list every cash movement.</summary>
		[Theory]
		[InlineData("MTS.CashMoveDepositHClientApprovalWELREVIA", typeof(obmeno.ui.client.ViewCashMoveDepositHClientApprovalWELREVIA))]
		[InlineData("MTS.CashMoveWithdrawHClientApprovalWELREVIA", typeof(obmeno.ui.client.ViewCashMoveWithdrawHClientApprovalWELREVIA))]
		public void hClientCashDeskListsEveryCashMovement(string a_function, Type a_view)
		{
			UIFunctionForm l_form = openDesk(a_function);
			try
			{
				Assert.IsType(a_view, l_form.view);
				DataTable l_list = desk<DataTable>(l_form.view, "tableData");
				Assert.Equal(ServerData.getTable("cash_moves").Rows.Count, l_list.Rows.Count);
				Assert.NotEqual(-1, rowOf(l_list, "CM900003"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

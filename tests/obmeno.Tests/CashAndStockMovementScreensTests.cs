using System;
using System.Data;
using System.Reflection;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Cash and stock movement screens, opened from the main form's function list.</summary>
	public class CashAndStockMovementScreensTests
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
		[InlineData("MTS.CashMoveDepositApproval", typeof(obmeno.ui.ViewCashMoveDepositApproval))]
		[InlineData("MTS.CashMoveWithdrawApproval", typeof(obmeno.ui.ViewCashMoveWithdrawApproval))]
		[InlineData("MTS.CashMoveRejectApproved", typeof(obmeno.ui.ViewCashMoveRejectApproved))]
		[InlineData("MTS.CashMoveDepositHClientApprovalWELREVIA", typeof(obmeno.ui.client.ViewCashMoveDepositHClientApprovalWELREVIA))]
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
	}
}

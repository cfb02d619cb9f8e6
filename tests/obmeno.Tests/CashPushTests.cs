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
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductMoveExApprovalWELREVIA");
			try
			{
				l_form.Show();
				Assert.IsType<obmeno.ui.client.ViewProductMoveExApprovalWELREVIA>(l_form.view);
				DataTable l_list = (DataTable)typeof(obmeno.ui.ViewProductMoveApproval).GetField("tableData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_form.view);
				DataRow[] l_pending = ServerData.getTable("product_moves").Select("status = 'N'");
				Assert.NotEmpty(l_pending);
				Assert.Equal(l_pending.Length, l_list.Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

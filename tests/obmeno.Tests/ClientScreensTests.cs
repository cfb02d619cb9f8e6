using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The per-client screens (src/obmeno/ui/client), opened from the main form's function list.</summary>
	public class ClientScreensTests
	{
		/// <summary>Screens whose code came with empty bodies: they open from their function and carry its code.</summary>
		[Theory]
		[InlineData("MTS.PriceQuoteIndexWELDAZO", typeof(obmeno.ui.client.ViewPriceQuoteIndexWELDAZO))]
		[InlineData("MTS.PriceQuoteSummaryWELREVIA", typeof(obmeno.ui.client.ViewPriceQuoteSummaryWELREVIA))]
		[InlineData("MTS.TickerWELREVIA", typeof(obmeno.ui.client.ViewTickerWELREVIA))]
		[InlineData("MTS.CaccTodayTradeNetAmtBRARAVEX", typeof(obmeno.ui.client.braravex.ViewCaccTodayTradeNetAmtBRARAVEX))]
		[InlineData("MTS.ClientTradeSummary", typeof(obmeno.ui.client.dalbevan.ViewClientTradeSummary))]
		public void hollowClientScreenOpensFromItsFunction(string a_function, Type a_view)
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

		private static T field<T>(object a_view, string a_name)
		{
			return (T)typeof(obmeno.ui.ViewProductMoveApproval).GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		[Fact]
		public void stockMovementApprovalOfWELREVIAListsPendingMovesAndLetsBeforeApproveVetoAnApproval()
		{
			DataTable l_moves = ServerData.getTable("product_moves");
			DataRow l_move = l_moves.Rows.Add("PM900091", "C0001", "HKEX:00005", 200m, 60.10m, "N", "Transfer in (WELREVIA)", "", DateTime.Today, "Deposit", "demo");
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductMoveApprovalWELREVIA");
			try
			{
				l_form.Show();
				obmeno.ui.client.ViewProductMoveApprovalWELREVIA l_view = Assert.IsType<obmeno.ui.client.ViewProductMoveApprovalWELREVIA>(l_form.view);
				DataTable l_list = field<DataTable>(l_view, "tableData");
				Assert.Equal(l_moves.Select("status = 'N'").Length, l_list.Rows.Count);
				Assert.Equal(1, l_list.Select("id = 'PM900091'").Length);

				l_view.BeforeApprove += delegate (object sender, obmeno.ui.ViewProductMoveApproval.TransactionCancelEventArgs e)
				{
					e.Cancel = true;
				};
				field<UIGrid>(l_view, "gridData").Row = l_list.Rows.IndexOf(l_list.Select("id = 'PM900091'")[0]);
				field<Button>(l_view, "btnApprove").PerformClick();
				Assert.Equal("N", l_move["status"]);
				Assert.Equal(l_list.Rows.Count, l_moves.Select("status = 'N'").Length);
			}
			finally
			{
				l_form.Dispose();
				l_moves.Rows.Remove(l_move);
			}
		}
	}
}

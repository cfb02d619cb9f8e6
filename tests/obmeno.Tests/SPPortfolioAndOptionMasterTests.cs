using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The futures and options (SP) terminal's portfolio and option master.</summary>
	public class SPPortfolioAndOptionMasterTests
	{
		private static T find<T>(Control a_view, string a_name) where T : Control
		{
			return (T)a_view.Controls.Find(a_name, true)[0];
		}

		[Fact]
		public void portfolioShowsTheAccountsPositionsAndTrades()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPPortfolio");
			try
			{
				ViewSPPortfolio l_view = Assert.IsType<ViewSPPortfolio>(l_form.view);
				l_form.Show();
				l_view.setClientAcc("C0002");
				Assert.Contains("[C0002]", l_form.Text);
				DataTable l_positions = find<ViewSPPosition>(l_view, "viewPosDetail").tablePortfolio;
				DataRow l_position = l_positions.Select("product_code = '00941'")[0];
				// 5000 now after selling 1000 today
				Assert.Equal(6000m, (decimal)l_position["prev_qty"]);
				Assert.Equal(1000m, (decimal)l_position["today_sell"]);
				Assert.Single(find<ViewSPTrade>(l_view, "viewTrade").tableTrades.Select("product_code = '00941' and sell_qty = 1000"));
				// an account with an order still out lists it among its orders
				l_view.setClientAcc("C0001");
				Assert.Single(find<ViewSPOrders>(l_view, "viewOSOrder").dsOrders.orders.Select("order_id = 'O000001' and product_code = '00005'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void optionMasterLaysItsCallsLeftAndPutsRightOfTheStrike()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPOptionMaster");
			try
			{
				ViewSPOptionMaster l_view = Assert.IsType<ViewSPOptionMaster>(l_form.view);
				l_form.Show();
				Application.DoEvents();
				int l_puts = 0;
				foreach (Dapfor.Net.Ui.Column l_column in l_view.grid.Headers[0].VisibleColumns)
				{
					l_puts += l_column.Id.EndsWith("_p") ? l_column.Width : 0;
				}
				Assert.True(l_puts > 0);
				Assert.Equal(l_puts, l_view.gridHeader.Headers[0]["put"].Width);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

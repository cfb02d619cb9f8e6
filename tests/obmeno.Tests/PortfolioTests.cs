using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.server;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The pages of the client position screen and the portfolio, margin and limit screens, filled from the back end's tables.</summary>
	public class PortfolioTests
	{
		[Fact]
		public void accountPageShowsTheAccountAndClearsOnNull()
		{
			TestSession.mainForm();
			ViewClientAccInfo l_view = new ViewClientAccInfo();
			l_view.retrieveClientAcc("C0002");
			Control l_name = l_view.Controls.Find("txtName", true)[0];
			Assert.Equal("Wong Siu Ming", l_name.Text);
			Assert.Equal("MARGIN", l_view.Controls.Find("txtAccType", true)[0].Text);
			l_view.retrieveClientAcc(null);
			Assert.Equal("", l_name.Text);
		}

		[Theory]
		[InlineData("MTS.CaccPosition")]
		[InlineData("MTS.CaccPositionAuto")]
		[InlineData("MTS.ClientPositionBSMART_TOP20")]
		[InlineData("MTS.ClientPositionBSMART_ORIG")]
		[InlineData("MTS.ClientPositionEVRERO")]
		[InlineData("MTS.ClientPositionWELREVIA")]
		[InlineData("MTS.ClientPositionMIVEVIA")]
		public void positionScreenShowsThePortfolioOfTheClientEntered(string a_functionCode)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			try
			{
				l_form.Show();
				Application.DoEvents();
				Control l_client = l_form.view.Controls.Find("txtCacc", true)[0];
				l_client.Focus();
				l_client.Text = "c0001";
				Assert.True(l_form.ValidateChildren());
				Application.DoEvents();
				Assert.Contains("Chan Tai Man", l_form.view.Controls.Find("lblCaccName", true)[0].Text);
				DataTable l_positions = (DataTable)((lib.ui.control.UIGrid)l_form.view.Controls.Find("gridPortfolio", true)[0]).DataSource;
				// the positions the back end holds now (other tests may have traded)
				// the equities page: the holdings but those in futures and options
				DataRow[] l_holdings = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(obmeno.server.ServerData.getTable("positions").Select("client_acc_id = 'C0001'"), r => obmeno.server.ServerData.getTable("product").Select("product_type in ('FUT', 'OPT') and product_id = '" + r["product_id"] + "'").Length == 0));
				Assert.Equal(l_holdings.Length, l_positions.Rows.Count);
				foreach (DataRow l_held in l_holdings)
				{
					string l_code = ((string)l_held["product_id"]).Substring(((string)l_held["product_id"]).IndexOf(':') + 1);
					// a code may stand on two exchanges (a product converted to another exchange): the quantities of the code are compared
					Assert.Equal(Convert.ToDecimal(l_held.Table.Compute("sum(qty)", "client_acc_id = 'C0001' and product_code = '" + l_code + "'")), Convert.ToDecimal(l_positions.Compute("sum(qty)", "product_code = '" + l_code + "'")));
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Theory]
		[InlineData("MTS.MarginCallJournal")]
		[InlineData("MTS.MarginCJournalRRatioSybetra")]
		[InlineData("MTS.MarginCallJournalReverseRatio")]
		[InlineData("MTS.MarginCallJournalReverseRatioCcy")]
		public void marginCallJournalListsTheAccountsBelowZeroCash(string a_functionCode)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			try
			{
				Assert.IsAssignableFrom<ViewMarginCallJournal>(l_form.view);
				l_form.Show();
				Application.DoEvents();
				DataTable l_calls = (DataTable)((lib.ui.control.UIGrid)l_form.view.Controls.Find("gridCacc", true)[0]).DataSource;
				Assert.Equal(new string[] { "C0004" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(l_calls.Select(), r => (string)r["client_acc_id"])));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Theory]
		[InlineData("MTS.TotalNegativeCashBalance", "ViewTotalNegativeCashBalance")]
		[InlineData("MTS.RefreshSystemProductSPAN", "ViewRefreshSystemProductSPAN")]
		[InlineData("MTS.AssManageCurrPortfPRIDANIA", "ViewAssManageCurrPortfPRIDANIA")]
		[InlineData("MTS.AssManageJournalPRIDANIA", "ViewAssManageJournalPRIDANIA")]
		[InlineData("MTS.AssManageOrigPortfPRIDANIA", "ViewAssManageOrigPortfPRIDANIA")]
		[InlineData("MTS.ProductPositionEnquiryBRARAVEX", "ViewProductPositionEnquiryBRARAVEX")]
		[InlineData("MTS.ProductPositionSummaryBRARAVEX", "ViewProductPositionSummaryBRARAVEX")]
		[InlineData("MTS.IBMarginAdj", "ViewIBMarginAdj")]
		[InlineData("MTS.HSharePortfolioMonitor", "ViewHSharePortfolioMonitor")]
		public void menuFunctionOpensItsScreen(string a_functionCode, string a_className)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			Assert.Equal(a_className, l_form.view.GetType().Name);
		}

		[Fact]
		public void tradingLimitOfATypeIsShownNamedAndSaved()
		{
			ViewTradingLimit l_view = Assert.IsType<ViewTradingLimit>(TestSession.mainForm().getFunctionForm("MTS.TradingLimit").view);
			l_view.datasetControl.displayMessageAfterSave = false;
			Assert.False(l_view.tbSave.enabled);
			l_view.datasetControl.EditMasterRow["limit_type"] = "MARGIN";
			Assert.True(l_view.datasetControl.searchByKeyFields());
			DataRow l_limit = l_view.datasetControl.EditMasterRow;
			Assert.Equal("Trading limit", l_limit["name"]);
			Assert.Equal(2000000m, Convert.ToDecimal(l_limit["limit_amt"]));
			Assert.True(l_view.tbSave.enabled);

			l_limit["limit_amt"] = 2500000m;
			Assert.True(l_view.datasetControl.saveDataSet());
			Assert.False(l_view.tbSave.enabled);
			Assert.Equal(2500000m, Convert.ToDecimal(ServerData.getTable("default_limits").Select("limit_type = 'MARGIN'")[0]["limit_amt"]));
		}

		[Fact]
		public void spanMarginAdjustmentShowsTheFuturesExchangeCategoriesAndUpdatesOne()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPANMarginAdj");
			try
			{
				l_form.Show();
				Application.DoEvents();
				DataTable l_table = (DataTable)((lib.ui.control.UIGrid)l_form.view.Controls.Find("gridData", true)[0]).DataSource;
				Assert.Equal(3, l_table.Rows.Count);
				Assert.Equal(98000m, Convert.ToDecimal(l_table.Select("category_code = 'HSI'")[0]["old_value"]));

				// a new value entered and updated is stored and shows as the existing value
				DataRow l_stored = ServerData.getTable("product_span_info").Select("exchange_code = 'HKF' and category_code = 'HHI'")[0];
				decimal l_new = Convert.ToDecimal(l_stored["newvalue"]) + 1000;
				l_table.Select("category_code = 'HHI'")[0]["new_value"] = l_new;
				l_form.view.GetType().GetMethod("btnUpdate_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_form.view, new object[] { null, EventArgs.Empty });
				Assert.Equal(l_new, Convert.ToDecimal(l_stored["newvalue"]));
				Assert.Equal(l_new, Convert.ToDecimal(l_table.Select("category_code = 'HHI'")[0]["old_value"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

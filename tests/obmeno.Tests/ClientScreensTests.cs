using System;
using System.Data;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The per-client screens (003_obmenoui/src/client), opened from the main form's function list.</summary>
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

		[Theory]
		[InlineData("MTS.ClientAccTALLEDEX", typeof(obmeno.ui.client.talledex.ViewClientAccTALLEDEX))]
		[InlineData("MTS.ClientAcc8SEC", typeof(obmeno.ui.client.zenranex.ViewClientAcc8SEC))]
		public void clientAccountOfAClientShowsTheAccountAskedFor(string a_function, Type a_view)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				Assert.IsType(a_view, l_view);
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("client_acc_id", "C0001");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				DataTable l_cacc = l_view.datasetControl.dataSet.Tables["client_acc"];
				Assert.Equal("Chan Tai Man", l_cacc.Rows[0]["name"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

using System;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using lib.util;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The per-client screens (ui/client): variants of the position and quote screens, opened from their functions.</summary>
	public class ClientCustomTests
	{
		private static object field(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}

		[Theory]
		[InlineData("MTS.ClientPositionBSMART_TOP20")]
		[InlineData("MTS.ClientPositionBSMART_ORIG")]
		[InlineData("MTS.ClientPositionEVRERO")]
		[InlineData("MTS.ClientPositionWELREVIA")]
		public void positionVariantShowsThePortfolioOfTheClientEntered(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				Assert.IsAssignableFrom<ViewClientPosition>(l_form.view);
				l_form.Show();
				Application.DoEvents();
				Control l_client = l_form.view.Controls.Find("txtCacc", true)[0];
				l_client.Focus();
				l_client.Text = "c0001";
				Assert.True(l_form.ValidateChildren());
				Application.DoEvents();
				Assert.Contains("Chan Tai Man", l_form.view.Controls.Find("lblCaccName", true)[0].Text);
				DataTable l_positions = (DataTable)((lib.ui.control.UIGrid)l_form.view.Controls.Find("gridPortfolio", true)[0]).DataSource;
				// the equities page: the positions but those in futures and options
				Assert.Equal(System.Linq.Enumerable.Count(obmeno.server.ServerData.getTable("positions").Select("client_acc_id = 'C0001'"), r => obmeno.server.ServerData.getTable("product").Select("product_type in ('FUT', 'OPT') and product_id = '" + r["product_id"] + "'").Length == 0), l_positions.Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void quoteDetailBSMARTShowsTheQuoteOfTheProduct()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.PriceQuoteDetailBSMART");
			try
			{
				ViewPriceQuoteDetail l_view = Assert.IsType<obmeno.ui.client.ViewPriceQuoteDetailBSMART>(l_form.view);
				l_form.Show();
				l_view.setProduct("HKEX", "700");
				Assert.Equal("00700", l_view.currentProductCode);
				DataTable l_summary = (DataTable)field(l_view, "tableSummary");
				DateTime l_until = DateTime.Now.AddSeconds(8);
				while (Library.isEmpty(l_summary.Rows[0]["prev_close"]) && DateTime.Now < l_until)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				Assert.Equal(365.40m, Library.toDecimal(l_summary.Rows[0]["prev_close"]));
				Assert.Equal(10, ((DataTable)field(l_view, "tablePDBid")).Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Screens whose bodies came without their logic: they open and show from their function.</summary>
		[Theory]
		[InlineData("MTS.ClientListPower", "ViewClientListPower")]
		[InlineData("MTS.PriceQuoteDetailWELREVIA", "ViewPriceQuoteDetailWELREVIA")]
		[InlineData("MTS.PriceQuoteDetailAShare", "ViewPriceQuoteDetailAShare")]
		[InlineData("MTS.PriceQuoteIndexOMD", "ViewPriceQuoteIndexOMD")]
		public void hollowScreenOpensFromItsFunction(string a_function, string a_class)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				Assert.Equal("obmeno.ui.client." + a_class, l_form.view.GetType().FullName);
				l_form.Show();
				Application.DoEvents();
				Assert.True(l_form.Visible);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lib.service;
using lib.ui.control;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.server;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The futures and options (SP) terminal's screens.</summary>
	public class SPScreensTests
	{
		private static Control find(UIFunctionForm a_form, string a_name)
		{
			return a_form.view.Controls.Find(a_name, true)[0];
		}

		[Fact]
		public void userSettingShowsTheUsersSettings()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.UserSetting");
			Assert.IsType<ViewSPUserSetting>(l_form.view);
			ViewSPUserSetting l_view = (ViewSPUserSetting)l_form.view;
			// read again: the first open runs before the bound controls hold the rows
			l_view.datasetControl.refresh();
			UINumericTextBox l_maxQty = (UINumericTextBox)find(l_form, "uiNumericTextBox2");
			Assert.Equal(100m, l_maxQty.getValue());
			Assert.Equal(20m, ((UINumericTextBox)find(l_form, "uiNumericTextBox6")).getValue());
			Assert.NotEqual("", find(l_form, "txtFont").Text);
			l_form.Dispose();
		}

		[Theory]
		[InlineData("SP.PriceIndication", "ViewSPPriceIndication")]
		[InlineData("SP.PriceDepthLong", "ViewSPPriceDepthLong")]
		[InlineData("SP.OrderInputLadderTrade", "ViewSPOrderInputLadderTrade")]
		public void screensWithoutDataOfTheirOwnOpenFromTheFunctionList(string a_functionCode, string a_className)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			Assert.Equal(a_className, l_form.view.GetType().Name);
			l_form.Dispose();
		}

		[Fact]
		public void dealTickerFollowsTheProductItIsGiven()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.DealTicker");
			ViewSPDealTicker l_view = Assert.IsType<ViewSPDealTicker>(l_form.view);
			l_form.Show();
			l_view.setProductId("HKEX:00941");
			Assert.Contains("00941", l_form.Text);
			// the trades of the stand-in's feed come in each second
			for (int i = 0; i < 100 && l_view.grid.Rows.Count == 0; i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.Equal("00941", l_view.grid.Rows[0]["product_code"].Value);
			Assert.Equal("HKEX", l_view.grid.Rows[0]["src"].Value);
			Assert.Matches(@"^\d\d:\d\d:\d\d$", (string)l_view.grid.Rows[0]["create_time"].Value);
			l_form.Dispose();
		}

		[Fact]
		public void priceDepthNamesTheProductItIsGiven()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.PriceDepth");
			ViewSPPriceDepth l_view = Assert.IsType<ViewSPPriceDepth>(l_form.view);
			l_view.setProductId("HKEX:00700");
			Assert.Contains("00700", l_form.Text);
			Assert.Equal(5, l_view.gridV.Rows.Count);
			l_form.Dispose();
		}

		[Fact]
		public void priceQuoteListShowsTheQuoteOfItsProductAndSendsAQuoteRequest()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.PriceQuoteList");
			ViewSPPriceQuoteList l_view = Assert.IsType<ViewSPPriceQuoteList>(l_form.view);
			// the product is added as a drop from the product tree adds it
			typeof(ViewSPPriceQuoteList).GetMethod("addProduct", BindingFlags.Instance | BindingFlags.NonPublic, null, new System.Type[] { typeof(string), typeof(int) }, null)
				.Invoke(l_view, new object[] { "HKEX:00700", 0 });
			PriceQuoteCalnoDorer l_quote = (PriceQuoteCalnoDorer)l_view.grid.Rows[0].DataObject;
			for (int i = 0; i < 100 && string.IsNullOrEmpty(l_quote.name); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.Equal("Tencent", l_quote.name);
			Assert.NotEqual("", l_quote.bid);

			// the quote request dialog on the focused row, sent as the user would press OK
			l_view.grid.FocusedRow = l_view.grid.Rows[0];
			System.Windows.Forms.Timer l_user = new System.Windows.Forms.Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate (object sender, System.EventArgs e)
			{
				foreach (Form l_open in Application.OpenForms)
				{
					if (l_open is ViewSPQuoteRequest)
					{
						l_user.Stop();
						((Button)l_open.Controls["btnSend"]).PerformClick();
						return;
					}
				}
			};
			l_user.Start();
			int l_before = ServerData.getTable("quote_requests").Rows.Count;
			typeof(ViewSPPriceQuoteList).GetMethod("menuQuoteRequest_Click", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(l_view, new object[] { null, System.EventArgs.Empty });
			l_user.Dispose();
			DataTable l_requests = ServerData.getTable("quote_requests");
			Assert.Equal(l_before + 1, l_requests.Rows.Count);
			Assert.Equal("00700", l_requests.Rows[l_before]["product_code"]);
			l_form.Dispose();
		}
			[Fact]
		public void orderEntryBuyButtonSendsTheOrderToTheEngine()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.OrderEntry");
			try
			{
				ViewSPOrderEntry l_view = Assert.IsType<ViewSPOrderEntry>(l_form.view);
				l_form.Show();
				l_view.setValue(null, "HKEX", "00941", "C0001", null, 71.35m, 500m, null, null, null, System.DateTime.MinValue);
				Assert.Contains("00941", l_form.Text);
				((Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			DataTable l_orders = ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders("C0001");
			Assert.Single(l_orders.Select("product_code = '00941' and bs_flag = 'B' and qty = 500 and price = 71.35"));
		}
	}
}

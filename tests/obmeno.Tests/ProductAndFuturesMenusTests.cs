using System;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens of the Products and Futures and Options menus, opened from the function list as a user opens them.</summary>
	public class ProductAndFuturesMenusTests
	{
		/// <summary>Product Japanese Names and Asset Classes open large enough to show their last box.</summary>
		[Theory]
		[InlineData("MTS.ProductJapName", "txtJapName")]
		[InlineData("MTS.AssetClass", "txtDescr")]
		public void productJapaneseNamesShowsItsJapaneseNameBox(string a_function, string a_box)
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open(a_function);
			try
			{
				Control l_field = l_form.view.Controls.Find(a_box, true)[0];
				Assert.True(l_field.Bottom <= l_field.Parent.ClientSize.Height, "the box lies below the window's edge");
				Assert.True(l_field.Parent.Right <= l_form.view.ClientSize.Width, "the box lies beyond the window's edge");
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Product Conversion opens large enough to show its product box and Confirm button.</summary>
		[Fact]
		public void productConversionShowsItsConfirmButton()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductConversionGARTEVO");
			try
			{
				Control l_confirm = l_form.view.Controls.Find("confirm", true)[0];
				Control l_product = l_form.view.Controls.Find("fromProductCode", true)[0];
				Assert.True(l_confirm.Right <= l_form.view.ClientSize.Width && l_product.Right <= l_form.view.ClientSize.Width, "the product box or Confirm lies beyond the window's edge");
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>SP Price Depth, given a product as the quote list's Price Depth gives it, shows the bids falling and the asks rising, each with its qty.</summary>
		[Fact]
		public void spPriceDepthShowsBidsAndAsksWithTheirQty()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("SP.PriceDepth");
			try
			{
				ViewSPPriceDepth l_view = Assert.IsType<ViewSPPriceDepth>(l_form.view);
				l_view.setProduct("HKF", "HSIF7");
				ViewSPPriceDepth.PriceQuoteH l_price = (ViewSPPriceDepth.PriceQuoteH)l_view.gridH.Rows[0].DataObject;
				ViewSPPriceDepth.PriceQuoteH l_qty = (ViewSPPriceDepth.PriceQuoteH)l_view.gridH.Rows[1].DataObject;
				for (int i = 0; i < 100 && (string.IsNullOrEmpty(l_price.bid2) || string.IsNullOrEmpty(l_price.ask2)); i++)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				Assert.True(decimal.Parse(l_price.bid1) > decimal.Parse(l_price.bid2), "bids " + l_price.bid1 + ", " + l_price.bid2);
				Assert.True(decimal.Parse(l_price.ask1) < decimal.Parse(l_price.ask2), "asks " + l_price.ask1 + ", " + l_price.ask2);
				Assert.True(decimal.Parse(l_price.bid1) < decimal.Parse(l_price.ask1), "bid " + l_price.bid1 + ", ask " + l_price.ask1);
				Assert.False(string.IsNullOrEmpty(l_qty.bid1));
				Assert.False(string.IsNullOrEmpty(l_qty.ask1));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>SP Price Quote List captions its strike column (its style's key is strike_Price, the column's id strike_price).</summary>
		[Fact]
		public void spPriceQuoteListCaptionsItsStrikeColumn()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("SP.PriceQuoteList");
			try
			{
				ViewSPPriceQuoteList l_view = Assert.IsType<ViewSPPriceQuoteList>(l_form.view);
				Assert.Equal("Strike", l_view.grid.Headers[0]["strike_price"].Name);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>SP Price Quote List, given a product as a drop from the product tree gives it, shows its day high, day low, volume and total volume.</summary>
		[Fact]
		public void spPriceQuoteListShowsTheDayHighLowAndVolumes()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("SP.PriceQuoteList");
			try
			{
				ViewSPPriceQuoteList l_view = Assert.IsType<ViewSPPriceQuoteList>(l_form.view);
				typeof(ViewSPPriceQuoteList).GetMethod("addProduct", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(string), typeof(int) }, null)
					.Invoke(l_view, new object[] { "HKF:HSIF7", 0 });
				PriceQuoteCalnoDorer l_quote = (PriceQuoteCalnoDorer)l_view.grid.Rows[0].DataObject;
				for (int i = 0; i < 100 && string.IsNullOrEmpty(l_quote.bid); i++)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				Assert.NotEqual("", l_quote.bid);
				Assert.False(string.IsNullOrEmpty(l_quote.high), "day high");
				Assert.False(string.IsNullOrEmpty(l_quote.low), "day low");
				Assert.False(string.IsNullOrEmpty(l_quote.vol), "total volume");
				Assert.False(string.IsNullOrEmpty(l_quote.last_vol), "volume");
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

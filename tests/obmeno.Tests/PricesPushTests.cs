using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The price screens brought into the build, opened through the main window's function list.</summary>
	public class PricesPushTests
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

		private static bool waitFor(Func<bool> a_done)
		{
			DateTime l_until = DateTime.Now.AddSeconds(8);
			while (!a_done())
			{
				if (DateTime.Now > l_until)
				{
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return true;
		}

		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			return l_form;
		}

		/// <summary>The screens whose own setup is empty in the source (the BSS quote pages, the index constituents list, the high volume order inputs, the AAStock US page) open under the stand-in's caption.</summary>
		[Theory]
		[InlineData("MTS.PriceQuoteSHA", typeof(obmeno.ui.veltevel.bss.ViewPriceQuoteSHA), "Price Quote (Shanghai A)")]
		[InlineData("MTS.PriceQuoteSZA", typeof(obmeno.ui.veltevel.bss.ViewPriceQuoteSZA), "Price Quote (Shenzhen A)")]
		[InlineData("MTS.PriceQuoteHSI", typeof(obmeno.ui.veltevel.bss.ViewPriceQuoteHSI), "Price Quote (HSI)")]
		[InlineData("MTS.PriceQuoteIndexConstituent", typeof(ViewPriceQuoteIndexConstituent), "Index Constituents")]
		[InlineData("MTS.OrderInputGlobalHighVolume", typeof(ViewOrderInputGlobalHighVolume), "Global Order Input (High Volume)")]
		[InlineData("MTS.OrderInputVELTEVELHighVolume", typeof(ViewOrderInputVELTEVELHighVolume), "Order Input (VELTEVEL High Volume)")]
		[InlineData("MTS.PriceFeedAAStockUS", typeof(ViewPriceFeedAAStockUS), "Price Feed AAStock US")]
		public void screenOpensFromItsFunction(string a_function, Type a_view, string a_caption)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				Assert.IsType(a_view, l_form.view);
				Assert.Equal(a_caption, l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The IXNORIO detail (its own display is empty in the source) takes any exchange and subscribes the product entered.</summary>
		[Fact]
		public void ixnorioDetailTakesTheEnteredProduct()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteDetailVELTEVEL4IXNORIO");
			try
			{
				obmeno.ui.client.ViewPriceQuoteDetailVELTEVEL4IXNORIO l_view = Assert.IsType<obmeno.ui.client.ViewPriceQuoteDetailVELTEVEL4IXNORIO>(l_form.view);
				Assert.True(l_view.isExchangeSupported("ANY"));
				l_view.setProduct("HKEX", "700");
				Assert.Equal("00700", l_view.currentProductCode);
				Assert.Equal("HKEX", l_view.currentExchange);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The chart launcher's ladder trading asks for a product first.</summary>
		[Fact]
		public void nextViewChartLadderAsksForAProduct()
		{
			UIFunctionForm l_form = open("MTS.NextViewChart");
			try
			{
				ViewNextViewChart l_view = Assert.IsType<ViewNextViewChart>(l_form.view);
				int l_before = TestSession.messages.Count;
				((ToolStripMenuItem)field(l_view, "menuLadderTrader")).PerformClick();
				Assert.Contains(TestSession.messages.GetRange(l_before, TestSession.messages.Count - l_before), l => l.Contains("No any Product Code selected"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

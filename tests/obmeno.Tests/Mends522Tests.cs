using System;
using System.Threading;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using obmeno.ui;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Issue 52: the SP screens of the second review helper's share, opened from the function list as a user opens them.</summary>
	public class Mends522Tests
	{
		/// <summary>SP Price Depth: a double click on the second ask of the QTY row fills a buy of the two levels' quantity, without the user's default quantity on top.</summary>
		[Fact]
		public void spPriceDepthQtyRowFillsTheSummedLevels()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("SP.PriceDepth");
			try
			{
				ViewSPPriceDepth l_view = Assert.IsType<ViewSPPriceDepth>(l_form.view);
				l_view.setProduct("HKEX", "00700");
				ViewSPPriceDepth.PriceQuoteH l_qty = (ViewSPPriceDepth.PriceQuoteH)l_view.gridH.Rows[1].DataObject;
				for (int i = 0; i < 100 && (string.IsNullOrEmpty(l_qty.ask1) || string.IsNullOrEmpty(l_qty.ask2)); i++)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				System.Drawing.Rectangle l_row = l_view.gridH.Rows[1].Location;
				System.Drawing.Rectangle l_column = l_view.gridH.Headers[0]["ask2"].Location;
				decimal l_levels = decimal.Parse(l_qty.ask1) + decimal.Parse(l_qty.ask2);
				// down, up, the second down as a double click, up: no quote comes in between
				foreach (int l_message in new int[] { 0x201, 0x202, 0x203, 0x202 })
				{
					Message l_mouse = Message.Create(l_view.gridH.Handle, l_message, (IntPtr)(l_message == 0x202 ? 0 : 1), (IntPtr)(((l_row.Y + 5) << 16) | (l_column.X + 5)));
					typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_view.gridH, new object[] { l_mouse });
				}
				Application.DoEvents();
				ViewOrderInput l_input = (ViewOrderInput)Assert.Single(UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(typeof(ViewOrderInput)));
				try
				{
					Assert.Equal(l_levels, ((lib.ui.control.UINumericTextBox)l_input.Controls.Find("txtQty", true)[0]).getValue());
				}
				finally
				{
					l_input.FindForm().Dispose();
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

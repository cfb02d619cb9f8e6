using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using obmeno.server;
using obmeno.ui;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens opened from the menu, used as a user does (SP Option Master, SP Price Depth, BSS Cross Device, Stock Withdrawal Requests, Cash Movement Approval, AE Group Monitor).</summary>
	public class SPDepthWithdrawalAndTimerTests
	{
		/// <summary>SP Option Master, Window Mode > Advanced: the put side shows the same bid/ask columns as the call side.</summary>
		[Fact]
		public void optionMasterAdvancedModeShowsTheSameColumnsOnBothSides()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.SPOptionMaster");
			try
			{
				ViewSPOptionMaster l_view = Assert.IsType<ViewSPOptionMaster>(l_form.view);
				((MenuItem)FrameworkFaultsTests.field(l_view, "menuAdvancedMode")).PerformClick();
				foreach (string l_column in new string[] { "bid_v", "ask_v", "bid", "ask" })
				{
					Assert.Equal(l_view.grid.Headers[0][l_column + "_c"].VisibleIndex >= 0, l_view.grid.Headers[0][l_column + "_p"].VisibleIndex >= 0);
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}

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
					System.Threading.Thread.Sleep(50);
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

		/// <summary>BSS Cross Device: Retrieve and Bulk Cancel with a stock code that names no product tell that the product is not found.</summary>
		[Fact]
		public void bssCrossDeviceTellsAnUnknownStockIsNotFound()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BSSCrossDevice");
			try
			{
				((Control)FrameworkFaultsTests.field(l_form.view, "txtOG")).Text = "BSS1";
				NotFoundAndBssTests.type(l_form.view, "txtStock", "99999");
				Button l_retrieve = (Button)FrameworkFaultsTests.field(l_form.view, "btnRetrieveOrder");
				Assert.Equal("Product is not found.", Assert.Throws<lib.exception.AppException>(() => l_retrieve.PerformClick()).Message);
				NotFoundAndBssTests.type(l_form.view, "txtBulkStock", "99999");
				Button l_bulkCancel = (Button)FrameworkFaultsTests.field(l_form.view, "btnBulkCancel");
				Assert.Equal("Product is not found.", Assert.Throws<lib.exception.AppException>(() => l_bulkCancel.PerformClick()).Message);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Stock Withdrawal Requests: Confirm pressed twice for the products fetched files each request once.</summary>
		[Fact]
		public void confirmPressedTwiceFilesEachRequestOnce()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductWithdraw");
			DataTable l_requests = ServerData.getTable("cacc_product_withdraw_request");
			int l_before = l_requests.Select("cpm_client_acc_id = '10003'").Length;
			try
			{
				StockWithdrawalRequestsTests.fetchAndPickTheBranchOfTheFirstProduct(l_form, "10003");
				Button l_confirm = (Button)FrameworkFaultsTests.field(l_form.view, "btnOK");
				l_confirm.PerformClick();
				l_confirm.PerformClick();
				Assert.Equal(l_before + 1, l_requests.Select("cpm_client_acc_id = '10003'").Length);
			}
			finally
			{
				l_form.Dispose();
				lock (l_requests)
				{
					DataRow[] l_rows = l_requests.Select("cpm_client_acc_id = '10003'");
					for (int i = l_before; i < l_rows.Length; i++)
					{
						l_requests.Rows.Remove(l_rows[i]);
					}
				}
			}
		}

		/// <summary>Cash Movement Approval and AE Group Monitor: closing the screen stops its refresh timer, which no longer ticks on the closed screen.</summary>
		[Theory]
		[InlineData("MTS.CashMoveApproval")]
		[InlineData("MTS.AEGroupMonitor")]
		public void closingTheScreenStopsItsTimer(string a_function)
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open(a_function);
			Timer l_timer = (Timer)FrameworkFaultsTests.field(l_form.view, "timer");
			Assert.True(l_timer.Enabled);
			l_form.Close();
			l_form.Dispose();
			Assert.False(l_timer.Enabled);
		}
	}
}

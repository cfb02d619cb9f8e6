using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using lib.util;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The written framework and the grid stand-ins as a user meets them: keys pressed in a box, rows painted, edits saved.</summary>
	public class FrameworkFaultsTests
	{
		internal static object field(object a_object, string a_name)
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

		internal static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		/// <summary>Presses a_key in a_control as the keyboard does: the key goes through the window's key processing, then to the control.</summary>
		internal static void pressKey(Control a_control, Keys a_key)
		{
			a_control.Focus();
			Application.DoEvents();
			Message l_message = Message.Create(a_control.Handle, 0x100, (IntPtr)a_key, IntPtr.Zero);
			if (a_control.PreProcessControlMessage(ref l_message) != PreProcessControlState.MessageProcessed)
			{
				typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a_control, new object[] { l_message });
			}
			Application.DoEvents();
		}

		private static bool waitFor(Func<bool> a_done)
		{
			DateTime l_until = DateTime.Now.AddSeconds(10);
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

		/// <summary>Types a_text into the cell of a_column of the current row of a_grid, as a user does.</summary>
		internal static void typeIntoCell(DataGridView a_grid, string a_column, string a_text)
		{
			a_grid.CurrentCell = a_grid.CurrentRow.Cells[a_column];
			Assert.True(a_grid.BeginEdit(true), "the cell " + a_column + " takes no edit");
			a_grid.EditingControl.Text = a_text;
			Assert.True(a_grid.EndEdit());
		}

		/// <summary>Paints a_control as the screen does, so its grids load and format their rows.</summary>
		internal static void paint(Control a_control)
		{
			using (System.Drawing.Bitmap l_bitmap = new System.Drawing.Bitmap(Math.Max(1, a_control.Width), Math.Max(1, a_control.Height)))
			{
				a_control.DrawToBitmap(l_bitmap, new System.Drawing.Rectangle(0, 0, l_bitmap.Width, l_bitmap.Height));
			}
			Application.DoEvents();
		}

		/// <summary>The message boxes shown since a_count.</summary>
		internal static string newMessages(int a_count)
		{
			return string.Join(" | ", TestSession.messages.GetRange(a_count, TestSession.messages.Count - a_count));
		}

		/// <summary>Enter typed in the product box of the quote detail screens finds the product.</summary>
		[Theory]
		[InlineData("MTS.PriceQuoteDetailMD")]
		[InlineData("MTS.PriceQuoteDetail")]
		public void enterInTheProductBoxFindsTheProduct(string a_function)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				Control l_box = (Control)field(l_form.view, "txtProductCode");
				((Control)field(l_form.view, "txtExchange")).Text = "HKEX";
				l_box.Text = "700";
				pressKey(l_box, Keys.Enter);
				Assert.Equal("00700", field(l_form.view, "currentProductCode"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>A rate is typed into the currency grid as into any editable grid, and Down typed in the last row's cell gives a new currency to type.</summary>
		[Fact]
		public void aRateAndANewCurrencyAreTypedIntoTheCurrencyGrid()
		{
			UIFunctionForm l_form = open("MTS.Ccy");
			try
			{
				lib.ui.control.UIGrid l_grid = ((lib.ui.appform.UIViewCcy)l_form.view).gridCcy;
				DataTable l_table = ((lib.ui.appform.UIViewCcy)l_form.view).datasetControl.DataTable;
				DataGridViewRow l_usd = l_grid.Rows.Cast<DataGridViewRow>().First(r => "USD".Equals(r.Cells["ccy"].Value));
				GridTableRowAndDecimalsTests.click(l_grid, l_usd.Cells["rate"].ColumnIndex, l_usd.Index);
				typeIntoCell(l_grid, "rate", "7.77");
				Assert.Equal(7.77m, Library.toDecimal(((DataRowView)l_usd.DataBoundItem)["rate"]));

				// a click on the last row, F2 puts its cell into edit: Down goes to the edit box
				GridTableRowAndDecimalsTests.click(l_grid, 0, l_grid.Rows.Count - 1);
				int l_count = l_table.Rows.Count;
				pressKey(l_grid, Keys.F2);
				pressKey(l_grid.EditingControl, Keys.Down);
				Assert.Equal(l_count + 1, l_grid.Rows.Count);
				typeIntoCell(l_grid, "ccy", "JPY");
				typeIntoCell(l_grid, "rate", "0.05");
				pressKey(l_grid, Keys.Up);
				Assert.Equal(0.05m, Library.toDecimal(l_table.Select("ccy = 'JPY'")[0]["rate"]));
				Assert.Equal(l_count + 1, l_grid.Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The new value of a SPAN margin is typed into its cell: a column whose style names no edit style takes edits as its grid does.</summary>
		[Fact]
		public void aNewSpanMarginIsTypedIntoItsCell()
		{
			UIFunctionForm l_form = open("MTS.SPANMarginAdj");
			try
			{
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)field(l_form.view, "gridData");
				paint(l_grid);
				l_grid.Focus();
				l_grid.CurrentCell = l_grid.Rows[1].Cells["new_value"];
				typeIntoCell(l_grid, "new_value", "36000");
				Assert.Equal(36000m, Library.toDecimal(((DataRowView)l_grid.Rows[1].DataBoundItem)["new_value"]));
				l_grid.CurrentCell = l_grid.Rows[1].Cells["old_value"];
				Assert.False(l_grid.BeginEdit(true), "the existing value took an edit");
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The trades of the account typed are painted in the allocation grid, whose shared order formatter names a column the grid does not lay out, without an error box.</summary>
		[Fact]
		public void tradeAllocationPaintsTheTradesOfTheAccountTyped()
		{
			OrderFlowFaultsTests.fillToday("C0002");
			UIFunctionForm l_form = open("MTS.ClientAccTradeAlloc");
			try
			{
				int l_messages = TestSession.messages.Count;
				Control l_box = (Control)field(l_form.view, "txtCacc");
				l_box.Text = "C0002";
				pressKey(l_box, Keys.Tab);
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)field(l_form.view, "gridTrades");
				paint(l_grid);
				Assert.Equal("", newMessages(l_messages));
				Assert.NotEqual(0, l_grid.RowCount);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>A product entered in the quote list shows in the columns the list's styles define, painted without an error box.</summary>
		[Fact]
		public void quoteListShowsTheProductInItsDesignedColumns()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteList");
			try
			{
				ViewPriceQuoteList l_view = Assert.IsType<ViewPriceQuoteList>(l_form.view);
				int l_messages = TestSession.messages.Count;
				l_view.setExchange("HKEX");
				Control l_box = (Control)field(l_view, "txtStock");
				l_box.Text = "700";
				pressKey(l_box, Keys.Enter);
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)field(l_view, "grid");
				paint(l_grid);
				Assert.Equal(1, l_grid.RowCount);
				Assert.True(l_grid.Rows[0].Height > l_grid.Font.Height, "a row lower than its font shows no text");
				Assert.True(waitFor(() => "Tencent".Equals(l_grid.Rows[0].Cells["name"].FormattedValue)), "the product's name is not shown");
				Assert.NotNull(l_grid.RootTable.Columns["product_group_name"]);
				Assert.Null(l_grid.RootTable.Columns["product_id"]);
				Assert.Equal("", newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The order enquiry's grid, bound to a table its DataSet adds at EndInit, shows the orders found, and the trades grid those of the order chosen.</summary>
		[Fact]
		public void pnsOrderEnquiryGridShowsTheOrdersFound()
		{
			UIFunctionForm l_form = open("MTS.PNSOrderEnquiry");
			try
			{
				((lib.ui.control.UIDateTimePicker)field(l_form.view, "txtDate")).Value = new DateTime(2026, 12, 14);
				((TextBox)field(l_form.view, "txtStock")).Text = "00005";
				((Button)field(l_form.view, "btnFind")).PerformClick();
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)field(l_form.view, "uiGrid1");
				paint(l_grid);
				Assert.Equal(2, l_grid.RowCount);
				Assert.Equal("B000101", l_grid.GetRow(0).Cells["bs_order_ref"].Value);
				lib.ui.control.UIGrid l_trades = (lib.ui.control.UIGrid)field(l_form.view, "uiGrid2");
				Assert.Equal(2, l_trades.RowCount);
				l_grid.CurrentCell = l_grid.Rows[1].Cells[0];
				Assert.Equal(1, l_trades.RowCount);
				Assert.Equal("11:15:30", l_trades.GetRow(0).Cells["trade_time"].Value);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Journal 2 follows the cancel of an order it shows, without a Refresh and without an error box.</summary>
		[Fact]
		public void orderJournal2FollowsACancel()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderJournal2");
			try
			{
				ViewOrderJournal2 l_journal = (ViewOrderJournal2)l_form.view;
				l_journal.performTask((UITaskAction)typeof(ViewOrderJournal2).GetField("tbRefresh", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_journal));
				lib.ui.control.UIGrid2 l_grid = ((ViewOrders2)field(l_journal, "viewOrder")).grid;
				obmeno.order.ITradingEngine l_engine = new lib.proxy.TradingEngineBridgeImpl(lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine));
				// the buys that other tests left outstanding hold C0001's cash, and a buy beyond it waits for approval (the stand-in's O000001 stays: tests list it)
				TestSession.cancelOutstanding("client_acc_id = 'C0001' and bs_flag = 'B' and order_id <> 'O000001'");
				obmeno.order.OrderInputInfo l_order = new obmeno.order.OrderInputInfo();
				l_order.client_acc_code = "C0001";
				l_order.exchange_code = "HKEX";
				l_order.product_code = "00005";
				l_order.bs_flag = obmeno.order.BSFlag.Buy;
				l_order.order_type = "L";
				l_order.price = 60.00m;
				l_order.qty = 400;
				l_order.order_validity = "DAY";
				string l_placed = l_engine.placeOrder(l_order).order_id;
				Func<DataRow> l_shown = () => System.Linq.Enumerable.Select(l_grid.Rows, r => lib.ui.control.UIGrid2.getDataRow(r)).FirstOrDefault(r => (string)r["order_id"] == l_placed);
				Assert.True(waitFor(() => l_shown() != null), "the order placed is not shown: " + l_engine.getOrderById(l_placed).orders[0].order_status);
				int l_messages = TestSession.messages.Count;
				obmeno.order.OrderCancelInfo l_cancel = new obmeno.order.OrderCancelInfo("DEALER");
				l_cancel.order_id = l_placed;
				l_engine.cancelOrder(l_cancel);
				Assert.True(waitFor(() => obmeno.order.OrderStatus.Cancelled.Equals(l_shown()["order_status"])), "the cancel is not followed");
				Assert.Equal("", newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The Yes/No boxes of User Setting show the logged-on user's stored values, and Exit closes it without asking.</summary>
		[Fact]
		public void userSettingYesNoBoxesShowTheStoredValues()
		{
			UIFunctionForm l_form = open("MTS.UserSetting");
			try
			{
				DataTable l_info = (DataTable)field(l_form.view, "tableInfo");
				Assert.Equal("Y", l_info.Rows[0]["confirm_new_order"]);
				Assert.Equal("Y", ((Control)field(l_form.view, "comboShowConfirm")).Text);
				Assert.Equal("N", ((Control)field(l_form.view, "uiComboYesNoDefault9")).Text);
				int l_messages = TestSession.messages.Count;
				lib.ui.form.UIFunctionFormView l_view = (lib.ui.form.UIFunctionFormView)l_form.view;
				l_view.performTask(l_view.tbExit);
				Application.DoEvents();
				Assert.True(l_form.IsDisposed, "Exit left the window open");
				Assert.Equal("", newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Opening a record and leaving it as it was asks nothing on close: the data set holds no change.</summary>
		[Fact]
		public void aeOpenedAndLeftAsItWasHoldsNoChange()
		{
			UIFunctionForm l_form = open("MTS.AE");
			try
			{
				lib.ui.appform.UIControlFormView l_view = (lib.ui.appform.UIControlFormView)l_form.view;
				l_view.datasetControl.EditMasterRow["ae_code"] = "AE02";
				l_view.performTask(l_view.tbOpen);
				foreach (Control l_control in all(l_view))
				{
					if (l_control.DataBindings.Count > 0 && l_control.CanFocus)
					{
						l_control.Focus();
						Application.DoEvents();
					}
				}
				Assert.False(l_view.datasetControl.hasChanges());
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The box ticked last, still holding the focus, is saved when Save is clicked on the toolbar.</summary>
		[Fact]
		public void fixClientAccountSavesTheBoxTickedLast()
		{
			UIFunctionForm l_form = open("MTS.FIXClientAcc");
			try
			{
				lib.ui.appform.UIControlFormView l_view = (lib.ui.appform.UIControlFormView)l_form.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("comp_id", "BRKB");
				l_key.addParameter("sub_id", "ALGO");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				CheckBox l_box = (CheckBox)field(l_view, "uiCheckBox2");
				Assert.False(l_box.Checked);
				l_box.Focus();
				Application.DoEvents();
				l_box.Checked = true;
				l_view.performTask(l_view.tbSave);
				Assert.Equal("Y", obmeno.server.ServerData.getTable("fix_client_acc").Select("comp_id = 'BRKB' and sub_id = 'ALGO'")[0]["cd_enabled"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>A double click on an account of the margin call journal opens its positions, the view set up before the journal hands it the account.</summary>
		[Fact]
		public void marginCallJournalDoubleClickOpensThePositionsOfTheAccount()
		{
			UIFunctionForm l_form = open("MTS.MarginCallJournal");
			System.Windows.Forms.Timer l_closer = new System.Windows.Forms.Timer();
			try
			{
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)field(l_form.view, "gridCacc");
				paint(l_grid);
				System.Drawing.Rectangle l_cell = l_grid.GetCellDisplayRectangle(0, 0, false);
				string l_opened = null;
				l_closer.Interval = 300;
				l_closer.Tick += delegate
				{
					foreach (Form l_open in Application.OpenForms)
					{
						UIFunctionForm l_dialog = l_open as UIFunctionForm;
						if (l_dialog != null && l_dialog != l_form && l_dialog.Modal)
						{
							l_closer.Stop();
							l_opened = l_dialog.view.GetType().Name;
							l_dialog.Close();
							return;
						}
					}
				};
				l_closer.Start();
				int l_messages = TestSession.messages.Count;
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, l_cell.X + 5, l_cell.Y + 5, 0) });
				Assert.Equal("", newMessages(l_messages));
				Assert.Equal("ViewClientPosition", l_opened);
			}
			finally
			{
				l_closer.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>The withdrawal requests in progress of the account typed are painted in their status colours, without an error box.</summary>
		[Fact]
		public void withdrawalRequestsInProgressArePaintedInTheirStatusColours()
		{
			UIFunctionForm l_form = open("MTS.ProductWithdraw");
			try
			{
				int l_messages = TestSession.messages.Count;
				Control l_box = (Control)field(l_form.view, "txtCaccID");
				l_box.Text = "10001";
				pressKey(l_box, Keys.Tab);
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)field(l_form.view, "uiGridInProgress");
				paint(l_grid);
				Assert.Equal(2, l_grid.RowCount);
				Assert.Equal(System.Drawing.Color.Navy, l_grid.GetRow(0).RowStyle.ForeColor);
				Assert.Equal("", newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Refresh of the batch activation lists the accounts in columns of their fields.</summary>
		[Fact]
		public void batchActivationRefreshListsTheAccountsInColumns()
		{
			UIFunctionForm l_form = open("MTS.BatchActivateSWToken");
			try
			{
				((Button)field(l_form.view, "btnRefresh")).PerformClick();
				Dapfor.Net.Ui.Grid l_grid = (Dapfor.Net.Ui.Grid)field(l_form.view, "gridClientAcc");
				paint(l_grid);
				Assert.NotEqual(0, l_grid.Rows.Count);
				Assert.NotNull(l_grid.Headers[0]["client_acc_id"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		internal static System.Collections.Generic.IEnumerable<Control> all(Control a_parent)
		{
			foreach (Control l_c in a_parent.Controls)
			{
				yield return l_c;
				foreach (Control l_d in all(l_c))
				{
					yield return l_d;
				}
			}
		}
	}
}

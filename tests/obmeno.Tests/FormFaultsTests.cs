using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Faults met by use in the screens' grids, boxes and toolbars, driven as a user does: mouse clicks, keys, buttons.</summary>
	public class FormFaultsTests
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

		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		/// <summary>Sends a_control the window message a_message at a_x, a_y, as the mouse does.</summary>
		internal static void mouse(Control a_control, int a_message, int a_x, int a_y)
		{
			Message l_message = Message.Create(a_control.Handle, a_message, (IntPtr)(a_message == 0x202 ? 0 : 1), (IntPtr)((a_y << 16) | a_x));
			typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a_control, new object[] { l_message });
			Application.DoEvents();
		}

		/// <summary>A left double click at a_x, a_y: down, up, the second down as a double click, up.</summary>
		private static void doubleClick(Control a_control, int a_x, int a_y)
		{
			foreach (int l_message in new int[] { 0x201, 0x202, 0x203, 0x202 })
			{
				mouse(a_control, l_message, a_x, a_y);
			}
		}

		/// <summary>The message boxes shown since a_count.</summary>
		private static string newMessages(int a_count)
		{
			Thread.Sleep(600);
			Application.DoEvents();
			return string.Join(" | ", TestSession.messages.GetRange(a_count, TestSession.messages.Count - a_count));
		}

		/// <summary>A double click on a story of Market News opens it: the screen goes on to the FINET sign-in check of the story's source, which a single click does not.</summary>
		[Fact]
		public void marketNewsDoubleClickOpensTheStory()
		{
			UIFunctionForm l_form = open("MTS.MarketNewsJournal");
			try
			{
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)field(l_form.view, "gridData");
				int l_row = -1;
				for (int i = 0; i < l_grid.Rows.Count; i++)
				{
					if ("FINET".Equals(((System.Data.DataRowView)l_grid.Rows[i].DataBoundItem)["news_source"]))
					{
						l_row = i;
					}
				}
				System.Drawing.Rectangle l_cell = l_grid.GetCellDisplayRectangle(0, l_row, false);
				mouse(l_grid, 0x201, l_cell.X + 5, l_cell.Y + 5);
				mouse(l_grid, 0x202, l_cell.X + 5, l_cell.Y + 5);
				Thread.Sleep(SystemInformation.DoubleClickTime);
				// the user signed in to the news site: the check passes and the story goes on to its window
				Assert.Null(Record.Exception(delegate { doubleClick(l_grid, l_cell.X + 5, l_cell.Y + 5); }));
				Assert.True((bool)field(l_form.view, "isFinetNewsRegistered"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Exit after an account is opened and saved asks nothing: the check boxes of the account's empty flags write nothing back.</summary>
		[Fact]
		public void clientAccountExitAfterSaveAsksNothing()
		{
			UIFunctionForm l_form = open("MTS.ClientAccEVRERO");
			lib.ui.appform.UIControlFormView l_view = (lib.ui.appform.UIControlFormView)l_form.view;
			Control l_box = (Control)field(l_view, "txtKey");
			l_box.Focus();
			l_box.Text = "C0001";
			l_view.performTask(l_view.tbOpen);
			Application.DoEvents();
			int l_messages = TestSession.messages.Count;
			l_view.performTask(l_view.tbSave);
			Application.DoEvents();
			l_view.performTask(l_view.tbExit);
			Assert.DoesNotContain("Exit without saving", newMessages(l_messages));
			Assert.True(l_form.IsDisposed || !l_form.Visible);
		}

		/// <summary>The journal's toolbar shows its buttons side by side: none is drawn over another.</summary>
		[Fact]
		public void orderJournalToolbarButtonsDoNotOverlap()
		{
			UIFunctionForm l_form = open("MTS.OrderJournal2");
			try
			{
				ToolStrip l_bar = l_form.Controls.OfType<ToolStrip>().Single();
				ToolStripItem[] l_shown = l_bar.Items.Cast<ToolStripItem>().Where(a_item => a_item.Visible).ToArray();
				Assert.True(l_shown.Length > 3);
				foreach (ToolStripItem l_item in l_shown)
				{
					Assert.DoesNotContain(l_shown, a_other => a_other != l_item && a_other.Bounds.IntersectsWith(l_item.Bounds));
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>A key pressed in the journal's order grid while it shows no order (Ctrl+F4, an arrow) gives no error: the grid's current row is then no row.</summary>
		[Fact]
		public void orderJournalKeyInAnEmptyGridGivesNoError()
		{
			UIFunctionForm l_form = open("MTS.OrderJournal2");
			try
			{
				lib.ui.control.UIGrid2 l_grid = ((obmeno.ui.ViewOrders2)field(l_form.view, "viewOrder")).grid;
				l_grid.ClearContent();
				l_grid.Focus();
				Application.DoEvents();
				Message l_message = Message.Create(l_grid.Handle, 0x100, (IntPtr)Keys.Down, IntPtr.Zero);
				typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_grid, new object[] { l_message });
				Application.DoEvents();
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Stock Movement opens with its product box and the product's name empty, not the designer's texts.</summary>
		[Fact]
		public void stockMovementOpensWithAnEmptyProductBox()
		{
			UIFunctionForm l_form = open("MTS.ProductMove");
			try
			{
				Assert.Equal("", ((Control)field(l_form.view, "txtProduct")).Text);
				Assert.Equal("", ((Control)field(l_form.view, "uiLabel6")).Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Trade Volume: a product typed before its exchange is chosen is found on that exchange, and Refresh shows its orders.</summary>
		[Fact]
		public void tradeVolumeFindsTheProductTypedBeforeItsExchange()
		{
			UIFunctionForm l_form = open("MTS.TradeVolume");
			try
			{
				((obmeno.control.TextBoxClient)field(l_form.view, "txtClientACC")).setClientAccCode("C0002");
				Control l_product = (Control)field(l_form.view, "txtProduct");
				l_product.Focus();
				l_product.Text = "00941";
				lib.ui.control.UICombo l_exchange = (lib.ui.control.UICombo)field(l_form.view, "txtExchange");
				l_exchange.Focus();
				l_exchange.Text = "HKEX";
				Application.DoEvents();
				((Button)field(l_form.view, "btnRefresh")).PerformClick();
				Assert.StartsWith("00941", ((Control)field(l_form.view, "txtTradeVol")).Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

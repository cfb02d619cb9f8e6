using System;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order journal 2 right-click menus and Client Account's Delete, met from the menu.</summary>
	public class JournalMenusAndAccountDeleteTests
	{
		/// <summary>Picks the first order of the journal 2 on a_form with a click and right-clicks it; the menu, once open (Mono's menu loop), is left as a user
		/// does who clicks elsewhere. Answers the texts of its items shown, separators left out.</summary>
		private static string[] rightClickFirstOrder(UIFunctionForm a_form)
		{
			obmeno.ui.ViewOrders2 l_orders = (obmeno.ui.ViewOrders2)FrameworkFaultsTests.field(a_form.view, "viewOrder");
			FrameworkFaultsTests.paint(l_orders.grid);
			using (new System.Threading.Timer(delegate
			{
				try
				{
					a_form.BeginInvoke(new MethodInvoker(delegate
					{
						typeof(ContextMenu).GetMethod("Hide", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_orders.contextMenu, null);
					}));
				}
				catch (InvalidOperationException)
				{
				}
			}, null, 300, 300))
			{
				foreach (int l_message in new int[] { 0x201, 0x202, 0x204, 0x205 })
				{
					FormFaultsTests.mouse(l_orders.grid, l_message, 40, 30);
				}
			}
			return l_orders.contextMenu.MenuItems.Cast<MenuItem>().Where(i => i.Visible && i.Text != "-").Select(i => i.Text).ToArray();
		}

		/// <summary>AE Order Journal 2: each item of an order's right-click menu reads its message and the order's text, the same on every popup.</summary>
		[Fact]
		public void aeJournal2MenuItemsReadTheirMessagesOnEveryPopup()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.AEOrderJournal2");
			try
			{
				l_form.toolBar.Items.Cast<ToolStripItem>().First(i => i.Text == "Refresh").PerformClick();
				string[] l_texts = rightClickFirstOrder(l_form);
				string l_order = ((obmeno.ui.ViewOrders2)FrameworkFaultsTests.field(l_form.view, "viewOrder")).grid.getSelectedRow()["order_no"].ToString();
				Assert.StartsWith("Cancel Order " + l_order + " ", l_texts[0]);
				Assert.StartsWith("Enquire Order " + l_order + " ", l_texts.First(t => t.StartsWith("Enquire")));
				Assert.Contains("Order Journal Setting", l_texts);
				Assert.Equal(l_texts, rightClickFirstOrder(l_form));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Dealer Order Journal 2 opens as the DEALER journal: no Cancel button, and an order's right-click menu holds Enquire, which opens the order picked.</summary>
		[Fact]
		public void dealerJournal2EnquiresTheOrderPickedFromItsMenu()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.DealerOrderJournal2");
			string l_shown = null;
			Timer l_user = new Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate
			{
				foreach (Form l_open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
				{
					l_shown = string.Join(",", FrameworkFaultsTests.all(l_open).Where(c => c.Name == "txtOrderNo").Select(c => c.Text));
					l_open.Close();
				}
			};
			try
			{
				Assert.DoesNotContain(l_form.toolBar.Items.Cast<ToolStripItem>(), i => i.Text == "Cancel Order" && i.Visible);
				l_form.toolBar.Items.Cast<ToolStripItem>().First(i => i.Text == "Refresh").PerformClick();
				Assert.Equal(new string[] { "Enquire Order", "Order Journal Setting" }, rightClickFirstOrder(l_form));
				string l_order = ((obmeno.ui.ViewOrders2)FrameworkFaultsTests.field(l_form.view, "viewOrder")).grid.getSelectedRow()["order_no"].ToString();
				l_user.Start();
				((obmeno.ui.ViewOrders2)FrameworkFaultsTests.field(l_form.view, "viewOrder")).contextMenu.MenuItems.Cast<MenuItem>().First(i => i.Text == "Enquire Order").PerformClick();
				Assert.Equal(l_order, l_shown);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>Delete on Client Account, answered Yes, deletes the account opened and clears the screen without an error.</summary>
		[Fact]
		public void clientAccountDeleteClearsTheScreenWithoutAnError()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAcc");
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				NotFoundAndBssTests.type(l_view, "txtKey", "C0978");
				NotFoundAndBssTests.type(l_view, "uiTextBox2", "Lam Kau Sap");
				NotFoundAndBssTests.type(l_view, "uiCombo1", "Active");
				NotFoundAndBssTests.type(l_view, "uiLookupTextBox1", "AE01");
				NotFoundAndBssTests.type(l_view, "uiCombo2", "Cash account");
				l_form.toolBar.Items.Cast<ToolStripItem>().First(i => i.Text == "Save").PerformClick();
				Assert.Single(obmeno.server.ServerData.getTable("client_acc").Select("client_acc_id = 'C0978'"));
				int l_messages = TestSession.messages.Count;
				l_form.toolBar.Items.Cast<ToolStripItem>().First(i => i.Text == "Delete").PerformClick();
				Assert.DoesNotContain("There is no row", FrameworkFaultsTests.newMessages(l_messages));
				Assert.Empty(obmeno.server.ServerData.getTable("client_acc").Select("client_acc_id = 'C0978'"));
				Assert.Equal("", ((Control)FrameworkFaultsTests.field(l_view, "txtKey")).Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}

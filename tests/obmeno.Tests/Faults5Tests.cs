using System;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Faults met from the menu in the fifth round: the dealer journal's right click and Client Account's Delete.</summary>
	public class Faults5Tests
	{
		/// <summary>A right click at a_x, a_y: the right button down and up, as the mouse sends them.</summary>
		private static void rightClick(Control a_control, int a_x, int a_y)
		{
			foreach (int l_message in new int[] { 0x204, 0x205 })
			{
				Message l_click = Message.Create(a_control.Handle, l_message, (IntPtr)(l_message == 0x204 ? 2 : 0), (IntPtr)((a_y << 16) | a_x));
				typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(a_control, new object[] { l_click });
				Application.DoEvents();
			}
		}

		/// <summary>A right click on an order of Dealer Order Journal 2 (a journal made for no AE or DEALER type) opens its menu without an error.</summary>
		[Fact]
		public void dealerJournal2RightClickOnAnOrderGivesNoError()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.DealerOrderJournal2");
			System.Threading.Timer l_user = null;
			try
			{
				lib.ui.control.UIGrid2 l_grid = ((obmeno.ui.ViewOrders2)FrameworkFaultsTests.field(l_form.view, "viewOrder")).grid;
				FrameworkFaultsTests.paint(l_grid);
				int l_messages = TestSession.messages.Count;
				// the menu, once open (Mono's menu loop), is left as a user does who clicks elsewhere
				ContextMenu l_menu = ((obmeno.ui.ViewOrders2)FrameworkFaultsTests.field(l_form.view, "viewOrder")).contextMenu;
				l_user = new System.Threading.Timer(delegate
				{
					try
					{
						l_form.BeginInvoke(new MethodInvoker(delegate
						{
							typeof(ContextMenu).GetMethod("Hide", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_menu, null);
						}));
					}
					catch (InvalidOperationException)
					{
					}
				}, null, 300, 300);
				rightClick(l_grid, 40, 30);
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_messages));
			}
			finally
			{
				if (l_user != null)
				{
					l_user.Dispose();
				}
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

using System;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Faults met from the menu in the fifth round: the dealer journal's right click.</summary>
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

	}
}

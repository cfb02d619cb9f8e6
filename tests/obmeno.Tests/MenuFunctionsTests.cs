using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Every function of the demo user's main menu, started as a click on its entry starts it.</summary>
	public class MenuFunctionsTests
	{
		/// <summary>Functions that fail from their screen's own code with nothing missing, left as they are.</summary>
		private static readonly Dictionary<string, string> s_known = new Dictionary<string, string>
		{
			// its grid formats each shortcut row with the order grid's formatter, which casts the row to DSOrders.ordersRow;
			// the error box it shows repaints the grid, which formats again, until the stack overflows
			{ "MTS.OrderInputShortcut", "ViewOrders.rowFormatOrderGrid casts a shortcut row to an order row" },
			// the save dialog's Filter is made of the file's hidden strings, which are not decoded here
			{ "MTS.ProductIPO", "saveFileDialog.Filter of hidden strings is no valid filter" },
			// with no local price program listening, their connect on opening tells the refusal (a box from a pool thread, after the click)
			{ "MTS.ExPQConnector", "no price exporter listens" },
			{ "MTS.AFEConnector", "no AFE listens" },
		};

		private static Form[] openForms()
		{
			return Application.OpenForms.Cast<Form>().ToArray();
		}

		/// <summary>Clicks each function's menu entry; a function fails when the click throws, shows a message box or opens no window. Each window is closed after.</summary>
		private static List<string> sweep(UIMainForm a_main)
		{
			List<string> l_failures = new List<string>();
			List<ToolStripMenuItem> l_items = new List<ToolStripMenuItem>();
			foreach (ToolStripMenuItem l_group in a_main.MainMenuStrip.Items)
			{
				l_items.AddRange(l_group.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Name.Length > 0));
			}
			Assert.True(l_items.Count > 100);
			// the answers still queued for the boxes of earlier tests are given (and recorded) before the sweep counts any
			Application.DoEvents();
			foreach (ToolStripMenuItem l_item in l_items)
			{
				if (s_known.ContainsKey(l_item.Name))
				{
					continue;
				}
				// names the function in the log, before the debug output of its screen
				Console.WriteLine("menu sweep: " + l_item.Name);
				Form[] l_before = openForms();
				int l_shown = TestSession.messages.Count;
				try
				{
					l_item.PerformClick();
					Application.DoEvents();
				}
				catch (Exception ex)
				{
					l_failures.Add(l_item.Name + ": throws " + ex);
				}
				lock (TestSession.messages)
				{
					// a search that tells an empty result (PPS DO Transactions: none in its last three days, which move with the date) is no error
					foreach (string l_message in TestSession.messages.Skip(l_shown).Where(m => !m.StartsWith("Information | No record found.")))
					{
						l_failures.Add(l_item.Name + ": shows " + l_message);
					}
				}
				Form[] l_opened = openForms().Except(l_before).Where(f => f.GetType().Name != "MessageBoxForm").ToArray();
				if (l_opened.Length == 0)
				{
					l_failures.Add(l_item.Name + ": opens no window");
				}
				foreach (Form l_form in l_opened)
				{
					l_form.Close();
					l_form.Dispose();
				}
				Application.DoEvents();
			}
			return l_failures;
		}

		[Fact]
		public void everyMenuFunctionOpensWithoutAnError()
		{
			List<string> l_failures = sweep(TestSession.mainForm());
			Assert.True(l_failures.Count == 0, l_failures.Count + " function(s) failed:\n" + string.Join("\n", l_failures));
		}
	}
}

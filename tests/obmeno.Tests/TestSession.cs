using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lib.ui.appform;

namespace obmeno.Tests
{
	/// <summary>The logged-on main window that the screen tests open their functions from: started once, as Main starts it.</summary>
	internal static class TestSession
	{
		/// <summary>The texts of the message boxes that the screens showed, answered so that no test waits for a person.</summary>
		public static List<string> messages = new List<string>();

		private static System.Threading.Timer s_answerer;

		public static UIMainForm mainForm()
		{
			answerMessageBoxes();
			if (UIMainForm.activeMainForm == null)
			{
				// the program's error handler, as Program.Main sets it
				Application.ThreadException += delegate (object a_sender, System.Threading.ThreadExceptionEventArgs e) { lib.util.Library.errHandle(a_sender, e.Exception); };
				new LoginTests.TypingStartup("demo", "demo123").startup();
			}
			return UIMainForm.activeMainForm;
		}

		/// <summary>Answers as a user who goes on: Yes, else OK, else closes the box.</summary>
		private static void answer(Form a_box)
		{
			if (a_box.IsDisposed || !a_box.Visible)
			{
				return;
			}
			foreach (string l_caption in new string[] { "Yes", "OK" })
			{
				foreach (Control l_control in a_box.Controls)
				{
					if (l_control is Button && l_control.Text.Replace("&", "") == l_caption)
					{
						((Button)l_control).PerformClick();
						return;
					}
				}
			}
			a_box.Close();
		}

		/// <summary>Answers each message box that opens, on the thread that shows it, whichever thread runs the test.</summary>
		public static void answerMessageBoxes()
		{
			if (s_answerer != null)
			{
				return;
			}
			System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.ConsoleTraceListener());
			s_answerer = new System.Threading.Timer(delegate (object a_state)
			{
				Form[] l_forms;
				try
				{
					l_forms = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<Form>(Application.OpenForms));
				}
				catch (InvalidOperationException)
				{
					return;
				}
				foreach (Form l_form in l_forms)
				{
					if (l_form.GetType().Name == "MessageBoxForm" && l_form.IsHandleCreated && !l_form.IsDisposed)
					{
						l_form.BeginInvoke(new MethodInvoker(delegate ()
						{
							// a box already answered by an earlier tick is not recorded again
							if (!l_form.IsDisposed && l_form.Visible)
							{
								record(l_form);
								answer(l_form);
							}
						}));
					}
				}
			}, null, 200, 200);
		}

		private static void record(Form a_box)
		{
			string l_text = a_box.Text;
			foreach (System.Reflection.FieldInfo l_field in a_box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
			{
				if (l_field.FieldType == typeof(string))
				{
					l_text += " | " + l_field.GetValue(a_box);
				}
			}
			lock (messages)
			{
				messages.Add(l_text);
			}
			Console.WriteLine("message box answered: " + l_text);
		}

		/// <summary>Cancels the orders that other tests left outstanding and that match the filter (they hold the account's cash or position).</summary>
		public static void cancelOutstanding(string a_filter)
		{
			foreach (System.Data.DataRow l_order in obmeno.server.ServerData.getTable("orders").Select(a_filter + " and outstand_qty > 0"))
			{
				obmeno.order.OrderCancelInfo l_cancel = new obmeno.order.OrderCancelInfo(obmeno.order.OrderInputChannel.TradingStation);
				l_cancel.order_id = (string)l_order["order_id"];
				((obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine)).cancelOrder(l_cancel);
			}
		}
	}
}

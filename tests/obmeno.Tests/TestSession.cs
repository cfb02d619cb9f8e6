using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lib.ui.appform;

namespace obmeno.Tests
{
	/// <summary>The logged-on main window that the screen tests open their functions from: started once, as Main starts it.</summary>
	internal static class TestSession
	{
		/// <summary>The texts of the message boxes that the screens showed, closed so that no test waits for a person.</summary>
		public static List<string> messages = new List<string>();

		private static Timer s_closer;

		public static UIMainForm mainForm()
		{
			closeMessageBoxes();
			if (UIMainForm.activeMainForm == null)
			{
				new LoginTests.TypingStartup("demo", "demo123").startup();
			}
			return UIMainForm.activeMainForm;
		}

		/// <summary>Closes, on the test's UI thread, each message box that opens (they pump this timer while they wait).</summary>
		public static void closeMessageBoxes()
		{
			if (s_closer != null)
			{
				return;
			}
			System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.ConsoleTraceListener());
			s_closer = new Timer();
			s_closer.Interval = 200;
			s_closer.Tick += delegate (object sender, EventArgs e)
			{
				foreach (Form l_form in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
				{
					if (l_form.GetType().Name == "MessageBoxForm")
					{
						string l_text = l_form.Text;
						foreach (System.Reflection.FieldInfo l_field in l_form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
						{
							if (l_field.FieldType == typeof(string))
							{
								l_text += " | " + l_field.GetValue(l_form);
							}
						}
						messages.Add(l_text);
						Console.WriteLine("message box closed: " + l_text);
						l_form.Close();
					}
				}
			};
			s_closer.Start();
		}
	}
}

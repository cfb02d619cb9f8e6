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

		private static Timer s_closer;

		public static UIMainForm mainForm()
		{
			answerMessageBoxes();
			if (UIMainForm.activeMainForm == null)
			{
				new LoginTests.TypingStartup("demo", "demo123").startup();
			}
			return UIMainForm.activeMainForm;
		}

		/// <summary>Answers as a user who goes on: Yes, else OK, else closes the box.</summary>
		private static void answer(Form a_box)
		{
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

		/// <summary>Answers, on the test's UI thread, each message box that opens (they pump this timer while they wait).</summary>
		public static void answerMessageBoxes()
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
						Console.WriteLine("message box answered: " + l_text);
						answer(l_form);
					}
				}
			};
			s_closer.Start();
		}
	}
}

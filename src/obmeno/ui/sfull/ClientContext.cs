using System;
using System.Collections.Generic;
using System.Threading;
using lib.ui.appform;

namespace obmeno.ui.sfull
{
	/// <summary>
	/// The running client as the bindable rows see it: whether its main window is up (Launched), that
	/// window as the task handler whose thread runs the rows' change notices, and the handlers stuck
	/// to that thread, run by priority (high first) in the order they came.
	/// </summary>
	public class ClientContext
	{
		public enum StickyPriority
		{
			LOW,
			NORMAL,
			HIGH
		}

		private static List<KeyValuePair<StickyPriority, Action>> s_handlers = new List<KeyValuePair<StickyPriority, Action>>();

		/// <summary>True once the main window has its handle.</summary>
		public static bool Launched
		{
			get
			{
				UIMainForm l_form = UIMainForm.activeMainForm;
				return l_form != null && l_form.IsHandleCreated;
			}
		}

		/// <summary>Waits until the main window is up.</summary>
		public static void WaitUntilReady()
		{
			while (!Launched)
			{
				Thread.Sleep(50);
			}
		}

		public static object GetTaskHandler()
		{
			return UIMainForm.activeMainForm;
		}

		/// <summary>Queues a_handler by its priority, after a_delay milliseconds, and runs the handlers queued.</summary>
		public static void StickHandlers(Action a_handler, int a_delay, StickyPriority a_priority)
		{
			if (a_delay > 0)
			{
				Thread.Sleep(a_delay);
			}
			lock (s_handlers)
			{
				int l_index = s_handlers.FindIndex(delegate (KeyValuePair<StickyPriority, Action> l_entry) { return l_entry.Key < a_priority; });
				s_handlers.Insert(l_index < 0 ? s_handlers.Count : l_index, new KeyValuePair<StickyPriority, Action>(a_priority, a_handler));
			}
			while (true)
			{
				Action l_next;
				lock (s_handlers)
				{
					if (s_handlers.Count == 0)
					{
						return;
					}
					l_next = s_handlers[0].Value;
					s_handlers.RemoveAt(0);
				}
				l_next();
			}
		}
	}
}

using System;

namespace lib.ui.appform
{
	/// <summary>The help of the application: remembers the help page opened last, so the help window reopens on it.</summary>
	public class HelpController
	{
		private static HelpController s_instance = new HelpController();

		public static HelpController getInstance()
		{
			return s_instance;
		}

		/// <summary>The address of the help page opened last; null before any.</summary>
		public string LastPageFilePath { get; set; }
	}
}

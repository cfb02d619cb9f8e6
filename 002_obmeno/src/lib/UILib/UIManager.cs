namespace lib.UILib
{
	/// <summary>
	/// The one UI manager of the program, that the views ask for while they build their components.
	/// </summary>
	public class UIManager
	{
		private static UIManager s_instance;
		private static readonly object s_lock = new object();

		private UIManager()
		{
		}

		/// <summary>The program's UI manager, made on the first call.</summary>
		public static UIManager GetUIManager()
		{
			lock (s_lock)
			{
				if (s_instance == null)
				{
					s_instance = new UIManager();
				}
				return s_instance;
			}
		}
	}
}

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

		/// <summary>The field of a_view named a_name (a control anywhere in it); null when it has none.</summary>
		public object get(string a_name, System.Windows.Forms.Control a_view)
		{
			System.Windows.Forms.Control[] l_found = a_view.Controls.Find(a_name, true);
			return l_found.Length == 0 ? null : new ControlField(l_found[0]);
		}

		/// <summary>A control as a field of its screen.</summary>
		private class ControlField : lib.ui.IBaseField
		{
			private System.Windows.Forms.Control m_control;

			public ControlField(System.Windows.Forms.Control a_control)
			{
				m_control = a_control;
			}

			public bool Visible
			{
				get { return m_control.Visible; }
				set { m_control.Visible = value; }
			}
		}
	}
}

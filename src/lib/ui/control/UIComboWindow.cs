using System;

namespace lib.ui.control
{
	/// <summary>
	/// The drop-down list window of a UICombo.
	/// </summary>
	public class UIComboWindow
	{
		#region Fields

		private UICombo m_combo;

		#endregion

		#region Constructors

		public UIComboWindow(UICombo a_combo)
		{
			m_combo = a_combo;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Closes the drop-down list.
		/// </summary>
		public void Close()
		{
			m_combo.DroppedDown = false;
		}

		#endregion
	}
}

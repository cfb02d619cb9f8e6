// Stand-in written for this project for UltraButtonHelper: clicks a button as a user would, showing it pressed for a moment.
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	public class UltraButtonHelper
	{
		private readonly UltraButton m_button;

		public UltraButtonHelper(UltraButton a_button)
		{
			m_button = a_button;
		}

		/// <summary>Shows the button pressed (focused, flat) while its Click runs, then as it was.</summary>
		public void PerformClickVisual()
		{
			if (m_button == null)
			{
				return;
			}
			FlatStyle l_style = m_button.FlatStyle;
			m_button.FlatStyle = FlatStyle.Flat;
			m_button.Refresh();
			m_button.PerformClick();
			m_button.FlatStyle = l_style;
		}
	}
}

using System.Windows.Forms;

namespace lib.ui.dockpanel.core
{
	/// <summary>
	/// A docking panel of the order views: holds its content controls, may hide them
	/// (PanelContentVisible, the panel then taking no room) and keeps the divide width the layout gives it.
	/// </summary>
	public class UIDockPanel : Panel
	{
		private bool m_panelContentVisible = true;

		public int DivideWidth { get; set; }

		public bool DisplayPanelContent { get; set; }

		public bool PanelContentVisible
		{
			get { return m_panelContentVisible; }
			set
			{
				m_panelContentVisible = value;
				this.Visible = value;
				foreach (Control l_control in this.Controls)
				{
					l_control.Visible = value;
				}
			}
		}
	}
}

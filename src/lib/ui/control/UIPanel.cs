using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A panel with the maker's layout settings; PanelType takes a lib.ui.defines.UIPanelConst
	/// value.
	/// </summary>
	public class UIPanel : Panel
	{
		public UIPanel()
			: base()
		{
		}

		[DefaultValue(0)]
		public int PanelType { get; set; }

		[DefaultValue(null)]
		public object ResourceColumn { get; set; }

		[DefaultValue(null)]
		public object TabOrderColumn { get; set; }

		[DefaultValue(false)]
		public bool ControlSelection { get; set; }

		private UIRootElement m_rootElement = new UIRootElement();

		/// <summary>
		/// The themed root element of the panel (its theme class).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIRootElement RootElement
		{
			get { return m_rootElement; }
		}
	}
}

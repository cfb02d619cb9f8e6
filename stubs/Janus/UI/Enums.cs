// Stand-in for the Janus UI suite, written for this project: the enumerations the designer code names.
namespace Janus.Windows.UI
{
	public enum LookAndFeelMode { Default, XP }
	public enum LayoutMode { Default, Horizontal, Vertical }
	public enum TextureArea { None, MaskedEdit }
	public enum TextAlignment { Near, Center, Far }
}

namespace Janus.Windows.UI.Dock
{
	public enum FloatingWindowHeaderStyle { Default, Caption }
	public enum PanelBorderStyle { None, RaisedBevel, Flat }
	public enum PanelBackgroundStyle { Default, DotNet }
}

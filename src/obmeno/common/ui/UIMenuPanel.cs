using System.Windows.Forms;

namespace obmeno.common.ui
{
	/// <summary>The small menu handle at the edge of a floating bar (ViewMarketDataIndexBar): a panel that the user presses to open the bar's menu.</summary>
	public class UIMenuPanel : Panel
	{
	}
}

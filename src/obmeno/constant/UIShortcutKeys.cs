using System.Windows.Forms;

namespace obmeno.constant
{
	/// <summary>
	/// Shortcut keys of the order grid.
	/// </summary>
	public static class UIShortcutKeys
	{
		/// <summary>Ctrl+G: switches editing of the order grid on and off.</summary>
		public const Keys EDIT_ORDER_GRID = Keys.Control | Keys.G;
	}
}

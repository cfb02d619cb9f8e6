using System.Drawing;

namespace obmeno.constant
{
	/// <summary>
	/// Colours of the order grid's cells.
	/// </summary>
	public static class ColorConstant
	{
		/// <summary>The colours of a buy-cover order converted from an MVIX order (no file gives them: a pale yellow ground, dark red text).</summary>
		public static readonly Color MVIX_BACK_COLOR = Color.LightYellow;
		public static readonly Color MVIX_FORE_COLOR = Color.DarkRed;
	}
}

using System.Drawing;

namespace obmeno.ui.sp
{
	/// <summary>The colours of the buy and sell sides in the SP order screens (as their buy and sell buttons).</summary>
	public class SPColorStyles
	{
		public Color BuySideForeColor = Color.Navy;
		public Color SellSideForeColor = Color.Maroon;
	}
}

using System.Drawing;

using Dapfor.Net.Ui;

namespace obmeno.veltevel.oapi
{
	/// <summary>
	/// Cell painting help for the Dapfor price lists.
	/// </summary>
	public class PaintHelper
	{
		/// <summary>
		/// Lays the colour over the cell's background by its alpha (a tint: alpha 20 of 255 moves the
		/// background that far towards the colour) and makes the result opaque.
		/// </summary>
		public static void AlphaBlend(CellAppearance a_appearance, Color a_color)
		{
			Color l_back = a_appearance.BackColor;
			float l_alpha = a_color.A / 255f;
			a_appearance.BackColor = Color.FromArgb(255,
				(int)(a_color.R * l_alpha + l_back.R * (1 - l_alpha)),
				(int)(a_color.G * l_alpha + l_back.G * (1 - l_alpha)),
				(int)(a_color.B * l_alpha + l_back.B * (1 - l_alpha)));
		}
	}
}

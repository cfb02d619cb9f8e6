using System;
using System.Drawing;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The fonts and colours of the SP screens when neither the user setting nor the system
	/// setting gives one.
	/// </summary>
	public class SPConstants
	{
		public static readonly Font DefaultFont = new Font("Arial", 9f);
		public static readonly Font TickerFont = new Font("Arial", 8f);
		public static readonly Color DataColor = Color.Black;
		public static readonly Color BidColor = Color.Blue;
		public static readonly Color AskColor = Color.Red;
		public static readonly Color TableColor1 = Color.White;
		public static readonly Color TableColor2 = Color.FromArgb(240, 240, 240);
		public static readonly Color OrderEntryColor = SystemColors.Control;
	}
}

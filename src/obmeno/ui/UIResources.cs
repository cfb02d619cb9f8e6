using System.Drawing;

namespace obmeno.ui
{
	/// <summary>
	/// The images of the client order screens (their files are missing: blank placeholders).
	/// </summary>
	public static class UIResources
	{
		/// <summary>The repeat-order button's image.</summary>
		public static readonly Image RepeatOrder = new Bitmap(16, 16);
	}
}

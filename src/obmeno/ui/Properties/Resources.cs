using System.Drawing;

namespace obmeno.ui.Properties
{
	/// <summary>
	/// Images of the screens (global::obmeno.ui.Properties.Resources.X). The screens in namespace obmeno.ui
	/// also write Properties.Resources.X for the images of obmeno.Properties.Resources, which this class
	/// inherits, so both names reach them. The images are blank placeholders.
	/// </summary>
	public class Resources : obmeno.Properties.Resources
	{
		internal Resources()
		{
		}

		#region Images
		public static Bitmap Add { get { return blank(); } }
		public static Bitmap Delete { get { return blank(); } }
		public static Bitmap Down { get { return blank(); } }
		public static Bitmap Up { get { return blank(); } }
		public static Bitmap Excel { get { return blank(); } }
		public static Bitmap Expand_Right_Red { get { return blank(); } }
		public static Bitmap Hide { get { return blank(); } }
		public static Bitmap Rfresh { get { return blank(); } }
		public static Bitmap email { get { return blank(); } }
		public static Bitmap search { get { return blank(); } }

		private static Bitmap blank()
		{
			return new Bitmap(16, 16);
		}
		#endregion
	}
}

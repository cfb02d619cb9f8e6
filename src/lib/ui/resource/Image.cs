using System.Windows.Forms;

namespace lib.ui.resource
{
	/// <summary>
	/// The images the views share. The images themselves are not in the source: the lists are blank
	/// placeholders.
	/// </summary>
	public class Image
	{
		private static Image s_instance;

		/// <summary>The images of the grids' cells and headers.</summary>
		public readonly ImageList imlist_gridEx = new ImageList();

		public static Image Instance
		{
			get
			{
				if (s_instance == null)
				{
					s_instance = new Image();
				}
				return s_instance;
			}
		}
	}
}

// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Theming): the grid colour themes.
using System.Drawing;

namespace Dapfor.Net.Theming
{
	public class Theme
	{
		public static readonly Theme Chrome = new Theme("Chrome", Color.FromArgb(240, 240, 240), Color.Black, Color.FromArgb(250, 250, 250));

		public Theme(string a_name, Color a_header_back, Color a_fore, Color a_alt_back)
		{
			Name = a_name;
			HeaderBackColor = a_header_back;
			ForeColor = a_fore;
			AlternateBackColor = a_alt_back;
		}

		public string Name { get; }
		public Color HeaderBackColor { get; }
		public Color ForeColor { get; }
		public Color AlternateBackColor { get; }
	}
}

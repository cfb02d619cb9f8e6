// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): the style a single cell keeps.
using System.Drawing;

namespace Dapfor.Net.Ui
{
	public class CellStyle
	{
		public Color BackColor { get; set; }
	}
}

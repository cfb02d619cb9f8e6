using System.Drawing;

namespace lib.ui.control
{
	/// <summary>
	/// The colours a grid cell of a row is painted in.
	/// </summary>
	public class CellFormatValue
	{
		/// <summary>The row the format is for.</summary>
		public UIGrid2DataRowAccessor DataRow { get; set; }

		public Color BackColor { get; set; }

		public Color ForeColor { get; set; }
	}
}

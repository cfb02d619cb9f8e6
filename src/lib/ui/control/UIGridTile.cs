using System.Drawing;

namespace lib.ui.control
{
	/// <summary>
	/// A tile of a grid's filter row: the colour behind it.
	/// </summary>
	public class UIGridTile
	{
		public Color TileBackgroundColor { get; set; }
	}
}

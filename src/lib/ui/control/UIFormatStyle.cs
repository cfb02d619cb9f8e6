using Janus.Windows.GridEX;

namespace lib.ui.control
{
	/// <summary>The format of a grid column's cells: their alignment.</summary>
	public class UIFormatStyle
	{
		public TextAlignment Alignment;
	}
}

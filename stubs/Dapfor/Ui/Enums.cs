// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): the enumerations the screens use.
using System;

namespace Dapfor.Net.Ui
{
	/// <summary>Parts of a cell the grid still paints after a PaintCell handler.</summary>
	[Flags]
	public enum PaintPart
	{
		None = 0,
		Background = 1,
		Text = 2,
		Image = 4,
		All = Background | Text | Image
	}

	public enum ExpansionButtonBehaviour
	{
		AlwaysVisible,
		HoverOnly,
		ExpandOnButtonClic,
		NoButton,
		HideAlways,
		Never,
		allowExpansion
	}

	public enum GradientDirection
	{
		Horizontal,
		horizontal,
		Vertical,
		BottomToTop
	}

	/// <summary>Where a dragged row is dropped relative to the row under the mouse.</summary>
	public enum DropRowPosition
	{
		on,
		under,
		grid
	}

	public enum GridDropMode
	{
		over
	}

	public enum ColumnStretchMode
	{
		None,
		All
	}

	public enum ColumnAutoSizeMode
	{
		None
	}

	/// <summary>Rows docked to the top stay above the others whatever the sort.</summary>
	public enum RowDockStyle
	{
		None,
		Top,
		Bottom
	}

	/// <summary>A column's place in the sort of its header.</summary>
	public enum SortDirection
	{
		None,
		Ascending,
		Descending
	}
}

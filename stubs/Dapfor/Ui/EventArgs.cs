// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): event args and delegates of the grid.
using System;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Data;

namespace Dapfor.Net.Ui
{
	public delegate void PaintCellEventHandler(object sender, PaintCellEventArgs e);
	public delegate void PaintRowEventHandler(object sender, PaintRowEventArgs e);
	public delegate void PaintGroupRowEventHandler(object sender, PaintGroupRowEventArgs e);
	public delegate void GridRowEventHandler(object sender, GridRowEventArgs e);
	public delegate void GridRowUpdateEventHandler(object sender, GridRowUpdateEventArgs e);
	public delegate void GridHeaderEventHandler(object sender, GridHeaderEventArgs e);

	/// <summary>Raised for every cell before the grid paints it; the handler may change text, colours and parts.</summary>
	public class PaintCellEventArgs : EventArgs
	{
		/// <summary>What is painted: the PaintType of these args.</summary>
		public enum Part
		{
			Cell,
			Header
		}

		private readonly Grid m_grid;

		internal PaintCellEventArgs(Grid a_grid, Graphics a_graphics, Cell a_cell, Rectangle a_bounds, CellAppearance a_appearance, string a_text)
		{
			m_grid = a_grid;
			Graphics = a_graphics;
			Cell = a_cell;
			Bounds = a_bounds;
			Appearance = a_appearance;
			Text = a_text;
			Parts = PaintPart.All;
		}

		public Graphics Graphics { get; }
		public Cell Cell { get; }
		public Row Row => Cell.Row;
		public Column Column => Cell.Column;
		public Row Record => Cell.Row;
		public object Item => Cell.Row.DataObject;
		public object Value => Cell.Value;
		public string ColumnName => Cell.Column.Id;
		public int RowIndex => Cell.Row.VisibleIndex;
		public int ColumnIndex => Cell.Column.VisibleIndex;
		public int ColIndex => Cell.Column.VisibleIndex;
		public Part PaintType => Part.Cell;
		public Rectangle Bounds { get; }
		public Rectangle CellBounds => Bounds;
		public Rectangle SourceRect => Bounds;
		public Rectangle DestRect => Bounds;
		public Font Font => Cell.Column.GetFont();
		public Brush BackBrush => new SolidBrush(Appearance.BackColor);
		public Brush ForeBrush => new SolidBrush(Appearance.ForeColor);
		public CellAppearance Appearance { get; }
		public string Text { get; set; }
		public PaintPart Parts { get; set; }
		public Image Image { get; set; }
		public int Group { get; set; }
		/// <summary>Set true to let the grid paint the cell as it would without the handler.</summary>
		public bool DrawDefault { get; set; }

		/// <summary>Paints the background now (so the handler can draw over it) and leaves it out afterwards.</summary>
		public void PaintBackground()
		{
			m_grid.paintBackground(Graphics, Bounds, Appearance);
			Parts &= ~PaintPart.Background;
		}
	}

	public class PaintRowEventArgs : EventArgs
	{
		internal PaintRowEventArgs(Graphics a_graphics, Row a_row)
		{
			Graphics = a_graphics;
			Row = a_row;
		}

		public Graphics Graphics { get; }
		public Row Row { get; }
	}

	public class PaintGroupRowEventArgs : PaintRowEventArgs
	{
		internal PaintGroupRowEventArgs(Graphics a_graphics, Row a_row) : base(a_graphics, a_row) { }
	}

	public class PaintHeaderEventArgs : EventArgs
	{
		public PaintHeaderEventArgs(int a_index)
		{
			Index = a_index;
		}

		public int Index { get; }
		public string BackThemeName { get; set; }
	}

	public class GridRowEventArgs : EventArgs
	{
		public GridRowEventArgs(Row a_row)
		{
			Row = a_row;
		}

		public Row Row { get; }
		public int Index => Row.Index;
	}

	/// <summary>A bound object changed: Row is its row, DataField the property that changed (null: the whole row).</summary>
	public class GridRowUpdateEventArgs : EventArgs
	{
		public GridRowUpdateEventArgs(Row a_row, Row a_old_row)
		{
			Row = a_row;
			OldRow = a_old_row;
		}

		internal GridRowUpdateEventArgs(Row a_row, IDataField a_field)
		{
			// the row itself stands for its state before the update, its DataMember naming the field that changed
			Row = a_row;
			OldRow = a_row;
			DataField = a_field;
		}

		public Row Row { get; }
		public Row OldRow { get; }
		public IDataField DataField { get; }
		public int RowKey => Row.Index;
		public string UpdatedColumn => DataField?.Id;
	}

	public class GridCellEventArgs : EventArgs
	{
		public GridCellEventArgs(Row a_row, Column a_column)
		{
			Row = a_row;
			Column = a_column;
		}

		public Row Row { get; }
		public Column Column { get; }
		public int RowIndex => Row.Index;
		public int ColIndex => Column.VisibleIndex;
	}

	public class GridHeaderEventArgs : EventArgs
	{
		public GridHeaderEventArgs(Header a_header)
		{
			Header = a_header;
		}

		public Header Header { get; }
	}

	public class GridColumnEventArgs : EventArgs
	{
		public GridColumnEventArgs(Column a_column)
		{
			Column = a_column;
		}

		public Column Column { get; }
	}

	public class ScrollChangeEventArgs : EventArgs
	{
		public ScrollChangeEventArgs(int a_old, int a_new)
		{
			OldPosition = a_old;
			NewPosition = a_new;
		}

		public int OldPosition { get; }
		public int NewPosition { get; }
	}

	public class DragContentBeginEventArgs : EventArgs
	{
		internal DragContentBeginEventArgs(Grid a_grid, Row a_row)
		{
			SourceGrid = a_grid;
			SourceRow = a_row;
		}

		public Grid SourceGrid { get; }
		public Row SourceRow { get; }
		public object Data { get; set; }
		public bool Handled { get; set; }
	}

	public class DragContentEventArgs : EventArgs
	{
		internal DragContentEventArgs(Grid a_target, IDataObject a_data, object a_source)
		{
			TargetGrid = a_target;
			Data = a_data;
			Source = a_source;
			Effect = DragDropEffects.Move;
		}

		public Grid TargetGrid { get; }
		public IDataObject Data { get; }
		public object Source { get; }
		public DragDropEffects Effect { get; set; }
		public bool Handled { get; set; }
		public int DropTargetRowIndex { get; set; }
	}

	public class DragDropContentEventArgs : EventArgs
	{
		internal DragDropContentEventArgs(Grid a_target, Row a_target_row, DropRowPosition a_position, IDataObject a_data, object a_source, Row a_source_row)
		{
			TargetGrid = a_target;
			TargetRow = a_target_row;
			TargetPosition = a_position;
			Data = a_data;
			Source = a_source;
			DragSourceRow = a_source_row;
		}

		public Grid TargetGrid { get; }
		public Row TargetRow { get; }
		public DropRowPosition TargetPosition { get; }
		public IDataObject Data { get; }
		public object Source { get; }
		public Row DragSourceRow { get; }

		/// <summary>Moves a_row next to the target row (on / under it), or to the end when dropped on the empty grid.</summary>
		public void DoMove(Row a_row)
		{
			if (a_row == null || a_row.Grid != TargetGrid)
			{
				return;
			}
			int l_index = TargetRow == null ? TargetGrid.Rows.Count - 1 : TargetRow.ChildIndex + (TargetPosition == DropRowPosition.under ? 1 : 0);
			if (l_index > a_row.ChildIndex)
			{
				l_index--;
			}
			a_row.ChildIndex = Math.Max(0, Math.Min(l_index, TargetGrid.Rows.Count - 1));
		}
	}
}

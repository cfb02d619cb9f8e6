// Stand-in for the Janus GridEX control, written for this project: the event arguments and
// delegates that the screens' handlers take.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
	public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
	public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);
	public delegate void UpdatingCellEventHandler(object sender, UpdatingCellEventArgs e);
	public delegate void DrawGridAreaEventHandler(object sender, DrawGridAreaEventArgs e);
	public delegate void ColumnSetActionCancelEventHandler(object sender, ColumnSetActionCancelEventArgs e);

	/// <summary>Raised for a row when it is loaded (LoadingRow) and before it is painted (FormattingRow).</summary>
	public class RowLoadEventArgs : EventArgs
	{
		private GridEXRow m_row;

		public RowLoadEventArgs(GridEXRow a_row)
		{
			m_row = a_row;
		}

		public GridEXRow Row
		{
			get { return m_row; }
		}
	}

	/// <summary>A column action (cell changed or updated, column moved) on a row.</summary>
	public class ColumnActionEventArgs : EventArgs
	{
		private GridEXColumn m_column;
		private GridEXRow m_row;

		public ColumnActionEventArgs(GridEXColumn a_column)
		{
			m_column = a_column;
		}

		public ColumnActionEventArgs(GridEXColumn a_column, GridEXRow a_row)
		{
			m_column = a_column;
			m_row = a_row;
		}

		public GridEXColumn Column
		{
			get { return m_column; }
		}

		public GridEXRow Row
		{
			get { return m_row; }
		}

		/// <summary>The value of the column's cell in the row.</summary>
		public object Value
		{
			get { return (m_row == null || m_column == null) ? null : m_row.Cells[m_column].Value; }
		}
	}

	/// <summary>Raised before a cell goes into edit mode; Cancel keeps it read only.</summary>
	public class EditingCellEventArgs : CancelEventArgs
	{
		private GridEXRow m_row;
		private GridEXColumn m_column;

		public EditingCellEventArgs(GridEXRow a_row, GridEXColumn a_column)
		{
			m_row = a_row;
			m_column = a_column;
		}

		public GridEXRow Row
		{
			get { return m_row; }
		}

		public GridEXColumn Column
		{
			get { return m_column; }
		}

		public object Value
		{
			get { return m_row == null ? null : m_row.Cells[m_column].Value; }
		}
	}

	/// <summary>Raised before an edited value is written to the cell; Cancel rejects it.</summary>
	public class UpdatingCellEventArgs : CancelEventArgs
	{
		private GridEXColumn m_column;
		private object m_value;
		private object m_initial;

		public UpdatingCellEventArgs(GridEXColumn a_column, object a_initial, object a_value)
		{
			m_column = a_column;
			m_initial = a_initial;
			m_value = a_value;
		}

		public GridEXColumn Column
		{
			get { return m_column; }
		}

		public object InitialValue
		{
			get { return m_initial; }
		}

		public object Value
		{
			get { return m_value; }
			set { m_value = value; }
		}
	}

	/// <summary>Raised before a cell of the grid is painted; Handled skips the default drawing.</summary>
	public class DrawGridAreaEventArgs : EventArgs
	{
		private Graphics m_graphics;
		private Rectangle m_bounds;
		private GridEXRow m_row;
		private GridEXColumn m_column;

		public DrawGridAreaEventArgs(Graphics a_graphics, Rectangle a_bounds, GridEXRow a_row, GridEXColumn a_column)
		{
			m_graphics = a_graphics;
			m_bounds = a_bounds;
			m_row = a_row;
			m_column = a_column;
		}

		public Graphics Graphics
		{
			get { return m_graphics; }
		}

		public Rectangle Bounds
		{
			get { return m_bounds; }
		}

		public GridEXRow Row
		{
			get { return m_row; }
		}

		public GridEXColumn Column
		{
			get { return m_column; }
		}

		public bool Handled { get; set; }
	}

	/// <summary>Raised when a column set is dragged (column sets are laid out as plain columns here).</summary>
	public class ColumnSetActionCancelEventArgs : CancelEventArgs
	{
		private GridEXColumnSet m_columnSet;

		public ColumnSetActionCancelEventArgs(GridEXColumnSet a_columnSet)
		{
			m_columnSet = a_columnSet;
		}

		public GridEXColumnSet ColumnSet
		{
			get { return m_columnSet; }
		}
	}
}

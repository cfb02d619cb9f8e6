// Stand-in for the Janus GridEX control, written for this project: a row of the grid, tied to one
// item of the bound list (DataRowView ...) and to its position in the grid.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXRow
	{
		#region fields
		private GridEX m_grid;
		internal object m_dataItem;
		internal int m_position;
		internal bool m_loaded;
		private GridEXCellCollection m_cells;
		private GridEXFormatStyle m_rowStyle;
		#endregion

		internal GridEXRow(GridEX a_grid, object a_dataItem, int a_position)
		{
			m_grid = a_grid;
			m_dataItem = a_dataItem;
			m_position = a_position;
			m_cells = new GridEXCellCollection(this);
		}

		#region properties
		public GridEX GridEX
		{
			get { return m_grid; }
		}

		public GridEX Grid
		{
			get { return m_grid; }
		}

		public GridEXTable Table
		{
			get { return m_grid.RootTable; }
		}

		public GridEXCellCollection Cells
		{
			get { return m_cells; }
		}

		/// <summary>The bound list item of the row (a DataRowView for a DataTable/DataView source).</summary>
		public object DataRow
		{
			get { return m_dataItem; }
		}

		/// <summary>Index of the row's item in the bound list.</summary>
		public int DataRowIndex
		{
			get { return m_grid.dataIndexOf(this); }
		}

		public int Position
		{
			get { return m_position; }
		}

		public int RowIndex
		{
			get { return m_position; }
		}

		public RowType RowType
		{
			get { return RowType.Record; }
		}

		public int RowIndent
		{
			get { return 0; }
		}

		public GridEXFormatStyle RowStyle
		{
			get { return m_rowStyle; }
			set { m_rowStyle = value; invalidate(); }
		}

		/// <summary>The row's own style, made empty when it has none (the FormattingRow handlers colour it), without a repaint.</summary>
		internal void ensureRowStyle()
		{
			if (m_rowStyle == null)
			{
				m_rowStyle = new GridEXFormatStyle();
			}
		}

		public GridEXFormatStyle Style
		{
			get { return m_rowStyle; }
			set { RowStyle = value; }
		}

		public bool IsSelected
		{
			get { return m_grid.isRowSelected(m_position); }
			set { m_grid.selectRow(m_position, value); }
		}

		public RowCheckState CheckState { get; set; }

		public bool IsChecked
		{
			get { return CheckState == RowCheckState.Checked; }
			set { CheckState = value ? RowCheckState.Checked : RowCheckState.Unchecked; }
		}

		public bool PreviewRowVisible { get; set; }
		public string PreviewRowText { get; set; }
		public EditType EditType { get; set; }
		#endregion

		#region methods
		/// <summary>Starts an edit of the row's data item (IEditableObject), as DataRowView does.</summary>
		public void BeginEdit()
		{
			IEditableObject l_edit = m_dataItem as IEditableObject;
			if (l_edit != null)
			{
				l_edit.BeginEdit();
			}
		}

		/// <summary>Commits an edit started by BeginEdit.</summary>
		public void EndEdit()
		{
			IEditableObject l_edit = m_dataItem as IEditableObject;
			if (l_edit != null)
			{
				l_edit.EndEdit();
			}
			invalidate();
		}

		internal void invalidate()
		{
			m_grid.invalidateRow(m_position);
		}

		/// <summary>Reads the column's data field from the row's item; false for an unbound column.</summary>
		internal bool tryReadField(GridEXColumn a_column, out object a_value)
		{
			a_value = null;
			PropertyDescriptor l_prop = findField(a_column);
			if (l_prop == null)
			{
				return false;
			}
			a_value = l_prop.GetValue(m_dataItem);
			return true;
		}

		/// <summary>Writes the column's data field of the row's item; false for an unbound column.</summary>
		internal bool tryWriteField(GridEXColumn a_column, object a_value)
		{
			PropertyDescriptor l_prop = findField(a_column);
			if (l_prop == null)
			{
				return false;
			}
			object l_old = l_prop.GetValue(m_dataItem);
			object l_new = a_value ?? (m_dataItem is DataRowView ? (object)DBNull.Value : null);
			if (!object.Equals(l_old, l_new))
			{
				if (l_new != null && !(l_new is DBNull) && !l_prop.PropertyType.IsInstanceOfType(l_new) && l_prop.PropertyType != typeof(object))
				{
					Type l_type = Nullable.GetUnderlyingType(l_prop.PropertyType) ?? l_prop.PropertyType;
					l_new = Convert.ChangeType(l_new, l_type);
				}
				l_prop.SetValue(m_dataItem, l_new);
			}
			return true;
		}

		private PropertyDescriptor findField(GridEXColumn a_column)
		{
			if (m_dataItem == null || a_column == null || !a_column.Bound || string.IsNullOrEmpty(a_column.DataMember))
			{
				return null;
			}
			return TypeDescriptor.GetProperties(m_dataItem).Find(a_column.DataMember, true);
		}
		#endregion
	}
}

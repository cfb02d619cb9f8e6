// Stand-in for the Janus GridEX control, written for this project: a cell of a grid row. A bound
// cell reads and writes the row's data field; an unbound cell keeps its own value.
using System;
using System.Globalization;

namespace Janus.Windows.GridEX
{
	public class GridEXCell
	{
		#region fields
		private GridEXRow m_row;
		private GridEXColumn m_column;
		private object m_value;
		internal string m_text;
		internal GridEXFormatStyle m_formatStyle;
		#endregion

		internal GridEXCell(GridEXRow a_row, GridEXColumn a_column)
		{
			m_row = a_row;
			m_column = a_column;
		}

		#region properties
		public GridEXColumn Column
		{
			get { return m_column; }
		}

		public GridEXRow Row
		{
			get { return m_row; }
		}

		public object Value
		{
			get
			{
				object l_value;
				if (m_row.tryReadField(m_column, out l_value))
				{
					return l_value;
				}
				return m_value;
			}
			set
			{
				if (!m_row.tryWriteField(m_column, value))
				{
					m_value = value;
					m_row.invalidate();
				}
			}
		}

		/// <summary>The text shown: the text set on the cell, else the value formatted for the column.</summary>
		public string Text
		{
			get { return m_text ?? formatValue(Value); }
			set { m_text = value; m_row.invalidate(); }
		}

		/// <summary>The cell's own style, made on first use (the row formatting of a screen sets its alignment and colours).</summary>
		public GridEXFormatStyle FormatStyle
		{
			get { return m_formatStyle ?? (m_formatStyle = new GridEXFormatStyle()); }
			set { m_formatStyle = value; m_row.invalidate(); }
		}

		public string FormatString { get; set; }
		public string ToolTipText { get; set; }
		public bool Editable { get; set; } = true;
		public bool Visible { get; set; } = true;
		public TextAlignment AlignHeader { get; set; }
		#endregion

		#region methods
		/// <summary>The value as text: value-list text, else the cell's or column's format string.</summary>
		internal string formatValue(object a_value)
		{
			if (a_value == null || a_value is DBNull)
			{
				return "";
			}
			if (m_column.HasValueList)
			{
				GridEXValueListItem l_item = m_column.ValueList.getItem(a_value);
				if (l_item != null)
				{
					return l_item.Text;
				}
			}
			string l_format = FormatString;
			if (string.IsNullOrEmpty(l_format))
			{
				l_format = m_column.FormatString;
			}
			if (string.IsNullOrEmpty(l_format) && m_formatStyle != null)
			{
				l_format = m_formatStyle.FormatString;
			}
			if (string.IsNullOrEmpty(l_format) && m_column.CellStyle.FormatString != null)
			{
				l_format = m_column.CellStyle.FormatString;
			}
			IFormattable l_formattable = a_value as IFormattable;
			if (!string.IsNullOrEmpty(l_format) && l_formattable != null)
			{
				try
				{
					return l_formattable.ToString(l_format, CultureInfo.CurrentCulture);
				}
				catch (FormatException)
				{
				}
			}
			return Convert.ToString(a_value, CultureInfo.CurrentCulture);
		}
		#endregion
	}
}

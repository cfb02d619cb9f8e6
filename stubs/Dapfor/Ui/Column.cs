// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): a column, bound by Id to the
// property (or DataTable column) of the same name.
using System.Drawing;

namespace Dapfor.Net.Ui
{
	public class Column
	{
		private int m_width = 80;

		public Column() { }

		public Column(string a_id)
		{
			Id = a_id;
		}

		public string Id { get; set; }
		public string Key => Id;
		public string DataMember => Id;
		public string Name { get; set; }
		public bool Movable { get; set; } = true;
		public bool Resizable { get; set; } = true;
		public bool Groupable { get; set; }
		public ColumnAppearance Appearance { get; } = new ColumnAppearance();
		public Header Header { get; internal set; }

		public int Width
		{
			get { return m_width; }
			set
			{
				m_width = value;
				Header?.changed();
				Header?.Grid?.onColumnWidthChanged(this);
			}
		}

		/// <summary>Position among the visible columns; -1 hides the column. Setting it moves the column there.</summary>
		public int VisibleIndex
		{
			get { return Header == null ? -1 : Header.visibleIndexOf(this); }
			set { Header?.moveColumn(this, value); }
		}

		/// <summary>Position of the column in its header (the order of Columns.Add).</summary>
		public int ViewModelIndex => Header == null ? -1 : Header.Columns.IndexOf(this);

		/// <summary>The column's rectangle in the header, in grid client coordinates.</summary>
		public Rectangle Location => Header?.Grid == null ? Rectangle.Empty : Header.Grid.getColumnBounds(this);

		/// <summary>The column's sort in its header; setting Ascending or Descending adds it after the columns sorted already, None takes it out.</summary>
		public SortDirection SortDirection
		{
			get
			{
				if (Header == null || !Header.SortedColumns.Contains(this))
				{
					return SortDirection.None;
				}
				return Header.m_descending.TryGetValue(this, out bool l_desc) && l_desc ? SortDirection.Descending : SortDirection.Ascending;
			}
			set { Header?.Grid?.setSort(Header, this, value); }
		}

		public Font GetFont()
		{
			return Header?.Appearance.RowFont ?? Header?.Grid?.Font ?? System.Windows.Forms.Control.DefaultFont;
		}
	}
}

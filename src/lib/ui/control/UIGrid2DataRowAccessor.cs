using System;
using System.Data;

namespace lib.ui.control
{
	/// <summary>
	/// The object a UIGrid2 row shows for a data row: subclasses declare one property a column,
	/// named as the column, reading the row through the indexer or get. Source is the row (a view
	/// of it); set points the accessor at another row.
	/// </summary>
	public class UIGrid2DataRowAccessor
	{
		#region Fields

		private DataTable m_table = null;

		#endregion

		#region Constructors

		public UIGrid2DataRowAccessor()
		{
		}

		/// <summary>
		/// An accessor for the rows of a_table.
		/// </summary>
		public UIGrid2DataRowAccessor(DataTable a_table)
		{
			m_table = a_table;
		}

		#endregion

		#region Properties

		public DataRowView Source { get; private set; }

		/// <summary>The key of the accessor's row in a grid (the row itself).</summary>
		public object ID
		{
			get { return (this.Source == null) ? null : this.Source.Row; }
		}

		/// <summary>
		/// The table the rows come from.
		/// </summary>
		public DataTable Table
		{
			get { return (this.Source != null) ? this.Source.Row.Table : m_table; }
		}

		/// <summary>
		/// The value of column a_column of the row, or null when there is no row.
		/// </summary>
		public object this[string a_column]
		{
			get { return (this.Source == null) ? null : this.Source[a_column]; }
			set { this.Source[a_column] = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The value of column a_column as the row holds it, as a string ("" for null).
		/// </summary>
		public string get(string a_column)
		{
			return Convert.ToString(this[a_column]);
		}

		public void set(DataRowView a_row)
		{
			this.Source = a_row;
		}

		public void set(DataRow a_row)
		{
			this.Source = (a_row == null) ? null : rowView(a_row);
		}

		private static DataRowView rowView(DataRow a_row)
		{
			foreach (DataRowView l_item in new DataView(a_row.Table, null, null, DataViewRowState.CurrentRows))
			{
				if (l_item.Row == a_row)
				{
					return l_item;
				}
			}
			return null;
		}

		#endregion
		/// <summary>The column's value as text (as get).</summary>
		public string getString(string a_column)
		{
			return get(a_column);
		}

		/// <summary>Points the accessor at the row a_rows is on.</summary>
		public void set(Dapfor.Net.Dbo.IDboCollection a_rows)
		{
			this.Source = a_rows.Current;
		}
	}
}

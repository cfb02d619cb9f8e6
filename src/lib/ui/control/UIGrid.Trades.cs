using System;
using System.Text;
using Janus.Windows.GridEX;

namespace lib.ui.control
{
	/// <summary>
	/// UIGrid, the trade viewer's part: a row-format handler, the filter row button, copying the
	/// visible cells as text (for the Excel export), the value of a column in the current row, and the
	/// connection flags (ClearTable, FilterType) the viewer reads when it sends its filter.
	/// </summary>
	public partial class UIGrid
	{
		#region Fields

		private string m_clipboard = "";

		#endregion

		#region Properties

		/// <summary>Whether the filter row is shown (True shows it).</summary>
		public InheritableBoolean FilterRowButtonVisible
		{
			get { return FilterMode == FilterMode.Automatic ? InheritableBoolean.True : InheritableBoolean.False; }
			set { FilterMode = value == InheritableBoolean.True ? FilterMode.Automatic : FilterMode.None; }
		}

		/// <summary>A quick-filter text set on the grid ("" when none).</summary>
		public string FilterText { get; set; } = "";

		/// <summary>The filter condition applied to the root table, or null.</summary>
		public GridEXFilterCondition FilterCondition
		{
			get { return RootTable.FilterApplied; }
		}

		/// <summary>Whether the grid's table is cleared when its streaming filter is sent again.</summary>
		public bool ClearTable { get; set; }

		/// <summary>How the grid's streaming filter was chosen (mts.client.FilterTypes), or null.</summary>
		public string FilterType { get; set; }

		/// <summary>The cells copied by CopyCells: a header line and one line a row, tab separated.</summary>
		public string clipboard
		{
			get { return m_clipboard; }
		}

		/// <summary>The number of trades (record rows) in the grid.</summary>
		public int tradeCount
		{
			get { return RowCount; }
		}

		/// <summary>The number of rows shown (the rows CopyCells copies).</summary>
		public int rowCountVisible
		{
			get { return GetRows().Length; }
		}

		#endregion

		#region Methods

		/// <summary>Formats each loaded row with the handler.</summary>
		public void rowLoad(Action<RowLoadEventArgs> a_handler)
		{
			this.LoadingRow += delegate(object sender, RowLoadEventArgs e) { a_handler(e); };
		}

		/// <summary>Shows the rows again once the columns and handlers are set.</summary>
		public void resume()
		{
			Refetch();
		}

		/// <summary>Drops the grouping so that a new sort covers all rows: the grid groups by its sort keys, which are cleared.</summary>
		public void ungroup()
		{
			RootTable.SortKeys.Clear();
		}

		/// <summary>Copies the visible cells of all rows as tab separated text into clipboard.</summary>
		public void CopyCells()
		{
			StringBuilder l_text = new StringBuilder();
			string l_sep = "";
			foreach (GridEXColumn l_col in RootTable.Columns)
			{
				if (l_col.Visible)
				{
					l_text.Append(l_sep).Append(l_col.Caption ?? l_col.Key);
					l_sep = "\t";
				}
			}
			l_text.Append("\r\n");
			foreach (GridEXRow l_row in GetRows())
			{
				l_sep = "";
				foreach (GridEXColumn l_col in RootTable.Columns)
				{
					if (l_col.Visible)
					{
						l_text.Append(l_sep).Append(Convert.ToString(l_row.Cells[l_col].Value));
						l_sep = "\t";
					}
				}
				l_text.Append("\r\n");
			}
			m_clipboard = l_text.ToString();
		}

		/// <summary>The value of the trade column (lib.TC) in the current row, or null.</summary>
		public object getCurrentRowFindValue(int a_column)
		{
			return GetValue(lib.TC.name(a_column));
		}

		#endregion
	}
}

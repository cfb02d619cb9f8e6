using System;
using System.Data;

namespace lib.ui.control
{
	/// <summary>
	/// The grid of a view's data object: the view shows in it the rows each read of its data object
	/// (Source, see UIView.onDataObjectRead), and it makes its columns from them (AddDataColumns).
	/// </summary>
	public class UIGridLib : UIGrid
	{
		/// <summary>The rows shown.</summary>
		public object Source
		{
			get { return DataSource; }
			set { DataSource = value; }
		}

		/// <summary>Whether cells are clipped to the visible area (the grid always clips).</summary>
		public bool ClipCellsToDisplayArea { get; set; }

		/// <summary>Whether the rows have borders (1) or not (0).</summary>
		public int ShowRowsBorders
		{
			get { return CellBorderStyle == System.Windows.Forms.DataGridViewCellBorderStyle.None ? 0 : 1; }
			set { CellBorderStyle = value == 0 ? System.Windows.Forms.DataGridViewCellBorderStyle.None : System.Windows.Forms.DataGridViewCellBorderStyle.Single; }
		}

		/// <summary>Designer settings of the grid that the grid does not use.</summary>
		public object RightToLeftExtension { get; set; }
		public object SlimTe { get; set; }

		/// <summary>Makes one column per column of the rows shown, in place of those the grid had.</summary>
		public void AddDataColumns()
		{
			object l_source = DataSource;
			RootTable.Columns.Clear();
			DataSource = l_source;
		}

		/// <summary>The number of rows shown.</summary>
		public int GetTotalRows()
		{
			return RowCount;
		}
	}
}

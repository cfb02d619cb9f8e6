using System;
using System.Data;
using Janus.Windows.GridEX;

namespace lib.ui.events
{
	/// <summary>
	/// A cell of a grid was acted on (e.g. its link clicked): the row, the column key and the
	/// row's data item.
	/// </summary>
	public class UIGridCellEventArgs : EventArgs
	{
		public UIGridCellEventArgs(GridEXRow a_row, string a_propertyName)
		{
			this.row = a_row;
			this.PropertyName = a_propertyName;
		}

		public GridEXRow row { get; private set; }

		/// <summary>
		/// Key of the column.
		/// </summary>
		public string PropertyName { get; private set; }

		/// <summary>
		/// The data row behind the grid row, null for an unbound row.
		/// </summary>
		public DataRow DataRow
		{
			get
			{
				object l_item = (this.row == null) ? null : this.row.DataRow;
				DataRowView l_view = l_item as DataRowView;
				return (l_view != null) ? l_view.Row : l_item as DataRow;
			}
		}
	}
}

using System;
using System.Data;

namespace lib.ui.control
{
	/// <summary>
	/// A row of a grid's view: what a change of one of its cells tells.
	/// </summary>
	public class UIGridViewRow
	{
		public class CellValueChangeEventArgs : EventArgs
		{
			public CellValueChangeEventArgs(DataRow a_row, string a_column)
			{
				this.Row = a_row;
				this.Column = a_column;
			}

			public DataRow Row { get; private set; }

			public string Column { get; private set; }
		}

		public delegate void CellValueChangeEventHandler(object sender, CellValueChangeEventArgs e);
	}
}
